namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    partial class sYdhOrder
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txt_selectValue = new System.Windows.Forms.TextBox();
            this.btn_sove = new CCWin.SkinControl.SkinButton();
            this.but_query = new CCWin.SkinControl.SkinButton();
            this.label6 = new System.Windows.Forms.Label();
            this.msgtxtb = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_selectValue
            // 
            this.txt_selectValue.Location = new System.Drawing.Point(36, 53);
            this.txt_selectValue.Multiline = true;
            this.txt_selectValue.Name = "txt_selectValue";
            this.txt_selectValue.Size = new System.Drawing.Size(792, 51);
            this.txt_selectValue.TabIndex = 0;
            // 
            // btn_sove
            // 
            this.btn_sove.BackColor = System.Drawing.Color.Transparent;
            this.btn_sove.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_sove.DownBack = null;
            this.btn_sove.Location = new System.Drawing.Point(753, 142);
            this.btn_sove.MouseBack = null;
            this.btn_sove.Name = "btn_sove";
            this.btn_sove.NormlBack = null;
            this.btn_sove.Size = new System.Drawing.Size(75, 28);
            this.btn_sove.TabIndex = 6;
            this.btn_sove.Text = "入仓";
            this.btn_sove.UseVisualStyleBackColor = false;
            this.btn_sove.Visible = false;
            this.btn_sove.Click += new System.EventHandler(this.btn_sove_Click);
            // 
            // but_query
            // 
            this.but_query.BackColor = System.Drawing.Color.Transparent;
            this.but_query.BackRectangle = new System.Drawing.Rectangle(20, 20, 20, 20);
            this.but_query.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.but_query.DownBack = null;
            this.but_query.Location = new System.Drawing.Point(653, 142);
            this.but_query.MouseBack = null;
            this.but_query.Name = "but_query";
            this.but_query.NormlBack = null;
            this.but_query.Size = new System.Drawing.Size(75, 28);
            this.but_query.TabIndex = 7;
            this.but_query.Text = "查询";
            this.but_query.UseVisualStyleBackColor = false;
            this.but_query.Visible = false;
            this.but_query.Click += new System.EventHandler(this.but_query_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(34, 154);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "操作日志";
            // 
            // msgtxtb
            // 
            this.msgtxtb.Location = new System.Drawing.Point(36, 178);
            this.msgtxtb.Margin = new System.Windows.Forms.Padding(2);
            this.msgtxtb.Multiline = true;
            this.msgtxtb.Name = "msgtxtb";
            this.msgtxtb.ReadOnly = true;
            this.msgtxtb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.msgtxtb.Size = new System.Drawing.Size(792, 445);
            this.msgtxtb.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 34);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "扫二维码信息";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(33, 113);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(809, 19);
            this.label2.TabIndex = 19;
            this.label2.Text = "注意：不可扫标签上的二维码，只可扫名片单张印得好等需要我们发货的蓝纸上的二维码！";
            // 
            // sYdhOrder
            // 
            this.ClientSize = new System.Drawing.Size(859, 653);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.msgtxtb);
            this.Controls.Add(this.but_query);
            this.Controls.Add(this.btn_sove);
            this.Controls.Add(this.txt_selectValue);
            this.Name = "sYdhOrder";
            this.Text = "扫二维码入仓";
            this.Load += new System.EventHandler(this.sYdhOrder_Load);
            this.SizeChanged += new System.EventHandler(this.sYdhOrder_SizeChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.sYdhOrder_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txt_selectValue;
        private CCWin.SkinControl.SkinButton btn_sove;
        private CCWin.SkinControl.SkinButton but_query;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox msgtxtb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
