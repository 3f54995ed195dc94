namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    partial class sLogisticsOrderGroupDetail
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dg_Head = new CCWin.SkinControl.SkinDataGridView();
            this.dg_Orders = new CCWin.SkinControl.SkinDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Head)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Orders)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_Head
            // 
            this.dg_Head.AllowUserToAddRows = false;
            this.dg_Head.AllowUserToDeleteRows = false;
            this.dg_Head.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg_Head.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Head.Location = new System.Drawing.Point(6, 6);
            this.dg_Head.Name = "dg_Head";
            this.dg_Head.ReadOnly = true;
            this.dg_Head.RowHeadersVisible = false;
            this.dg_Head.RowTemplate.Height = 23;
            this.dg_Head.Size = new System.Drawing.Size(888, 80);
            this.dg_Head.TabIndex = 0;
            // 
            // dg_Orders
            // 
            this.dg_Orders.AllowUserToAddRows = false;
            this.dg_Orders.AllowUserToDeleteRows = false;
            this.dg_Orders.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg_Orders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Orders.Location = new System.Drawing.Point(6, 92);
            this.dg_Orders.Name = "dg_Orders";
            this.dg_Orders.ReadOnly = true;
            this.dg_Orders.RowHeadersVisible = false;
            this.dg_Orders.RowTemplate.Height = 23;
            this.dg_Orders.Size = new System.Drawing.Size(888, 300);
            this.dg_Orders.TabIndex = 1;
            // 
            // sLogisticsOrderGroupDetail
            // 
            this.ClientSize = new System.Drawing.Size(900, 400);
            this.Controls.Add(this.dg_Orders);
            this.Controls.Add(this.dg_Head);
            this.Name = "sLogisticsOrderGroupDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "订单包详情";
            this.Load += new System.EventHandler(this.sLogisticsOrderGroupDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Head)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Orders)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinDataGridView dg_Head;
        private CCWin.SkinControl.SkinDataGridView dg_Orders;
    }
}
