/*
 * Drives the `Main` warehouse window through its private handlers and its keyboard hook, then
 * checks the rows it writes. `Order` rebuilds a platform-92 order with one list row per box. The
 * constructors seed two users with different cities and write the settings a login would. `Open`
 * shows `Main` and runs its activation handler. Each test runs inside `FormDriver.Run`, which
 * records message boxes in `Messages` and hands new forms to `OnForm`, so dialogs can be filled
 * and closed without a person.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CCWin.SkinControl;
using LogisticsSystemBll.ComClass.KeyboardHookLib;
using LogisticsSystemBll.Helper;
using TALTANO.YJ.LogisticsSystem;
using Xunit;
using static LogisticsSystem.Tests.FormDriver;

namespace LogisticsSystem.Tests
{
    public class MainTests
    {
        /// <summary>
        /// Both helpers default to the yj database. `Exec` takes another connection, such as
        /// `cytconnstr` for `UserInfo`.
        /// </summary>
        static object Scalar(string sql) => Db.Scalar(DBHelper.yjconnstr, sql);

        static void Exec(string sql, string conn = null) => Db.Exec(conn ?? DBHelper.yjconnstr, sql);

        /// <summary>An order of the platform 92 from a supplier in 广州市, with its boxes.</summary>
        static void Order(long id, int boxes, decimal price)
        {
            // Clears any rows for this id in the order, box, warehouse-record and finance tables,
            // so each run books from a clean state.
            Exec("delete from LogisticsOrder where Id=" + id);
            Exec("delete from LogisticsOrder_List where LogisticsNO_PKey=" + id);
            Exec("delete from WarhoursRecord where OrderId=" + id);
            Exec("delete from CaiWuRecord where OrderId=" + id);
            Exec(string.Format("insert into LogisticsOrder(Id,UserId,LogisticsNo,ThirdPlatformOrderNo,ThirdPlatformId,Status,Goods_Qty,OrderSumPrice,ReceiveName,ReceiveAddress,CreateDate)"
                + " values({0},77,'L{0}','T{0}',92,10,{1},{2},'李四','广东省广州市天河区',getdate())", id, boxes, price));
            // Box numbers are the order id, a dash and a three-digit index: 9301 with 2 boxes
            // gives 9301-001 and 9301-002.
            for (int j = 1; j <= boxes; j++)
                Exec(string.Format("insert into LogisticsOrder_List(LogisticsNo,LogisticsNO_PKey,Status) values('{0}-{1:000}',{0},10)", id, j));
        }

        static MainTests()
        {
            // User 9201 has an address in 佛山市 and 9202 one in 广州市, the city in the orders'
            // `ReceiveAddress`. `BuDanChargesOnlyARemoteReissue` uses this difference.
            Exec("delete from UserInfo where Id in (9201,9202)", DBHelper.cytconnstr);
            Exec("insert into UserInfo(Id,UserName,Password,RoleId,Address) values(9201,'main01','',3,'广东省佛山市南海区')", DBHelper.cytconnstr);
            Exec("insert into UserInfo(Id,UserName,Password,RoleId,Address) values(9202,'main02','',3,'广东省广州市白云区')", DBHelper.cytconnstr);
            Exec("delete from ThirdPlatform where Id=92");
            Exec("insert into ThirdPlatform(Id,Name,Address) values(92,'印捷','广东省广州市番禺区')");
        }

        // 登录时写入的设置，每个测试各自写
        public MainTests()
        {
            // xUnit runs this constructor before every test, so each test starts logged in as user
            // 9201, role 3, platform 92, even after a test changes `UserId`.
            foreach (var kv in new Dictionary<string, string> { { "UserId", "9201" }, { "RoleId", "3" }, { "ThirdPlatformId", "92" }, { "UserName", "main01" } })
                XMLHelper.getInstance.WriteNode(kv.Key, kv.Value);
        }

        static Main Open()
        {
            Main main = new Main();
            main.Show();
            // Calls the Activated handler directly so its setup has run before any scan or button
            // handler.
            Call(main, "Main_Activated", main, EventArgs.Empty);
            return main;
        }

        // 扫码枪：按键经 Main 的监听进来，落在 to 窗口（默认 Main）
        static void Scan(Main main, string code, Control to = null) => Press(Get<KeyboardHookLib>(main, "hook"), (to ?? main).Handle, code);

        [Fact]
        public void ScannerIntakeBooksEachBoxOnceAndSoundsAFailure()
        {
            Order(9301, 2, 50m);
            Run(() =>
            {
                // The first scan of a box books it. A second scan of the same box is refused with
                // "订单扫描过".
                Main main = Open();
                Scan(main, "9301-001");
                Assert.Equal("订单9301-001入仓成功", Get<SkinLabel>(main, "skinLabel5").Text);
                Scan(main, "9301-001");
                Assert.Contains("订单扫描过", Get<SkinLabel>(main, "skinLabel5").Text);
                var other = new TALTANO.YJ.LogisticsSystem.印捷入仓.BackWarhours();
                other.Show();
                TextBox box = Get<TextBox>(other, "txt_No");
                // This scan is aimed at the other window's text box. `Main`'s label keeps its
                // previous text and no second record is written, as the count of 1 shows.
                Scan(main, "9301-002", box);
                Assert.Contains("订单扫描过", Get<SkinLabel>(main, "skinLabel5").Text);
                Assert.Equal(1L, Convert.ToInt64(Scalar("select count(1) from WarhoursRecord where OrderId=9301")));
                // 退货窗口：扫描过的箱被拒后，下一箱照样从空框扫入
                foreach (string code in new[] { "9301-001", "9301-002" })
                {
                    // In the return window the already-booked 9301-001 is refused. 9301-002 is
                    // then accepted from the same box, bringing the records to 2.
                    box.AppendText(code);
                    Get<SkinButton>(other, "btn_ok").PerformClick();
                }
                Assert.Equal("订单9301-002入仓成功", Get<SkinLabel>(other, "lab_msg").Text);
                Assert.Equal(2L, Convert.ToInt64(Scalar("select count(1) from WarhoursRecord where OrderId=9301")));
                // The record is credited to user 9201, taken from the settings written by the
                // constructor.
                Assert.Equal(9201L, Convert.ToInt64(Scalar("select UserId from WarhoursRecord where DetailId='9301-001'")));
            });
        }

        [Fact]
        public void ScanRecordListFiltersByDateAndPages()
        {
            Order(9302, 60, 10m);
            // 55 records fall on 2030-01-02 and 5 on 2030-01-05. Only the first 55 lie in the
            // one-day range set below.
            for (int j = 1; j <= 60; j++)
                Exec(string.Format("insert into WarhoursRecord(OrderId,DetailId,UserId,WarhourType,CreateDate) values(9302,'9302-{0:000}',9201,1,'{1}')", j, j <= 55 ? "2030-01-02 10:00:00" : "2030-01-05 10:00:00"));
            Run(() =>
            {
                Main main = Open();
                Get<ToolStripTextBox>(main, "keyWord").Text = "9302-";
                foreach (string name in new[] { "mc_startTime", "mc_stopTime" })
                {
                    MonthCalendar mc = Get<MonthCalendar>(main, name);
                    mc.SetDate(new DateTime(2030, 1, 2));
                    // `SetDate` alone does not run the handler, so it is called with the new
                    // selection to store each bound.
                    Call(main, "monthCalendar_DateSelected", mc, new DateRangeEventArgs(mc.SelectionStart, mc.SelectionEnd));
                }
                // The first search runs while another tab is selected. The second runs with the
                // list tab selected and is the one waited on.
                Call(main, "btn_scannSearch_Click", null, EventArgs.Empty);
                Get<SkinTabControl>(main, "TabPrint").SelectedTab = Get<SkinTabPage>(main, "tabPageList");
                Call(main, "btn_scannSearch_Click", null, EventArgs.Empty);
                DataGridView dg = Get<SkinDataGridView>(main, "SacnnListDg");
                var worker = Get<System.ComponentModel.BackgroundWorker>(main, "SannList_Worker");
                Until(() => !worker.IsBusy && dg.DataSource != null);
                // With 50 rows a page, 55 records make 2 pages: 50 rows on page 1 and 5 on page 2.
                Assert.Equal("55", Get<ToolStripLabel>(main, "lab_sumCount").Text);
                Assert.Equal("2", Get<ToolStripLabel>(main, "lab_sumPage").Text);
                Assert.Equal(50, dg.Rows.Count);
                Call(main, "lab_next_Click", null, EventArgs.Empty);
                Until(() => !worker.IsBusy && dg.Rows.Count == 5);
                Assert.Equal("2", Get<ToolStripLabel>(main, "lab_page").Text);
                Get<ToolStripTextBox>(main, "keyWord").Text = "9302-999";
                Call(main, "btn_scannSearch_Click", null, EventArgs.Empty);
                Until(() => dg.DataSource == null);
                // Over the whole test only these two messages appear, in this order. The no-match
                // search also clears the grid and sets the page label to 0.
                Assert.Equal(new[] { "系统繁忙中。。。。。。", "无记录" }, Messages);
                Assert.Equal("0", Get<ToolStripLabel>(main, "lab_page").Text);
                Get<ToolStripTextBox>(main, "keyWord").Text = "9302-";
                // A new matching search starts again from page 1 rather than staying on page 2.
                Call(main, "btn_scannSearch_Click", null, EventArgs.Empty);
                Until(() => !worker.IsBusy && dg.DataSource != null);
                Assert.Equal(new object[] { "1", 50 }, new object[] { Get<ToolStripLabel>(main, "lab_page").Text, dg.Rows.Count });
            });
        }

        static void BuDan(Main main, string no)
        {
            Get<SkinWaterTextBox>(main, "txt_No").Text = no;
            Call(main, "btn_seach_Click", null, EventArgs.Empty);
            DataGridView dg = Get<SkinDataGridView>(main, "dg_buDan");
            // Waits until the search worker is idle and the grid has rows, then selects the first
            // row so that save acts on it.
            Until(() => !Get<System.ComponentModel.BackgroundWorker>(main, "BuDan_Worker").IsBusy && dg.Rows.Count > 0);
            dg.CurrentCell = dg.Rows[0].Cells[0];
            Call(main, "btn_save_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void BuDanChargesOnlyARemoteReissue()
        {
            Order(9303, 1, 80m);
            Run(() =>
            {
                BuDan(Open(), "9303");
                // User 9201's city differs from the order's, so the reissue records a type-16
                // charge of 3.
                Assert.Equal(3m, Convert.ToDecimal(Scalar("select Money from CaiWuRecord where OrderId=9303 and Type=16")));
                // Switched to 9202, whose city matches the order's. It is restored at once because
                // the setting is shared by later `Open` calls.
                XMLHelper.getInstance.WriteNode("UserId", "9202");
                BuDan(Open(), "9303");
                XMLHelper.getInstance.WriteNode("UserId", "9201");
                Assert.Equal(new[] { "补单成功", "补单成功" }, Messages);
                // Both reissues report success, but only the first wrote a finance row.
                Assert.Equal(1L, Convert.ToInt64(Scalar("select count(1) from CaiWuRecord where OrderId=9303")));
            });
        }

        [Fact]
        public void SelfPickupChargesTheFirstMatchingRuleAndMarksTheBoxesDelivered()
        {
            Order(9304, 10, 120m);
            Exec("delete from Remind where RemindType='自提'");
            // Three remote rules: below 100, at least 100, above 50. The order total of 120 fails
            // the first and matches the second. The third also holds for 120 but comes later and
            // must not be applied.
            Exec("insert into Remind(IsLocal,RemindType,Symbol,PriceRatio,RemindNumber,PriceRatioRemind) values('异地','自提','<',100,1,1)");
            Exec("insert into Remind(IsLocal,RemindType,Symbol,PriceRatio,RemindNumber,PriceRatioRemind) values('异地','自提','>=',100,5,2)");
            Exec("insert into Remind(IsLocal,RemindType,Symbol,PriceRatio,RemindNumber,PriceRatioRemind) values('异地','自提','>',50,9,9)");
            Run(() =>
            {
                Main main = Open();
                // Handles only the order-number prompt: it types 9304, clicks OK and returns true.
                // Any other form, `Main` included, is left to the default handling.
                OnForm = f =>
                {
                    if (f.Text != "输入单号") return false;
                    f.Controls.OfType<TextBox>().First().Text = "9304";
                    f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    return true;
                };
                Call(main, "btn_TheirDelivery_Click", null, EventArgs.Empty);
                Assert.Equal("自提成功，订单已更新!", Messages.Last());
            });
            // Read after `Run` returns, so the UI work is finished. All ten boxes are expected at
            // status 50.
            Assert.Equal(7m + (int)LogisticsSystemBll.Model.UserWarnMoneyAmount.ProvincialReward, Convert.ToDecimal(Scalar("select PackageFee from CaiWuRecord where OrderId=9304")));
            Assert.Equal(10L, Convert.ToInt64(Scalar("select count(1) from LogisticsOrder_List where LogisticsNO_PKey=9304 and Status=50")));
        }

        [Fact]
        public void OpensEachWindowAndShowsMainAgain()
        {
            Order(9305, 1, 10m);
            Run(() =>
            {
                long at = Db.Length(TALTANO.YJ.LogisticsSystem.ComClass.ComClass.PrinterDll.OutputFile);
                Main main = Open();
                // Runs in sequence: the return window books 9305-001, so the retention window then
                // finds it already scanned, and the print window then prints one box label for
                // 9305.
                var windows = new[] { ("btn_BackWar_Click", "9305-001", "订单9305-001入仓成功"), ("btn_RetentionWar_Click", "9305-001", "订单扫描过"), ("btn_print_Click", "9305", "订单9305已打印1张箱标签") };
                foreach (var (button, text, result) in windows)
                {
                    string shown = null;
                    OnForm = f =>
                    {
                        // For every form except `Main`: type the value, press its accept button
                        // and keep the text of its last label as the result before closing it.
                        if (f == main) return false;
                        f.Controls.OfType<TextBox>().First().Text = text;
                        f.AcceptButton.PerformClick();
                        shown = f.Controls.OfType<SkinLabel>().Last().Text;
                        f.Close();
                        return true;
                    };
                    Call(main, button, null, EventArgs.Empty);
                    Assert.Contains(result, shown);
                    Assert.True(main.Visible);
                }
                Assert.Contains("QA,9305-001", Db.Since(TALTANO.YJ.LogisticsSystem.ComClass.ComClass.PrinterDll.OutputFile, at));

                Get<SkinWaterTextBox>(main, "txt_No").Text = "9305";
                Call(main, "btn_seach_Click", null, EventArgs.Empty);
                DataGridView dg = Get<SkinDataGridView>(main, "dg_buDan");
                Until(() => dg.Rows.Count > 0);
                dg.CurrentCell = dg.Rows[0].Cells[0];
                Form detail = null;
                // Captures the detail form opened by the double-click and closes it. `Close`
                // returns true so it can end the `&&`.
                OnForm = f => (detail = f as TALTANO.YJ.LogisticsSystem.SysWarehouse.sOrderDeatilHimall) != null && Close(f);
                Call(main, "dg_buDan_DoubleClick", null, EventArgs.Empty);
                Assert.NotNull(detail);

                Call(main, "toBtn_xiang_Click", null, EventArgs.Empty);
                Form pack = Application.OpenForms.Cast<Form>().First(f => f is TALTANO.YJ.LogisticsSystem.SysWarehouse.sLogisticsOrderGroup);
                // The packing window hides `Main` while it is open, and closing it shows `Main`
                // again.
                Assert.False(main.Visible);
                pack.Close();
                Assert.True(main.Visible);
            });
        }

        static bool Close(Form f)
        {
            f.Close();
            return true;
        }
    }
}
