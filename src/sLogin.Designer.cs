namespace TALTANO.YJ.LogisticsSystem
{
    partial class sLogin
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sLogin));
            this.txt_Pwd = new CCWin.SkinControl.SkinTextBox();
            this.btn_Login = new CCWin.SkinControl.SkinButton();
            this.txt_Account = new CCWin.SkinControl.SkinTextBox();
            this.Che_remPwd = new CCWin.SkinControl.SkinCheckBox();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pic = new CCWin.SkinControl.SkinPictureBox();
            this.skinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_Pwd
            // 
            this.txt_Pwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Pwd.BackColor = System.Drawing.Color.Transparent;
            this.txt_Pwd.DownBack = null;
            this.txt_Pwd.Icon = null;
            this.txt_Pwd.IconIsButton = true;
            this.txt_Pwd.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_Pwd.IsPasswordChat = '*';
            this.txt_Pwd.IsSystemPasswordChar = false;
            this.txt_Pwd.Lines = new string[] {
        "password"};
            this.txt_Pwd.Location = new System.Drawing.Point(113, 119);
            this.txt_Pwd.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Pwd.MaxLength = 32767;
            this.txt_Pwd.MinimumSize = new System.Drawing.Size(28, 28);
            this.txt_Pwd.MouseBack = null;
            this.txt_Pwd.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_Pwd.Multiline = false;
            this.txt_Pwd.Name = "txt_Pwd";
            this.txt_Pwd.NormlBack = null;
            this.txt_Pwd.Padding = new System.Windows.Forms.Padding(5);
            this.txt_Pwd.ReadOnly = false;
            this.txt_Pwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_Pwd.Size = new System.Drawing.Size(218, 28);
            // 
            // 
            // 
            this.txt_Pwd.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Pwd.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Pwd.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txt_Pwd.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.txt_Pwd.SkinTxt.Name = "BaseText";
            this.txt_Pwd.SkinTxt.PasswordChar = '*';
            this.txt_Pwd.SkinTxt.Size = new System.Drawing.Size(208, 18);
            this.txt_Pwd.SkinTxt.TabIndex = 0;
            this.txt_Pwd.SkinTxt.Text = "password";
            this.txt_Pwd.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txt_Pwd.SkinTxt.WaterText = "密码";
            this.txt_Pwd.TabIndex = 5;
            this.txt_Pwd.Text = "password";
            this.txt_Pwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_Pwd.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txt_Pwd.WaterText = "密码";
            this.txt_Pwd.WordWrap = true;
            // 
            // btn_Login
            // 
            this.btn_Login.BackColor = System.Drawing.Color.Transparent;
            this.btn_Login.BaseColor = System.Drawing.Color.White;
            this.btn_Login.BorderColor = System.Drawing.Color.Transparent;
            this.btn_Login.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Login.DownBack = null;
            this.btn_Login.Location = new System.Drawing.Point(113, 177);
            this.btn_Login.MouseBack = null;
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.NormlBack = null;
            this.btn_Login.Size = new System.Drawing.Size(218, 32);
            this.btn_Login.TabIndex = 0;
            this.btn_Login.Text = "立 即 登 录";
            this.btn_Login.UseVisualStyleBackColor = false;
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // txt_Account
            // 
            this.txt_Account.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Account.BackColor = System.Drawing.Color.Transparent;
            this.txt_Account.DownBack = null;
            this.txt_Account.Icon = null;
            this.txt_Account.IconIsButton = false;
            this.txt_Account.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_Account.IsPasswordChat = '\0';
            this.txt_Account.IsSystemPasswordChar = false;
            this.txt_Account.Lines = new string[] {
        "13800000000"};
            this.txt_Account.Location = new System.Drawing.Point(113, 81);
            this.txt_Account.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Account.MaxLength = 32767;
            this.txt_Account.MinimumSize = new System.Drawing.Size(28, 28);
            this.txt_Account.MouseBack = null;
            this.txt_Account.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_Account.Multiline = false;
            this.txt_Account.Name = "txt_Account";
            this.txt_Account.NormlBack = null;
            this.txt_Account.Padding = new System.Windows.Forms.Padding(5);
            this.txt_Account.ReadOnly = false;
            this.txt_Account.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_Account.Size = new System.Drawing.Size(218, 28);
            // 
            // 
            // 
            this.txt_Account.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Account.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Account.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txt_Account.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.txt_Account.SkinTxt.Name = "BaseText";
            this.txt_Account.SkinTxt.Size = new System.Drawing.Size(208, 18);
            this.txt_Account.SkinTxt.TabIndex = 0;
            this.txt_Account.SkinTxt.Text = "13800000000";
            this.txt_Account.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txt_Account.SkinTxt.WaterText = "用户名/手机号";
            this.txt_Account.TabIndex = 4;
            this.txt_Account.Text = "13800000000";
            this.txt_Account.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_Account.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txt_Account.WaterText = "用户名/手机号";
            this.txt_Account.WordWrap = true;
            // 
            // Che_remPwd
            // 
            this.Che_remPwd.AutoSize = true;
            this.Che_remPwd.BackColor = System.Drawing.Color.Transparent;
            this.Che_remPwd.Checked = true;
            this.Che_remPwd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Che_remPwd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Che_remPwd.DownBack = null;
            this.Che_remPwd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Che_remPwd.Location = new System.Drawing.Point(113, 150);
            this.Che_remPwd.MouseBack = null;
            this.Che_remPwd.Name = "Che_remPwd";
            this.Che_remPwd.NormlBack = null;
            this.Che_remPwd.SelectedDownBack = null;
            this.Che_remPwd.SelectedMouseBack = null;
            this.Che_remPwd.SelectedNormlBack = null;
            this.Che_remPwd.Size = new System.Drawing.Size(75, 21);
            this.Che_remPwd.TabIndex = 6;
            this.Che_remPwd.Text = "记住密码";
            this.Che_remPwd.UseVisualStyleBackColor = false;
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel1.Controls.Add(this.panel1);
            this.skinPanel1.Controls.Add(this.pic);
            this.skinPanel1.Controls.Add(this.txt_Pwd);
            this.skinPanel1.Controls.Add(this.btn_Login);
            this.skinPanel1.Controls.Add(this.txt_Account);
            this.skinPanel1.Controls.Add(this.Che_remPwd);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(4, 28);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(424, 219);
            this.skinPanel1.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::TALTANO.YJ.LogisticsSystem.Properties.Resources.首页logo;
            this.panel1.Location = new System.Drawing.Point(3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(418, 65);
            this.panel1.TabIndex = 8;
            // 
            // pic
            // 
            this.pic.BackColor = System.Drawing.Color.Transparent;
            this.pic.Image = ((System.Drawing.Image)(resources.GetObject("pic.Image")));
            this.pic.InitialImage = ((System.Drawing.Image)(resources.GetObject("pic.InitialImage")));
            this.pic.Location = new System.Drawing.Point(334, 99);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(49, 48);
            this.pic.TabIndex = 7;
            this.pic.TabStop = false;
            this.pic.Visible = false;
            // 
            // sLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(88, 172, 218);
            this.BackLayout = false;
            this.ClientSize = new System.Drawing.Size(432, 251);
            this.Controls.Add(this.skinPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "sLogin";
            this.ShowDrawIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.sLogin_Load);
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinTextBox txt_Pwd;
        private CCWin.SkinControl.SkinButton btn_Login;
        private CCWin.SkinControl.SkinTextBox txt_Account;
        private CCWin.SkinControl.SkinCheckBox Che_remPwd;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private CCWin.SkinControl.SkinPictureBox pic;
        private System.Windows.Forms.Panel panel1;
    }
}
