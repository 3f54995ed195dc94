/*
 * Drives the login window end to end against the database. The static constructor resets one user
 * row. `Open` types the credentials, presses the login button and waits for the background check
 * to finish. The first test expects a successful login to open `Main`, write the user's settings
 * and remember the password. The second test expects a wrong password, an empty name and an
 * unreachable server each to leave `Main` closed and raise a message box, which `FormDriver`
 * records in `Messages`.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using CCWin.SkinControl;
using LogisticsSystemBll.Helper;
using TALTANO.YJ.LogisticsSystem;
using Xunit;
using static LogisticsSystem.Tests.FormDriver;

namespace LogisticsSystem.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Deletes user 9101 before inserting it, so a rerun starts from the same row instead of
        /// failing on a duplicate id. The password is stored as `SecureHelper.MD5` of "pw1", the
        /// plain text the first test types.
        /// </summary>
        static LoginTests()
        {
            Db.Exec(DBHelper.cytconnstr, "delete from UserInfo where Id=9101");
            Db.Exec(DBHelper.cytconnstr, "insert into UserInfo(Id,UserName,Password,RoleId,RealName,intShop,SupplierCode) values(9101,'login01',@p0,3,'张三',2,'S01')",
                SecureHelper.MD5("pw1"));
        }

        static Login Open(string account, string pwd, bool remember)
        {
            // `Show` comes before the `Get` calls so the form's controls are created and laid out
            // before their text is set.
            Login login = new Login();
            login.Show();
            Get<SkinTextBox>(login, "txt_Account").Text = account;
            Get<SkinTextBox>(login, "txt_Pwd").Text = pwd;
            Get<SkinCheckBox>(login, "Che_remPwd").Checked = remember;
            // While the handler and its `BackgroundWorker` run, any control touched from a non-UI
            // thread throws instead of passing silently. The `finally` turns the check off again
            // even when the wait fails, so later tests are not affected.
            Control.CheckForIllegalCrossThreadCalls = true;  // 控件与提示框只在界面线程上用
            Call(login, "btn_Login_Click", null, EventArgs.Empty);
            // The login counts as finished only when the worker is idle and the `pic` picture box,
            // shown while busy, is hidden again.
            try { Until(() => !Get<System.ComponentModel.BackgroundWorker>(login, "m_BackgroundWorker").IsBusy && !Get<PictureBox>(login, "pic").Visible); }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }
            return login;
        }

        [Fact]
        public void LogsInWritesTheSessionAndRemembersThePassword()
        {
            Run(() =>
            {
                Login login = Open("login01", "pw1", true);
                // After a successful login, `Main` is open and visible and the login form is
                // hidden rather than closed.
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is Main && f.Visible);
                Assert.False(login.Visible);
                // The settings read back must hold user 9101's `Id`, `RoleId`, `intShop`,
                // `SupplierCode` and `UserName`, in that key order.
                Assert.Equal(new[] { "9101", "3", "2", "S01", "login01" },
                    new[] { "UserId", "RoleId", "ThirdPlatformId", "SupplierCode", "UserName" }.Select(k => ConfigurationManager.AppSettings[k]));
                // A fresh login window shows the password because "remember" was checked on the
                // first login.
                Login again = new Login();
                again.Show();
                Assert.Equal("pw1", Get<SkinTextBox>(again, "txt_Pwd").Text);
                Application.OpenForms.OfType<Main>().Single().Close();
                // Closing `Main` must also dispose the hidden login form that opened it.
                Assert.True(login.IsDisposed);
            });
        }

        [Fact]
        public void RefusesAWrongPasswordAnEmptyNameAndAnUnreachableServer()
        {
            Run(() =>
            {
                // Three failed logins run in turn, and each must leave a message. Only the first
                // one's form is kept, to check that it stays visible.
                Login login = Open("login01", "wrong", false);
                Open("", "pw1", false);
                string conn = DBHelper.cytconnstr;
                // Port 1 on the local machine with a two-second connect timeout makes the
                // connection fail quickly. The `finally` restores the real connection string,
                // because `cytconnstr` is static and shared by every test.
                DBHelper.cytconnstr = "Data Source=127.0.0.1,1;User ID=sa;Password=sa;Connect Timeout=2";
                try { Open("login01", "pw1", false); } finally { DBHelper.cytconnstr = conn; }
                // The first two messages are checked word for word. The server failure only has to
                // add a third, so its text is not fixed.
                Assert.Equal(new[] { "用户名或密码错误", "请输入用户名" }, Messages.Take(2));
                Assert.Equal(3, Messages.Count);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Main);
                Assert.True(login.Visible);
            });
        }
    }
}
