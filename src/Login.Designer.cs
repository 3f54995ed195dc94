namespace TALTANO.YJ.LogisticsSystem
{
    partial class Login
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.btn_Login = new CCWin.SkinControl.SkinButton();
            this.exit = new CCWin.SkinControl.SkinButton();
            this.lab_Account = new CCWin.SkinControl.SkinLabel();
            this.lab_pwd = new CCWin.SkinControl.SkinLabel();
            this.txt_Account = new CCWin.SkinControl.SkinTextBox();
            this.Che_remPwd = new CCWin.SkinControl.SkinCheckBox();
            this.txt_Pwd = new CCWin.SkinControl.SkinTextBox();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.pic = new CCWin.SkinControl.SkinPictureBox();
            this.skinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Login
            // 
            this.btn_Login.BackColor = System.Drawing.Color.Transparent;
            this.btn_Login.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Login.DownBack = null;
            this.btn_Login.Location = new System.Drawing.Point(83, 157);
            this.btn_Login.MouseBack = null;
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.NormlBack = null;
            this.btn_Login.Size = new System.Drawing.Size(75, 23);
            this.btn_Login.TabIndex = 0;
            this.btn_Login.Text = "登录";
            this.btn_Login.UseVisualStyleBackColor = false;
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // exit
            // 
            this.exit.BackColor = System.Drawing.Color.Transparent;
            this.exit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.exit.DownBack = null;
            this.exit.Location = new System.Drawing.Point(204, 157);
            this.exit.MouseBack = null;
            this.exit.Name = "exit";
            this.exit.NormlBack = null;
            this.exit.Size = new System.Drawing.Size(75, 23);
            this.exit.TabIndex = 1;
            this.exit.Text = "取消";
            this.exit.UseVisualStyleBackColor = false;
            this.exit.Click += new System.EventHandler(this.exit_Click);
            // 
            // lab_Account
            // 
            this.lab_Account.AutoSize = true;
            this.lab_Account.BackColor = System.Drawing.Color.Transparent;
            this.lab_Account.BorderColor = System.Drawing.Color.White;
            this.lab_Account.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Account.Location = new System.Drawing.Point(43, 14);
            this.lab_Account.Name = "lab_Account";
            this.lab_Account.Size = new System.Drawing.Size(56, 17);
            this.lab_Account.TabIndex = 2;
            this.lab_Account.Text = "用户名：";
            // 
            // lab_pwd
            // 
            this.lab_pwd.AutoSize = true;
            this.lab_pwd.BackColor = System.Drawing.Color.Transparent;
            this.lab_pwd.BorderColor = System.Drawing.Color.White;
            this.lab_pwd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_pwd.Location = new System.Drawing.Point(55, 66);
            this.lab_pwd.Name = "lab_pwd";
            this.lab_pwd.Size = new System.Drawing.Size(44, 17);
            this.lab_pwd.TabIndex = 3;
            this.lab_pwd.Text = "密码：";
            // 
            // txt_Account
            // 
            this.txt_Account.BackColor = System.Drawing.Color.Transparent;
            this.txt_Account.DownBack = null;
            this.txt_Account.Icon = null;
            this.txt_Account.IconIsButton = false;
            this.txt_Account.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_Account.IsPasswordChat = '\0';
            this.txt_Account.IsSystemPasswordChar = false;
            this.txt_Account.Lines = new string[0];
            this.txt_Account.Location = new System.Drawing.Point(111, 14);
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
            this.txt_Account.Size = new System.Drawing.Size(185, 28);
            // 
            // 
            // 
            this.txt_Account.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Account.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Account.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txt_Account.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.txt_Account.SkinTxt.Name = "BaseText";
            this.txt_Account.SkinTxt.Size = new System.Drawing.Size(175, 18);
            this.txt_Account.SkinTxt.TabIndex = 0;
            this.txt_Account.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txt_Account.SkinTxt.WaterText = "";
            this.txt_Account.TabIndex = 4;
            this.txt_Account.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_Account.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txt_Account.WaterText = "";
            this.txt_Account.WordWrap = true;
            // 
            // Che_remPwd
            // 
            this.Che_remPwd.AutoSize = true;
            this.Che_remPwd.BackColor = System.Drawing.Color.Transparent;
            this.Che_remPwd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Che_remPwd.DownBack = null;
            this.Che_remPwd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Che_remPwd.Location = new System.Drawing.Point(111, 112);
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
            // txt_Pwd
            // 
            this.txt_Pwd.BackColor = System.Drawing.Color.Transparent;
            this.txt_Pwd.DownBack = null;
            this.txt_Pwd.Icon = null;
            this.txt_Pwd.IconIsButton = true;
            this.txt_Pwd.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_Pwd.IsPasswordChat = '*';
            this.txt_Pwd.IsSystemPasswordChar = false;
            this.txt_Pwd.Lines = new string[0];
            this.txt_Pwd.Location = new System.Drawing.Point(111, 66);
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
            this.txt_Pwd.Size = new System.Drawing.Size(185, 28);
            // 
            // 
            // 
            this.txt_Pwd.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Pwd.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Pwd.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txt_Pwd.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.txt_Pwd.SkinTxt.Name = "BaseText";
            this.txt_Pwd.SkinTxt.PasswordChar = '*';
            this.txt_Pwd.SkinTxt.Size = new System.Drawing.Size(175, 18);
            this.txt_Pwd.SkinTxt.TabIndex = 0;
            this.txt_Pwd.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txt_Pwd.SkinTxt.WaterText = "";
            this.txt_Pwd.TabIndex = 5;
            this.txt_Pwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_Pwd.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txt_Pwd.WaterText = "";
            this.txt_Pwd.WordWrap = true;
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel1.Controls.Add(this.pic);
            this.skinPanel1.Controls.Add(this.exit);
            this.skinPanel1.Controls.Add(this.txt_Pwd);
            this.skinPanel1.Controls.Add(this.btn_Login);
            this.skinPanel1.Controls.Add(this.txt_Account);
            this.skinPanel1.Controls.Add(this.Che_remPwd);
            this.skinPanel1.Controls.Add(this.lab_pwd);
            this.skinPanel1.Controls.Add(this.lab_Account);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(4, 28);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(357, 200);
            this.skinPanel1.TabIndex = 7;
            // 
            // pic
            // 
            this.pic.BackColor = System.Drawing.Color.Transparent;
            this.pic.Image = ((System.Drawing.Image)(resources.GetObject("pic.Image")));
            this.pic.InitialImage = ((System.Drawing.Image)(resources.GetObject("pic.InitialImage")));
            this.pic.Location = new System.Drawing.Point(260, 97);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(49, 48);
            this.pic.TabIndex = 7;
            this.pic.TabStop = false;
            this.pic.Visible = false;
            // 
            // Login
            // 
            this.AcceptButton = this.btn_Login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.ClientSize = new System.Drawing.Size(365, 232);
            this.CloseBoxSize = new System.Drawing.Size(32, 24);
            this.ControlBoxOffset = new System.Drawing.Point(0, 0);
            this.Controls.Add(this.skinPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaxSize = new System.Drawing.Size(32, 24);
            this.MiniSize = new System.Drawing.Size(32, 24);
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "印捷入仓系统";
            this.Load += new System.EventHandler(this.Login_Load);
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);

        }

        private CCWin.SkinControl.SkinButton btn_Login;
        private CCWin.SkinControl.SkinButton exit;
        private CCWin.SkinControl.SkinLabel lab_Account;
        private CCWin.SkinControl.SkinLabel lab_pwd;
        private CCWin.SkinControl.SkinTextBox txt_Account;
        private CCWin.SkinControl.SkinCheckBox Che_remPwd;
        private CCWin.SkinControl.SkinTextBox txt_Pwd;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private CCWin.SkinControl.SkinPictureBox pic;
    }
}
