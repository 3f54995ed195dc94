/*
 * Tests the special finishing list window sTSOrderLists. Order seeds a mall order on a finished
 * big sheet, an Afterprocess row listing up to three named steps with a given number done, and one
 * name row per step. Open creates the form and searches a keyword. Next clicks the operation cell
 * of the first row through the grid itself. Tests then read back step progress, receive rows, the
 * unusual remark, log text and any booked shipment.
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
    // 特殊后工列表（sTSOrderLists）：列表的查询、扫码筛选、翻页；下一步工序与入仓
    public class sTSOrderListsTests : WindowTest
    {
        static object Cyt(string sql, params object[] v) => Db.Scalar(DBHelper.cytconnstr, sql, v);

        // 大版（已切成品）上的商城订单，其后工 steps 道做到第 done 道；返回生产单号
        static long Order(long mallId, string banNo, int steps, int done)
        {
            // Db.MallOrder returns the production order id. DabanID links to the newest DaBan row
            // with this board number.
            long y = Db.MallOrder(mallId, 501);
            Db.Exec(DBHelper.cytconnstr, "insert into DaBan(BanNo,flag,mydate) values(@p0,13,getdate())", banNo);
            Db.Exec(DBHelper.cytconnstr, "update YinOrder set qid=1,kuans=1,DabanID=(select max(id) from DaBan where BanNo=@p1) where id=@p0", y, banNo);
            string[] names = { "压痕", "粘盒", "打孔" };
            // The process list is built from the first steps names, numbered from 1: steps 2 gives
            // "1.压痕,2.粘盒", with allprocessflag 2 and processflag set to done.
            Db.Exec(DBHelper.cytconnstr, "insert into Afterprocess(orderid,daBanNo,processlist,allprocessflag,processflag,isrequire,makedate) values(@p0,@p1,@p2,@p3,@p4,1,getdate())",
                y, banNo, string.Join(",", names.Take(steps).Select((n, i) => i + 1 + "." + n)), steps, done);
            // AfterprocessSeq gets processflag 1..steps; the no-name test later deletes the row
            // for step 2.
            for (int i = 0; i < steps; i++)
                Db.Exec(DBHelper.cytconnstr, "insert into AfterprocessSeq(OrderId,processflag,processname,createdate) values(@p0,@p1,@p2,getdate())", y, i + 1, names[i]);
            return y;
        }

        static sTSOrderLists Open(string keyWord)
        {
            sTSOrderLists form = new sTSOrderLists();
            form.Show();
            Get<ToolStripTextBox>(form, "pagetxt_keyWord").Text = keyWord;
            Get<ToolStripButton>(form, "pagetBtn_search").PerformClick();
            return form;
        }

        /// <summary>
        /// Column 13, row 0 is the operation cell of the first row. Calling the grid's protected
        /// OnCellContentClick makes the grid raise its own CellContentClick event to the form.
        /// </summary>
        static void Next(sTSOrderLists form) => Call(Get<DataGridView>(form, "pageDg"), "OnCellContentClick", new DataGridViewCellEventArgs(13, 0));

        [Fact]
        public void ListIsSearchedFilteredByScanAndPaged()
        {
            string ban = "TS" + Db.NewId();
            long y = Db.MallOrder(Db.NewId(), 501);
            // One statement inserts 51 Afterprocess rows on one production order, with board
            // numbers ban-1 to ban-51.
            Db.Exec(DBHelper.cytconnstr, "insert into Afterprocess(orderid,daBanNo,processlist,allprocessflag,processflag,isrequire,makedate) values "
                + string.Join(",", Enumerable.Range(1, 51).Select(i => "(@p0,'" + ban + "-" + i + "','1.压痕',1,0,1,getdate())")), y);
            Run(() =>
            {
                sTSOrderLists form = Open("");
                // The scan must put ban-7 into the keyword box and leave one row. Searching ban
                // then gives 51 rows on 2 pages, 50 and then 1.
                Scan(form, null, ban + "-7");
                Assert.Equal(new object[] { ban + "-7", 1 }, new object[] { Get<ToolStripTextBox>(form, "pagetxt_keyWord").Text, Get<DataGridView>(form, "pageDg").Rows.Count });
                Get<ToolStripTextBox>(form, "pagetxt_keyWord").Text = ban;
                Get<ToolStripButton>(form, "pagetBtn_search").PerformClick();
                Assert.Equal(new object[] { "51", "2", 50 }, new object[] { Get<ToolStripLabel>(form, "lab_sumCount").Text, Get<ToolStripLabel>(form, "lab_sumPage").Text, Get<DataGridView>(form, "pageDg").Rows.Count });
                Get<ToolStripLabel>(form, "lab_next").PerformClick();
                Assert.Equal(1, Get<DataGridView>(form, "pageDg").Rows.Count);
                // “操作”列标题上的点击什么也不做（Mono 的表格不为标题发这个事件，直接交给窗体的处理）
                Call(form, "pageDg_CellContentClick", Get<DataGridView>(form, "pageDg"), new DataGridViewCellEventArgs(13, -1));
            });
            // No message may have been shown, including from the header click.
            Assert.Empty(Messages);
        }

        // 未打卡先打卡；领取并完成全部工序后入仓、打标签
        [Fact]
        public void NextStepAfterClockInCompletesAllStepsAndBooksTheOrder()
        {
            long mallId = Db.NewId();
            // The card number reuses mallId. Clearing ShuakaUser.MyName makes the first Next ask
            // for clock-in.
            string ban = "TS" + mallId, card = mallId.ToString();
            long y = Order(mallId, ban, 2, 1);
            Db.Exec(DBHelper.kiyconnstr, "update Himall_Orders set ShopId=3 where Id=@p0", mallId);
            Db.Exec(DBHelper.cytconnstr, "insert into Management(IDIMEI,myname,idno,Enabled) values('',@p0,@p1,1)", "员工乙", card);
            ShuakaUser.MyName = "";
            Run(() =>
            {
                // The Clock branch types the card and presses Enter but still falls through. Only
                // the confirm dialog, answered Yes, returns true.
                OnForm = f =>
                {
                    if (f is Clock)
                    {
                        f.Controls.Find("tbno", true)[0].Text = card;
                        Call(f, "tbno_PreviewKeyDown", f, new PreviewKeyDownEventArgs(Keys.Enter));
                    }
                    if (f.Text != "确认是否一键领取及完成所有工序提示")
                        return false;
                    ((Button)f.Controls.Cast<Control>().First(c => c.Text == "是")).PerformClick();
                    return true;
                };
                Next(Open(ban));
            });
            // Messages come in order: the clock-in prompt, the step confirmation naming y, then
            // the no-record message.
            Assert.Equal(new[] { "请先打卡！", "订单【" + y + "】是否完成当前工序？要执行下一步工序吗？", "无记录" }, Messages);
            // All steps are now done (processflag 2 of 2), the receive row is all-ok and carries
            // the card. The shipment created under the staff name gets a printed label for box
            // 001.
            Assert.Equal(new object[] { 2, 1, card }, new[] { Cyt("select processflag from Afterprocess where orderid=@p0", y), Cyt("select isallok from receive_haogong where OrderId=@p0", y), Cyt("select UserCardID from receive_haogong where OrderId=@p0", y) });
            object id = Yj("select max(Id) from LogisticsOrder where CreateName='员工乙'");
            Assert.Contains("QA," + id + "-001", Labels());
            // 入仓记录带着商城单号与生产单号（店铺 3 也一样），再扫同一单时能认出已入仓
            Assert.Equal(new object[] { mallId, y }, new object[] { Convert.ToInt64(Yj("select CytMallId from LogisticsOrder where Id=@p0", id)), Convert.ToInt64(Yj("select ThirdPlatformOrderNo from LogisticsOrder where Id=@p0", id)) });
        }

        // 已领取完的订单只进一步；仍有工序时打出的工序单与日志写的是未完成的工序
        [Fact]
        public void NextStepAdvancesOneStepAndAnUnfinishedOrderIsNotBooked()
        {
            long mallId = Db.NewId();
            string ban = "TS" + mallId;
            long y = Order(mallId, ban, 3, 1);
            // The receive row names step 1 and is not all-ok. Next must then move only to step 2,
            // and nowprocess and the time row both name that step.
            Db.Exec(DBHelper.cytconnstr, "insert into receive_haogong(OrderId,AfterprocessId,OkHaoGong,isallok) select orderid,id,'压痕',0 from Afterprocess where orderid=@p0", y);
            Run(() => Next(Open(ban)));
            Assert.Equal(new object[] { 2, "粘盒", "粘盒" }, new[] { Cyt("select processflag from Afterprocess where orderid=@p0", y), Cyt("select nowprocess from Afterprocess where orderid=@p0", y),
                Cyt("select ProcessName from AfterprocessTime where AfterprocessId=(select id from Afterprocess where orderid=@p0)", y) });
            // With step 3 still open the order is not booked: the remark names step 3 and no
            // shipment exists. The log row with the unusual-remark text ends with the same
            // message.
            string message = "未完成下一步工序【3.打孔】暂不能入仓！总工序【1.压痕,2.粘盒,3.打孔】;";
            Assert.Equal(new object[] { "入仓软件自动识别添加:" + message, 0 }, new[] { Cyt("select UnusualRemark from YinOrder where id=@p0", y), Convert.ToInt32(Yj("select count(1) from LogisticsOrder where CytMallId=@p0", mallId)) });
            Assert.EndsWith("备注：" + message, Convert.ToString(Yj("select description from LogInfo where description like '%异常备注%' and description like '%'+@p0+'%'", mallId.ToString())));
        }

        // 已领取的订单有一道工序在工序表里查不到名称：下一步工序照样完成全部工序
        [Fact]
        public void NextStepCompletesAReceivedOrderEvenWhenAStepHasNoName()
        {
            long mallId = Db.NewId();
            string ban = "TS" + mallId;
            long y = Order(mallId, ban, 2, 1);
            Db.Exec(DBHelper.cytconnstr, "insert into receive_haogong(OrderId,AfterprocessId,isallok) select orderid,id,0 from Afterprocess where orderid=@p0", y);
            // Deleting the name row for step 2 leaves that step nameless, yet Next must still
            // reach processflag 2 and isallok 1.
            Db.Exec(DBHelper.cytconnstr, "delete from AfterprocessSeq where OrderId=@p0 and processflag=2", y);
            Run(() => Next(Open(ban)));
            Assert.Equal(new object[] { 2, 1 }, new object[] { Convert.ToInt32(Cyt("select processflag from Afterprocess where orderid=@p0", y)), Convert.ToInt32(Cyt("select isallok from receive_haogong where OrderId=@p0", y)) });
        }
    }
}
