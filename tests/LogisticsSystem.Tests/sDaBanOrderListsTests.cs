/*
 * Seeds plates and their orders straight into the database, then drives the plate-order form
 * through its toolbar to check date and keyword filtering and paging. Plate creates the rows and
 * returns the plate number. Search sets the start date and keyword and clicks search, and Count
 * reads the total label that the assertions compare.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LogisticsSystemBll.Helper;
using TALTANO.YJ.LogisticsSystem.SysWarehouse;
using Xunit;
using static LogisticsSystem.Tests.FormDriver;

namespace LogisticsSystem.Tests
{
    // 大版订单（sDaBanOrderLists）：按日期与关键字查大版上的订单，翻页
    public class sDaBanOrderListsTests
    {
        // 大版（days 天前）上的 orders 个订单，返回大版号
        static string Plate(int days, int orders)
        {
            // The plate number is "DB" plus a value from Db.NewId, and every later insert and
            // search keys on that number.
            string ban = "DB" + Db.NewId();
            Db.Exec(DBHelper.cytconnstr, "insert into DaBan(BanNo,flag,mydate) values(@p0,10,@p1)", ban, DateTime.Now.AddDays(-days));
            // Each order row finds its plate through a max(id) subquery on the plate number.
            // orders must be at least 1, because the values list is joined from that count. For
            // example, Plate(1, 2) gives a plate dated yesterday with two rows for uid 501.
            Db.Exec(DBHelper.cytconnstr, "insert into YinOrder(cytmallid,uid,kuans,DabanID,createdate) values "
                + string.Join(",", Enumerable.Range(1, orders).Select(i => "(" + Db.NewId() + ",501,1,(select max(id) from DaBan where BanNo=@p0),getdate())")), ban);
            return ban;
        }

        static void Search(Form form, string keyWord, int fromDays)
        {
            // The start-date picker is reached by position, as toolbar item 7, so reordering the
            // toolbar's items changes what this line casts.
            ToolStrip bar = Get<ToolStrip>(form, "pageToolStrip");
            ((DateTimePicker)((ToolStripControlHost)bar.Items[7]).Control).Value = DateTime.Now.AddDays(-fromDays);
            Get<ToolStripTextBox>(form, "pagetxt_keyWord").Text = keyWord;
            Get<ToolStripButton>(form, "pagetBtn_search").PerformClick();
        }

        static string Count(Form form) => Get<ToolStripLabel>(form, "lab_sumCount").Text;

        [Fact]
        public void FirstListUsesTheDatePickersAndSearchFiltersByDateAndKeyword()
        {
            // recent holds two orders dated one day back and old holds one order ten days back, so
            // a three-day start date leaves only recent in range.
            string recent = Plate(1, 2), old = Plate(10, 1);
            // 已入仓的订单不列出
            Db.Exec(DBHelper.yjconnstr, "insert into LogisticsOrder(CytMallId,CreateDate) values(@p0,getdate())",
                Db.Scalar(DBHelper.cytconnstr, "select max(cytmallid) from YinOrder where DabanID=(select max(id) from DaBan where BanNo=@p0)", recent));
            Run(() =>
            {
                sDaBanOrderLists form = new sDaBanOrderLists();
                form.Show();
                // The list loaded on opening is expected to count 0 before any search.
                Assert.Equal("0", Count(form));
                Search(form, old, 3);
                Assert.Equal("0", Count(form));
                // One of recent's two orders already has a LogisticsOrder row, so the count is 1,
                // and column 1 of the first grid row holds the plate number.
                Search(form, recent, 3);
                Assert.Equal(new object[] { "1", recent }, new[] { Count(form), Get<DataGridView>(form, "pageDg")[1, 0].Value });
            });
        }

        [Fact]
        public void PagingControlsMoveBetweenPages()
        {
            // 201 orders give two pages: page 1 shows 200 rows and page 2 shows the single
            // remaining order.
            string ban = Plate(1, 201);
            Run(() =>
            {
                sDaBanOrderLists form = new sDaBanOrderLists();
                form.Show();
                Search(form, ban, 3);
                DataGridView grid = Get<DataGridView>(form, "pageDg");
                Assert.Equal(new object[] { "201", "2", 200 }, new object[] { Count(form), Get<ToolStripLabel>(form, "lab_sumPage").Text, grid.Rows.Count });
                Get<ToolStripTextBox>(form, "txt_jumpNum").Text = "2";
                Get<ToolStripButton>(form, "btn_Jump").PerformClick();
                Assert.Equal(1, grid.Rows.Count);
                // lab_pave steps back to page 1 and lab_next steps forward again, and each reloads
                // the grid.
                Get<ToolStripLabel>(form, "lab_pave").PerformClick();
                Assert.Equal(200, grid.Rows.Count);
                Get<ToolStripLabel>(form, "lab_next").PerformClick();
                Assert.Equal(1, grid.Rows.Count);
            });
        }
    }
}
