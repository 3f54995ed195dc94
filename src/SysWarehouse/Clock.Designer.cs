namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    partial class Clock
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Clock));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ti = new System.Windows.Forms.Label();
            this.tbno = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(260, 138);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ti
            // 
            this.ti.AutoSize = true;
            this.ti.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ti.Location = new System.Drawing.Point(33, 172);
            this.ti.Name = "ti";
            this.ti.Size = new System.Drawing.Size(228, 27);
            this.ti.TabIndex = 1;
            this.ti.Text = "先打卡再打印标签";
            // 
            // tbno
            // 
            this.tbno.BackColor = System.Drawing.Color.White;
            this.tbno.Location = new System.Drawing.Point(38, 216);
            this.tbno.Name = "tbno";
            this.tbno.Size = new System.Drawing.Size(208, 21);
            this.tbno.TabIndex = 2;
            this.tbno.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbno.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbno_PreviewKeyDown);
            // 
            // Clock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.tbno);
            this.Controls.Add(this.ti);
            this.Controls.Add(this.pictureBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Clock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打卡登录";
            this.Load += new System.EventHandler(this.Clock_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label ti;
        private System.Windows.Forms.TextBox tbno;
    }
}
