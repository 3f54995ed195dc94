/*
 * Tests the order detail window and the staff clock window by constructing and showing each form
 * directly, not through sMain. Db helpers supply fresh ids and stored rows, so each run uses rows
 * of its own. The tests check captured messages, labels from Labels() and the static ShuakaUser
 * after the form work.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CCWin.SkinControl;
using LogisticsSystemBll.Helper;
using TALTANO.YJ.LogisticsSystem.SysWarehouse;
using Xunit;
using static LogisticsSystem.Tests.FormDriver;

namespace LogisticsSystem.Tests
{
    // 订单详情（sOrderDeatilHimall）与员工打卡（Clock）
    public class sOrderDeatilHimallTests : WindowTest
    {
        // 与文本框同一行、在其左侧最近的标题
        static string Caption(Control box) => box.Parent.Controls.OfType<SkinLabel>()
            .Where(l => l.Left < box.Left).OrderBy(l => Math.Abs(l.Top - box.Top)).ThenBy(l => box.Left - l.Left).First().Text;

        [Fact]
        public void DetailShowsTheOrderUnderItsCaptionsReprintsAndDeletes()
        {
            // Db.Saved stores a shipment for the new mall id; the update sets platform 1 and a
            // warehouse name for the detail to show.
            long mallId = Db.NewId();
            int id = Db.Saved(mallId);
            Db.Exec(DBHelper.yjconnstr, "update LogisticsOrder set ThirdPlatformId=1,WareHouseName='南海总仓' where Id=@p0", id);
            Run(() =>
            {
                sOrderDeatilHimall form = new sOrderDeatilHimall(id.ToString());
                form.Show();
                var shown = new[] { "txt_LogId", "txt_good_quy", "txt_collMOney", "txt_warthName" }.Select(n => Get<SkinTextBox>(form, n));
                // Each box must sit under its caption, e.g. the quantity caption followed by 2 and
                // the collection caption followed by 30.00.
                Assert.Equal(new[] { "物流单号：" + id, "件数：2", "代收金额：30.00", "仓库名称：南海总仓" }, shown.Select(b => Caption(b) + b.Text));
                Get<ToolStripButton>(form, "btn_Print").PerformClick();
                Get<ToolStripButton>(form, "btn_Del").PerformClick();
                Assert.Equal("", Get<SkinTextBox>(form, "txt_LogId").Text);
            });
            // The reprint must print boxes 001 and 002 with the QA prefix and the receiver line,
            // but no box 003. The delete must remove the LogisticsOrder row.
            Assert.Equal(new[] { true, true, false, true }, new[] { Labels().Contains("QA," + id + "-001"), Labels().Contains("QA," + id + "-002"),
                Labels().Contains(id + "-003"), Labels().Contains("张三(某公司)") });
            Assert.Equal(0, Convert.ToInt32(Yj("select count(1) from LogisticsOrder where Id=@p0", id)));
        }

        [Fact]
        public void CardNumberClocksTheStaffInAndAnUnknownCardIsRefused()
        {
            string card = Db.NewId().ToString();
            Db.Exec(DBHelper.cytconnstr, "insert into Management(IDIMEI,myname,idno,Enabled) values('',@p0,@p1,1)", "员工丙", card);
            Run(() =>
            {
                Clock clock = new Clock();
                clock.Show();
                // The card "1" is refused with the unknown-card message. The real card with two
                // leading zeros is accepted and closes the window, filling ShuakaUser's name, card
                // and the Management id.
                foreach (string typed in new[] { "1", "00" + card })
                {
                    clock.Controls.Find("tbno", true)[0].Text = typed;
                    Call(clock, "tbno_PreviewKeyDown", clock, new PreviewKeyDownEventArgs(Keys.Enter));
                }
                Assert.False(clock.Visible);
            });
            Assert.Equal(new[] { "员工打卡不存在" }, Messages);
            Assert.Equal(new object[] { "员工丙", card, Convert.ToInt64(Db.Scalar(DBHelper.cytconnstr, "select id from Management where idno=@p0", card)) },
                new object[] { ShuakaUser.MyName, ShuakaUser.IDNo, ShuakaUser.Id });
        }
    }
}
