namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    partial class sAddOrder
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
            this.lab_info = new CCWin.SkinControl.SkinLabel();
            this.btn_ok = new CCWin.SkinControl.SkinButton();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // lab_info
            // 
            this.lab_info.Location = new System.Drawing.Point(20, 40);
            this.lab_info.Name = "lab_info";
            this.lab_info.Size = new System.Drawing.Size(380, 130);
            this.lab_info.TabIndex = 0;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(220, 190);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 28);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "追加入仓";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(310, 190);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 28);
            this.btn_cancel.TabIndex = 2;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // sAddOrder
            // 
            this.AcceptButton = this.btn_ok;
            this.ClientSize = new System.Drawing.Size(420, 236);
            this.Controls.Add(this.lab_info);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Name = "sAddOrder";
            this.Text = "追加订单";
            this.Load += new System.EventHandler(this.sAddOrder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinLabel lab_info;
        private CCWin.SkinControl.SkinButton btn_ok;
        private CCWin.SkinControl.SkinButton btn_cancel;
    }
}
