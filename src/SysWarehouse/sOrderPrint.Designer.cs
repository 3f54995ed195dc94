namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    partial class sOrderPrint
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
            this.label1 = new System.Windows.Forms.Label();
            this.txt_No = new System.Windows.Forms.TextBox();
            this.btn_print = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "物流单号：";
            // 
            // txt_No
            // 
            this.txt_No.Location = new System.Drawing.Point(92, 48);
            this.txt_No.Name = "txt_No";
            this.txt_No.Size = new System.Drawing.Size(200, 21);
            this.txt_No.TabIndex = 1;
            // 
            // btn_print
            // 
            this.btn_print.Location = new System.Drawing.Point(304, 45);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(75, 28);
            this.btn_print.TabIndex = 2;
            this.btn_print.Text = "打印";
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // sOrderPrint
            // 
            this.AcceptButton = this.btn_print;
            this.ClientSize = new System.Drawing.Size(400, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_No);
            this.Controls.Add(this.btn_print);
            this.Name = "sOrderPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_No;
        private CCWin.SkinControl.SkinButton btn_print;
    }
}
