/*
 * Implements the login form: it pre-fills saved credentials on load, checks the typed account and
 * password through a user login call, and on success stores the signed-in user's details through
 * XMLHelper before swapping to the main window. Login can be started by the button or by pressing
 * Enter in the password box, and both go through btn_Login_Click.
 */
using System;
using System.Windows.Forms;
using LogisticsSystemBll.Helper;
using pub;
using System.Configuration;
using SysWarehouse.Model;
using SysWarehouse.BLL;

namespace TALTANO.YJ.LogisticsSystem
{
    public partial class sLogin : CCWin.CCSkinMain
    {
        public sLogin()
        {
            this.MaximizeBox = false;
            InitializeComponent();
            // Hooks the inner text box of the skinned control, which is the one that receives the
            // key presses.
            this.txt_Pwd.SkinTxt.KeyPress += new KeyPressEventHandler(click_Login);
        }
        private void click_Login(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter; null sender and args are passed because the click handler
            // never reads them.
            if (e.KeyChar == (char)13)
                btn_Login_Click(null, null);
        }

        private void sLogin_Load(object sender, EventArgs e)
        {
            string info = ConfigurationManager.AppSettings["loginfo"];
            if (!string.IsNullOrEmpty(info))
            {
                // The saved format is "flag:account:protectedPassword". Joining the middle pieces
                // keeps colons inside an account, so "True:a:b:X" gives account "a:b" and the
                // password from unprotecting "X".
                string[] arr = info.Split(':');
                bool isRemberPwd = Convert.ToBoolean(arr[0]);
                if (isRemberPwd)
                {
                    txt_Account.Text = string.Join(":", arr, 1, arr.Length - 2);
                    txt_Pwd.Text = Login.UnprotectPassword(arr[arr.Length - 1]);
                }
                // When the flag is false, the fields keep their designer values and only the
                // checkbox is cleared.
                Che_remPwd.Checked = isRemberPwd;
            }
        }
        private void btn_Login_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_Account.Text.Trim()))
            {
                MessageBox.Show("请输入用户名", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (string.IsNullOrEmpty(txt_Pwd.Text.Trim()))
            {
                MessageBox.Show("请输入密码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The picture acts as a busy marker and is hidden again on the null-user path, on
            // success and in the catch.
            pic.Show();
            try
            {
                string userName = txt_Account.Text.Trim();
                string pwd = txt_Pwd.Text.Trim();
                bool isRemberPwd = Che_remPwd.Checked;
                Map map = new Map();
                map.put("strUserName", userName);
                map.put("strPwd", pwd);

                // A null result means the login was rejected.
                sUserInfo userInfo = global::SysWarehouse.Socket.Common.Util.User.Login(map);
                if (userInfo == null)
                {
                    pic.Hide();
                    MessageBox.Show("密码不正确，请重新输入！");
                    return;
                }
                //记住用户名、密码
                RemberLoginInfo(isRemberPwd, userName, pwd);
                //保存登陆人信息
                XMLHelper.getInstance.WriteNode("UserId", userInfo.Id==null ? "" : userInfo.Id.ToString());
                XMLHelper.getInstance.WriteNode("RoleId", userInfo.RoleId==null?"":userInfo.RoleId.ToString());

                XMLHelper.getInstance.WriteNode("ThirdPlatformId", userInfo.intShop==null ? "" : userInfo.intShop.ToString());
                XMLHelper.getInstance.WriteNode("intShop", userInfo.intShop == null ? "" : userInfo.intShop.ToString());
                XMLHelper.getInstance.WriteNode("SupplierCode", userInfo.SupplierCode == null ? "" : userInfo.SupplierCode.ToString());
                XMLHelper.getInstance.WriteNode("UserName", userInfo.RealName == null ? "" : userInfo.RealName.ToString());
                pic.Hide();

                // Hides rather than closes this form before opening the main window.
                Hide();
                TALTANO.YJ.LogisticsSystem.SysWarehouse.sMain main = new SysWarehouse.sMain();
                main.Show();
            }
            catch (Exception ex)
            {
                pic.Hide();
                MessageBox.Show(ex.Message);
            }


        }
        /// <summary>
        /// 记住用户名与密码
        /// </summary>
        /// <param name="isRemberPwd"></param>
        /// <param name="userName"></param>
        /// <param name="pwd"></param>
        private void RemberLoginInfo(bool isRemberPwd, string userName, string pwd)
        {
            try
            {
                // When not remembering, spaces stand in for both fields so the three-part format
                // still splits the same way. The local catch means a failed save only shows a
                // message and the login still goes ahead.
                XMLHelper.getInstance.WriteNode("loginfo", isRemberPwd.ToString() + ":" + (isRemberPwd ? userName : " ") + ":" + (isRemberPwd ? Login.ProtectPassword(pwd) : " "));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void exit_Click(object sender, EventArgs e)
        {

            // Ends the whole application, not only this form.
            Application.Exit();
        }
    }
}
