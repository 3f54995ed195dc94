/*
 * Runs the login form. On load it restores a remembered account and DPAPI-protected password from
 * the loginfo app setting, then builds a BackgroundWorker. The login button starts that worker,
 * whose DoWork hands LoginMethod back to the UI thread to check the fields, hash the password and
 * call UserInfoBll.Login. CompletedWork parses the JSON reply; on status 0 it saves the login info
 * and user fields through XMLHelper, opens Main and hides this form. The pic control is the busy
 * sign, shown when a login starts and hidden when the worker completes.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using LogisticsSystemBll;
using LogisticsSystemBll.Helper;
using Newtonsoft.Json;
using LogisticsSystemBll.Model;
using System.Configuration;
using CCWin;

namespace TALTANO.YJ.LogisticsSystem
{
    public partial class Login : CCSkinMain
    {
        /// <summary>
        /// Created and wired in Login_Load, so it is null until the form has loaded.
        /// </summary>
        private BackgroundWorker m_BackgroundWorker;
        UserInfoBll bll = new UserInfoBll();
        string test = "dddjhdoijfdlifdfdd";
        public Login()
        {
            InitializeComponent();
        }

        private void btn_Login_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is still running,
            // so a second click during a login is turned away here.
            if (m_BackgroundWorker.IsBusy)
            {
                MessageBox.Show("系统繁忙中。。。。。。");
                return;
            }
            // CompletedWork hides pic again whether the login succeeds, fails or throws.
            pic.Show();
            m_BackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread through Invoke in DoWork, because it reads the text boxes and
        /// shows message boxes. Empty input shows a warning and then throws, so the worker ends
        /// with e.Error set and CompletedWork only hides pic.
        /// </summary>
        public string LoginMethod()
        {
            if (string.IsNullOrEmpty(txt_Account.Text.Trim()))
            {
                MessageBox.Show("请输入用户名", "提示",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Warning);
                throw new Exception("请输入用户名");
            }
            if (string.IsNullOrEmpty(txt_Pwd.Text.Trim()))
            {
                MessageBox.Show("请输入密码", "提示",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Warning);
                throw new Exception("请输入密码");
            }

            try
            {
                string username = txt_Account.Text.Trim();
                string password = txt_Pwd.Text.Trim();
                // The trimmed password is hashed with GetPasswordWithMD5Encode before it is sent;
                // CompletedWork parses the returned string as JSON.
                return bll.Login(username, ConfigHelper.GetPasswordWithMD5Encode(password));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "错误",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
                // Rethrown after the message so the failure also reaches the worker as e.Error.
                throw;
            }
        }

        private void exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            string loginfo = ConfigurationManager.AppSettings["loginfo"];
            if (!string.IsNullOrEmpty(loginfo))
            {
                // The stored layout is flag:account:protectedPassword. An account may contain
                // colons, so it is rebuilt from every part between the first and the last:
                // "True:a:b:XYZ" gives account "a:b" and a password from "XYZ". Base64 text has no
                // colon, so the last part is the whole password. Convert.ToBoolean throws if the
                // first part is not a boolean string.
                string[] loginfos = loginfo.Split(new char[] { ':' });
                bool isRemberPwd = Convert.ToBoolean(loginfos[0]);
                if (isRemberPwd)
                {
                    txt_Account.Text = string.Join(":", loginfos, 1, loginfos.Length - 2);
                    // UnprotectPassword falls back to the stored text itself when it cannot decode
                    // it.
                    txt_Pwd.Text = UnprotectPassword(loginfos[loginfos.Length - 1]);
                }
                Che_remPwd.Checked = isRemberPwd;
            }

            m_BackgroundWorker = new System.ComponentModel.BackgroundWorker();
            m_BackgroundWorker.WorkerReportsProgress = true;
            m_BackgroundWorker.WorkerSupportsCancellation = true;
            m_BackgroundWorker.DoWork += DoWork;
            m_BackgroundWorker.RunWorkerCompleted += CompletedWork;
        }

        public void CompletedWork(object sender, RunWorkerCompletedEventArgs e)
        {

            // A non-null Error means LoginMethod threw and its message was already shown, so only
            // pic is hidden.
            if (e.Error == null)
            {
                string data = e.Result.ToString();

                if (!string.IsNullOrEmpty(data))
                {
                    JsonResult json = JsonConvert.DeserializeObject<JsonResult>(data);
                    // Statue 0 marks success; any other value shows Msg as the error text.
                    if (json.Statue == 0)
                    {
                        string Account = txt_Account.Text.Trim();
                        string Pwd = txt_Pwd.Text.Trim();
                        bool isRemberPwd = Che_remPwd.Checked;

                        // Msg is split on ':' and parts 0, 2, 4 and 5 are read, so it must hold at
                        // least six parts.
                        string[] datas = json.Msg.Split(new char[] { ':' });

                        RemberLoginInfo(isRemberPwd, Account, Pwd);

                        XMLHelper.getInstance.WriteNode("UserId", datas[0]);
                        XMLHelper.getInstance.WriteNode("RoleId", datas[2]);
                        XMLHelper.getInstance.WriteNode("ThirdPlatformId", datas[4]);
                        XMLHelper.getInstance.WriteNode("SupplierCode", datas[5]);
                        XMLHelper.getInstance.WriteNode("UserName", Account);

                        Main main = new Main();
                        // Closing Main also closes this hidden login form.
                        main.FormClosed += (s, a) => this.Close();
                        main.Show();
                        this.Hide();
                    }
                    else
                    {
                        MessageBox.Show(json.Msg);
                    }
                }
            }
            pic.Hide();
        }

        public void DoWork(object sender, DoWorkEventArgs e)
        {

            // Invoke blocks the worker thread until LoginMethod returns on the UI thread; an
            // exception from it passes out of DoWork and becomes e.Error.
            e.Result = Invoke(new Func<string>(LoginMethod));
        }

        /// <summary>
        /// 记住用户名和密码
        /// </summary>
        private void RemberLoginInfo(bool isRemberPwd, string userName, string pwd)
        {
            try
            {
                // Writes "True:user:base64" when remembering, or "False: : " otherwise, matching
                // the layout Login_Load splits on ':'.
                LogisticsSystemBll.Helper.XMLHelper.getInstance.WriteNode("loginfo", isRemberPwd.ToString() + ":" + (isRemberPwd ? userName : " ") + ":" + (isRemberPwd ? ProtectPassword(pwd) : " "));
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        internal static string ProtectPassword(string pwd)
        {
            // DPAPI with CurrentUser scope ties the ciphertext to the current Windows user, so
            // only that user can unprotect it.
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(pwd), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Returns the input unchanged when it is not valid Base64 or cannot be decrypted for this
        /// user, for example when another user wrote it.
        /// </summary>
        internal static string UnprotectPassword(string stored)
        {
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }
    }
}
