/*
 * Seeds a salesperson with a delivery area, plus members with orders and packages across three
 * databases, then drives the package form. The tests cover finding the salesperson by mobile,
 * ticking a member's orders, building packages by hand or in one step, and searching, reprinting
 * and opening package records. Open searches by mobile, Orders selects members and double-clicks
 * to load their orders, Tick toggles one order, and History sets both calendars and a keyword.
 * Printing tests compare the PDF count before and after.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CCWin.SkinControl;
using LogisticsSystemBll.Helper;
using TALTANO.YJ.LogisticsSystem.SysWarehouse;
using Xunit;
using static LogisticsSystem.Tests.FormDriver;

namespace LogisticsSystem.Tests
{
    public class sLogisticsOrderGroupTests
    {
        /// <summary>
        /// conn defaults to the yj connection, and Member passes the kiy connection for the member
        /// row.
        /// </summary>
        static void Exec(string sql, string conn = null) => Db.Exec(conn ?? DBHelper.yjconnstr, sql);

        static long Scalar(string sql) => Convert.ToInt64(Db.Scalar(DBHelper.yjconnstr, sql));

        /// <summary>
        /// Admin 9901 with role 3 is the salesperson that Open builds every form for. His delivery
        /// area has the same name as the street in each member's address.
        /// </summary>
        static sLogisticsOrderGroupTests()
        {
            Exec("delete from Admin where Id=9901");
            Exec("insert into Admin(Id,Mobile,RealName,RoleId) values(9901,'13900009901','王业务',3)");
            Exec("delete from DeliveryArea where AdminID=9901");
            Exec("insert into DeliveryArea(AreaName,AdminID) values('体育西路',9901)");
        }

        /// <summary>A member of salesperson 9901 with n orders not yet in a package (ids uid*100+1..n).</summary>
        static void Member(int uid, int orders)
        {
            // The member, its orders and its packages are deleted first, so each test starts from
            // exactly the rows it inserts and the counts in its assertions are exact.
            Exec("delete from Himall_Members where Id=" + uid, DBHelper.kiyconnstr);
            Exec("insert into Himall_Members(Id,companyName,Address) values(" + uid + ",'公司" + uid + "','广东省 广州市 天河区 体育西路')", DBHelper.kiyconnstr);
            Exec("delete from LogisticsOrder where UserId=" + uid);
            Exec("delete from OrderGroup where uid=" + uid);
            // Order ids are uid*100+i, so member 99021 gets 9902101 to 9902103. Each has
            // distributor 9901, status 5 and no GroupId.
            for (int i = 1; i <= orders; i++)
                Exec(string.Format("insert into LogisticsOrder(Id,UserId,GradeName,DistributorId,ThirdPlatformOrderNo,Qitems,Goods_Qty,ReceiveName,ReceiveTelePhone,"
                    + "ReceiveAddress,OrderSumPrice,CollectionMoney,PayCollectionMoney,Status,CreateDate) values({0},{1},'VIP',9901,'T{0}','名片',1,'李四',"
                    + "'13800000000','广东省广州市天河区体育西路1号',10,0,0,5,getdate())", uid * 100 + i, uid));
        }

        /// <summary>A package of the member made on the given day, holding the given orders.</summary>
        static long Package(int uid, string day, string orders)
        {
            Exec("insert into OrderGroup(uid,GradeName,Company,Address,Attn,isPrint,CreateDate) values(" + uid + ",'VIP','公司" + uid + "','广州','李四',0,'" + day + " 10:00:00')");
            // The new id is read back as the member's highest OrderGroup id.
            long id = Scalar("select max(Id) from OrderGroup where uid=" + uid);
            // An empty orders string leaves the package empty. Otherwise it is a comma list
            // spliced into an IN clause, such as "9907101,9907102".
            if (orders != "")
                Exec("update LogisticsOrder set GroupId=" + id + " where Id in (" + orders + ")");
            return id;
        }

        static int Pdfs()
        {
            // Printing to the PDF printer is detected by counting files in the PDF folder under
            // the user profile, and a missing folder counts as 0.
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").Length : 0;
        }

        static sLogisticsOrderGroup Open(string mobile)
        {
            var f = new sLogisticsOrderGroup(9901, "王业务", 3);
            f.Show();
            Get<TextBox>(f, "txt_Mobile").Text = mobile;
            Get<SkinButton>(f, "btn_Seach").PerformClick();
            return f;
        }

        /// <summary>Selects the member's row and double-clicks it, as the user does to list his orders.</summary>
        static DataGridView Orders(sLogisticsOrderGroup f, params int[] uids)
        {
            DataGridView members = Get<SkinDataGridView>(f, "dg_MemberList");
            // Every row whose first cell is one of uids is selected, and the last match becomes
            // row. At least one uid must match, or row is null when its Index is read.
            members.ClearSelection();
            DataGridViewRow row = null;
            foreach (DataGridViewRow r in members.Rows)
                if (uids.Contains(Convert.ToInt32(r.Cells[0].Value))) { r.Selected = true; row = r; }
            // A click and then a double-click are raised on that row, in the order a user's mouse
            // would produce them.
            Call(members, "OnCellClick", new DataGridViewCellEventArgs(0, row.Index));
            Call(members, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, row.Index));
            return Get<SkinDataGridView>(f, "dg_OrderGroup");
        }

        static void Tick(DataGridView dg, int row)
        {
            dg.Rows[row].Selected = true;
            // Clicking column 1 of a row toggles its tick: with all three ticked, one click drops
            // the count to 2.
            Call(dg, "OnCellClick", new DataGridViewCellEventArgs(1, row));
        }

        /// <summary>Picks a day in a history calendar and searches the package records by keyword.</summary>
        static DataGridView History(sLogisticsOrderGroup f, string from, string to, string key)
        {
            foreach (var d in new[] { Tuple.Create("mc_startFDate", from), Tuple.Create("mc_endFDate", to) })
            {
                MonthCalendar mc = Get<MonthCalendar>(f, d.Item1);
                mc.SetDate(DateTime.Parse(d.Item2));
                // SetDate moves the selection, and OnDateSelected is then raised with that range
                // so the form sees the choice.
                Call(mc, "OnDateSelected", new DateRangeEventArgs(mc.SelectionStart, mc.SelectionEnd));
            }
            TextBox txt = Get<TextBox>(f, "txt_KeyRecord");
            txt.Text = key;
            // An Enter key press ('\r') in the keyword box runs the record search.
            Call(txt, "OnKeyPress", new KeyPressEventArgs('\r'));
            return Get<SkinDataGridView>(f, "dg_GroupRecords");
        }

        [Fact]
        public void FindsTheSalespersonByMobileAndListsMembersWithOrdersToPack()
        {
            Member(99011, 2);
            Member(99012, 1);
            Run(() =>
            {
                var f = Open("13900000000");
                // An unknown mobile makes the name label read 无此业务员 instead of a salesperson's
                // name.
                Assert.Equal("无此业务员", Get<Label>(f, "lab_DistName").Text);
                Get<TextBox>(f, "txt_Mobile").Text = "13900009901";
                Get<SkinButton>(f, "btn_Seach").PerformClick();
                Assert.Equal("王业务", Get<Label>(f, "lab_DistName").Text);
                var uids = Get<SkinDataGridView>(f, "dg_MemberList").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells[0].Value)).ToList();
                Assert.Contains(99011, uids);
                Assert.Contains(99012, uids);
            });
        }

        [Fact]
        public void ListsAMembersOrdersAndTicksAllInvertedOrOne()
        {
            Member(99021, 3);
            // This extra order has distributor 9902 rather than 9901, so only the three orders
            // from Member are expected in the list.
            Exec("insert into LogisticsOrder(Id,UserId,DistributorId,Status,CreateDate) values(9902104,99021,9902,5,getdate())");
            Run(() =>
            {
                var f = Open("13900009901");
                DataGridView dg = Orders(f, 99021);
                Assert.Equal(new[] { "9902101", "9902102", "9902103" }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
                Label count = Get<Label>(f, "lab_checkNum");
                // btn_All ticks all 3, Tick on row 1 unticks it and leaves 2, and btn_UnAll
                // inverts every tick, leaving only row 1 ticked with 1 in its first cell.
                Get<SkinButton>(f, "btn_All").PerformClick();
                Assert.Equal("3", count.Text);
                Tick(dg, 1);
                Assert.Equal("2", count.Text);
                Get<SkinButton>(f, "btn_UnAll").PerformClick();
                Assert.Equal("1", count.Text);
                Assert.Equal(1, Convert.ToInt32(dg.Rows[1].Cells[0].Value));
            });
        }

        [Fact]
        public void CreatesAPackageFromTheTickedOrdersAndPrintsItsSlip()
        {
            Member(99031, 3);
            int pdfs = Pdfs();
            Run(() =>
            {
                var f = Open("13900009901");
                DataGridView dg = Orders(f, 99031);
                // Creating a package before any order is ticked shows 请先选择一行. The orders are then
                // loaded again before rows 0 and 2 are ticked.
                Get<SkinButton>(f, "btn_CreateGroup").PerformClick();
                Assert.Equal("请先选择一行", Messages.Last());
                dg = Orders(f, 99031);
                Tick(dg, 0);
                Tick(dg, 2);
                Get<SkinButton>(f, "btn_CreateGroup").PerformClick();
            });
            // After Run returns, the one package holds 9903101 and 9903103 and is marked printed,
            // and the test waits for a new PDF in the folder.
            long id = Scalar("select Id from OrderGroup where uid=99031");
            Assert.Equal("9903101,9903103", string.Join(",", DBHelper.GetDataTable("select Id from LogisticsOrder where GroupId=" + id + " order by Id", DBHelper.yjconnstr)
                .Rows.Cast<DataRow>().Select(r => r[0].ToString())));
            Assert.Equal(1L, Scalar("select isPrint from OrderGroup where Id=" + id));
            Until(() => Pdfs() > pdfs);
        }

        [Fact]
        public void OneKeyCreatesPackagesOfAtMostSevenForEachSelectedMember()
        {
            Member(99041, 9);
            Member(99042, 1);
            Run(() =>
            {
                var f = Open("13900009901");
                // ckb_dayin_Now is cleared before building, and no PDF check follows in this test.
                Get<CheckBox>(f, "ckb_dayin_Now").Checked = false;
                Orders(f, 99041, 99042);
                Get<SkinButton>(f, "btn_OneKeyCreate").PerformClick();
                Assert.Equal("会员数量 2 确认生成?", Messages.Last());
            });
            var sizes = DBHelper.GetDataTable("select count(1) from LogisticsOrder where UserId in (99041,99042) group by GroupId order by count(1) desc", DBHelper.yjconnstr)
                .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0]));
            // Member 99041's nine orders split into packages of 7 and 2, and 99042's one order
            // makes a package of 1. Sorted by size that reads 7, 2, 1, and no order is left
            // without a GroupId.
            Assert.Equal(new[] { 7, 2, 1 }, sizes);
            Assert.Equal(0L, Scalar("select count(1) from LogisticsOrder where UserId in (99041,99042) and GroupId is null"));
        }

        [Fact]
        public void SearchesPackageHistoryByDatesAndKeywordAndPages()
        {
            Member(99051, 0);
            // 51 packages fall inside the searched range, and one package each falls a day before
            // it and a day after it. Only the 51 match: 50 rows on page 1 and 1 on page 2.
            for (int i = 0; i < 51; i++)
                Package(99051, "2030-03-05", "");
            Package(99051, "2030-03-01", "");
            Package(99051, "2030-03-06", "");
            Run(() =>
            {
                var f = Open("");
                DataGridView dg = History(f, "2030-03-02", "2030-03-05", "99051");
                Assert.Equal(50, dg.Rows.Count);
                Assert.Equal("2", Get<ToolStripLabel>(f, "lab_sumPage").Text);
                // lab_next moves to page 2, lab_pave returns to page 1, and lab_page then shows
                // "1".
                Get<ToolStripLabel>(f, "lab_next").PerformClick();
                Assert.Equal(1, dg.Rows.Count);
                Get<ToolStripLabel>(f, "lab_pave").PerformClick();
                Assert.Equal(50, dg.Rows.Count);
                Assert.Equal("1", Get<ToolStripLabel>(f, "lab_page").Text);
            });
        }

        [Fact]
        public void ReprintsTheSelectedPackageAndMarksItPrintedOnlyWhenPrinted()
        {
            Member(99061, 1);
            long id = Package(99061, "2030-04-01", "9906101");
            int pdfs = Pdfs();
            Run(() =>
            {
                var f = Open("");
                DataGridView dg = History(f, "2030-04-01", "2030-04-01", "99061");
                dg.Rows[0].Selected = true;
                PrinterSettings printer = Get<PrintDocument>(f, "orderPrinter").PrinterSettings;
                // With an empty printer name the reprint leaves isPrint at 0. Switching to the PDF
                // printer then prints, sets isPrint to 1 and adds a PDF file.
                printer.PrinterName = "";
                Get<SkinButton>(f, "btn_PrintOrderGroup").PerformClick();
                Assert.Equal(0L, Scalar("select isPrint from OrderGroup where Id=" + id));
                printer.PrinterName = "PDF";
                Get<SkinButton>(f, "btn_PrintOrderGroup").PerformClick();
            });
            Assert.Equal(1L, Scalar("select isPrint from OrderGroup where Id=" + id));
            Until(() => Pdfs() > pdfs);
        }

        [Fact]
        public void ShowsAPackagesDetail()
        {
            Member(99071, 2);
            Package(99071, "2030-05-01", "9907101,9907102");
            int head = 0, body = 0;
            Run(() =>
            {
                var f = Open("");
                DataGridView dg = History(f, "2030-05-01", "2030-05-01", "99071");
                dg.Rows[0].Selected = true;
                // The OnForm handler returns false for any form but the detail dialog. For the
                // detail dialog it reads the head and order row counts, then closes it.
                OnForm = d =>
                {
                    if (!(d is sLogisticsOrderGroupDetail)) return false;
                    head = Get<SkinDataGridView>(d, "dg_Head").Rows.Count;
                    body = Get<SkinDataGridView>(d, "dg_Orders").Rows.Count;
                    d.Close();
                    return true;
                };
                // Double-clicking the selected record row opens the detail, which is expected to
                // show one head row and the package's two orders.
                Call(dg, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0));
            });
            Assert.Equal(1, head);
            Assert.Equal(2, body);
        }
    }
}
