/*
 * Seeds two platform users and drives the login form. A good login hides the form, opens the main
 * window, writes the user's details into the app settings and lets a new form restore a remembered
 * password. Empty or wrong input leaves the form open with a message. LogIn fills the fields and
 * calls the click handler, and it is internal so other test classes can log in too.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using CCWin.SkinControl;
using LogisticsSystemBll.Helper;
using TALTANO.YJ.LogisticsSystem;
using TALTANO.YJ.LogisticsSystem.SysWarehouse;
using Xunit;
using static LogisticsSystem.Tests.FormDriver;

namespace LogisticsSystem.Tests
{
    public class sLoginTests
    {
        /// <summary>入仓员 9701（仓管员，平台 97）与标签员 9702（物流标签），密码 pw7</summary>
        internal static void Users()
        {
            // Each insert is preceded by a delete of the same ids, so the setup can run again
            // against a database that already holds these rows. Passwords are stored as
            // SecureHelper.MD5 of "pw7", the value that LogIn's plain "pw7" is expected to match.
            Db.Exec(DBHelper.cytconnstr, "delete from UserInfo where Id in (9701,9702)");
            Db.Exec(DBHelper.cytconnstr, "insert into UserInfo(Id,UserName,Password,RealName,RoleId,intShop,SupplierCode) values(9701,'smain01',@p0,'入仓员',11,97,'S97')", SecureHelper.MD5("pw7"));
            Db.Exec(DBHelper.cytconnstr, "insert into UserInfo(Id,UserName,Password,RealName,RoleId,intShop,SupplierCode) values(9702,'smain02',@p0,'标签员',8,97,'S97')", SecureHelper.MD5("pw7"));
            Db.Exec(DBHelper.yjconnstr, "delete from ThirdPlatform where Id=97");
            Db.Exec(DBHelper.yjconnstr, "insert into ThirdPlatform(Id,Name) values(97,'测试平台')");
            Db.Exec(DBHelper.yjconnstr, "delete from UserThirdPlatform where UserId in (9701,9702)");
            // Both users are linked to platform 97, which the first test expects to read back as
            // ThirdPlatformId.
            Db.Exec(DBHelper.yjconnstr, "insert into UserThirdPlatform(UserId,ThirdPlatformId) values(9701,97)");
            Db.Exec(DBHelper.yjconnstr, "insert into UserThirdPlatform(UserId,ThirdPlatformId) values(9702,97)");
        }

        /// <summary>
        /// A static constructor runs before any static member is used, so a call to LogIn from
        /// another class also seeds the users first.
        /// </summary>
        static sLoginTests() { Users(); }

        /// <summary>在登录窗口输入账号密码并点登录</summary>
        internal static sLogin LogIn(string account, string pwd, bool remember = false)
        {
            sLogin login = new sLogin();
            login.Show();
            Get<SkinTextBox>(login, "txt_Account").Text = account;
            Get<SkinTextBox>(login, "txt_Pwd").Text = pwd;
            Get<SkinCheckBox>(login, "Che_remPwd").Checked = remember;
            // The click handler is invoked directly with a null sender and null arguments, not
            // through a button click.
            Call(login, "btn_Login_Click", null, null);
            return login;
        }

        [Fact]
        public void LogsInWritesTheSessionOpensTheMainWindowAndRemembersThePassword()
        {
            Run(() =>
            {
                sLogin login = LogIn("smain01", "pw7", true);
                Assert.False(login.Visible);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is sMain && f.Visible);
                // UserName is expected to hold the real name rather than the account, and intShop
                // and ThirdPlatformId both hold 97 from the seeded rows.
                Assert.Equal(new[] { "9701", "11", "97", "97", "S97", "入仓员" },
                    new[] { "UserId", "RoleId", "ThirdPlatformId", "intShop", "SupplierCode", "UserName" }.Select(k => ConfigurationManager.AppSettings[k]));
                string info = ConfigurationManager.AppSettings["loginfo"];
                // The stored login info must start with the flag and the account and must not
                // contain the plain password, yet a new form still restores "pw7" into the
                // password box.
                Assert.True(info.StartsWith("True:smain01:") && !info.Contains("pw7"), info);
                sLogin again = new sLogin();
                again.Show();
                Assert.Equal("pw7", Get<SkinTextBox>(again, "txt_Pwd").Text);
                Assert.Empty(Messages);
            });
        }

        [Fact]
        public void RefusesEmptyFieldsAndAWrongPassword()
        {
            Run(() =>
            {
                LogIn("", "pw7");
                // A password of one space is refused as empty and gives the second message. The
                // three messages are expected in the order of the calls.
                LogIn("smain01", " ");
                sLogin login = LogIn("smain01", "wrong");
                Assert.Equal(new[] { "请输入用户名", "请输入密码", "密码不正确，请重新输入！" }, Messages);
                Assert.True(login.Visible);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is sMain);
            });
        }
    }
}
