namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    partial class sPromptBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lab_msg = new CCWin.SkinControl.SkinLabel();
            this.btn_ok = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // lab_msg
            // 
            this.lab_msg.Font = new System.Drawing.Font("宋体", 12F);
            this.lab_msg.ForeColor = System.Drawing.Color.Red;
            this.lab_msg.Location = new System.Drawing.Point(20, 40);
            this.lab_msg.Name = "lab_msg";
            this.lab_msg.Size = new System.Drawing.Size(460, 180);
            this.lab_msg.TabIndex = 0;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(200, 230);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(100, 32);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // sPromptBox
            // 
            this.AcceptButton = this.btn_ok;
            this.ClientSize = new System.Drawing.Size(500, 280);
            this.Controls.Add(this.lab_msg);
            this.Controls.Add(this.btn_ok);
            this.Name = "sPromptBox";
            this.Text = "合并订单提示";
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinLabel lab_msg;
        private CCWin.SkinControl.SkinButton btn_ok;
    }
}
