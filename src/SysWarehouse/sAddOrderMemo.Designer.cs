namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    partial class sAddOrderMemo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_orderNo = new System.Windows.Forms.Label();
            this.txt_memo = new System.Windows.Forms.TextBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_orderNo
            // 
            this.lab_orderNo.AutoSize = true;
            this.lab_orderNo.Location = new System.Drawing.Point(12, 15);
            this.lab_orderNo.Name = "lab_orderNo";
            this.lab_orderNo.Size = new System.Drawing.Size(65, 12);
            this.lab_orderNo.TabIndex = 0;
            this.lab_orderNo.Text = "生产单号：";
            // 
            // txt_memo
            // 
            this.txt_memo.Location = new System.Drawing.Point(14, 38);
            this.txt_memo.Multiline = true;
            this.txt_memo.Name = "txt_memo";
            this.txt_memo.Size = new System.Drawing.Size(356, 100);
            this.txt_memo.TabIndex = 1;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(295, 150);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 28);
            this.btn_save.TabIndex = 2;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // sAddOrderMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 190);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.txt_memo);
            this.Controls.Add(this.lab_orderNo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sAddOrderMemo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加备注";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_orderNo;
        private System.Windows.Forms.TextBox txt_memo;
        private System.Windows.Forms.Button btn_save;
    }
}
