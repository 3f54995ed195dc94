/*
 * Drives the BGJOrder window inside FormDriver.Run, so each test body runs on its own STA thread
 * with a message loop. Each test opens the form, seeds plates, production orders and mall orders
 * through Plate and raw inserts over the three connection strings (cytconnstr, kiyconnstr,
 * yjconnstr), and scans an order number. It then checks database rows, label texts, grid row
 * counts, printed label text, the last spoken text and the message box texts that FormDriver
 * collected. OnForm answers one extra dialog per test and is cleared again by the next Run. Booked
 * counts LogisticsOrder rows for a mall id, which is how a test sees whether an order entered the
 * warehouse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LogisticsSystemBll.Helper;
using SysWarehouse.Common;
using SysWarehouse.Model;
using TALTANO.YJ.LogisticsSystem.ComClass.ComClass;
using TALTANO.YJ.LogisticsSystem.SysWarehouse;
using Xunit;
using static LogisticsSystem.Tests.Db;
using static LogisticsSystem.Tests.FormDriver;

namespace LogisticsSystem.Tests
{
    // 不干胶大版入仓（BGJOrder）：打卡、扫码入仓、拒收、已入仓、入仓按钮、刷新大版、列表的备注与复制单号
    public class BGJOrderTests : WindowTest
    {
        /// <summary>
        /// Set by Open; Get, Scan and ClickCell all act on it, so Open must come first in every
        /// test body.
        /// </summary>
        BGJOrder form;

        // 登录时写入的设置：用户 9、角色 0、平台 3
        public BGJOrderTests() : base("9", "0", "3") { }

        /// <summary>
        /// A fresh window per test; Run disposes every form it has seen when the body ends, so
        /// nothing is kept between tests.
        /// </summary>
        void Open()
        {
            form = new BGJOrder();
            form.Show();
        }

        // 一块大版（DaBan，状态 11 已啤异型）上的商城订单，返回大版号；订单待发货，下单时间 days 天前
        static string Plate(long[] mallIds, int orderStatus = 2, int days = 0)
        {
            // NewId keeps plate numbers apart between tests that share the database.
            string banNo = "B" + Db.NewId();
            // Inserts flag 10 only when it is missing, so calling Plate many times leaves a single
            // OrderFlag row; the YinOrder rows below use flag 10.
            Db.Exec(DBHelper.cytconnstr, "insert into OrderFlag(flagid,title) select 10,'已印刷' where not exists(select 1 from OrderFlag where flagid=10)");
            Db.Exec(DBHelper.cytconnstr, "insert into DaBan(BanNo,mydate,flag) values(@p0,getdate(),11)", banNo);
            foreach (long id in mallIds)
            {
                // orderStatus and days are the knobs the refusal test turns: 40 days gives the
                // over-30-days refusal, and status 3 gives "not at this step".
                Db.Exec(DBHelper.kiyconnstr, @"insert into Himall_Orders(Id,UserId,ShopId,OrderStatus,StartDate,ReceName,UserTel,Address,Company,Price,QitemTitle,PrintFileName)
                    values(@p0,501,3,@p1,@p2,'张三','13800000000','广东省 广州市 天河区 体育西路1号','某公司',100,'彩色拼版不干胶','贴纸.pdf')", id, orderStatus, DateTime.Now.AddDays(-days));
                // The plate id is looked up by BanNo inside the insert, so each order lands on the
                // plate just created.
                Db.Exec(DBHelper.cytconnstr, "insert into YinOrder(cytmallid,uid,qid,flag,kuans,DabanID,createdate) select @p0,501,1,10,1,id,getdate() from DaBan where BanNo=@p1", id, banNo);
            }
            return banNo;
        }

        /// <summary>
        /// Status 8 with this mall id makes a later scan find the order already in the warehouse.
        /// </summary>
        static void InWarehouse(long mallId) =>
            Db.Exec(DBHelper.yjconnstr, "insert into LogisticsOrder(CytMallId,ThirdPlatformId,Qitems,Goods_Qty,Status,CreateDate) values(@p0,2,'彩色拼版不干胶',1,8,getdate())", mallId);

        /// <summary>
        /// 0 means not booked; the save-button test expects 2 because the scan books the order once
        /// and the button books it again.
        /// </summary>
        static int Booked(long mallId) => Convert.ToInt32(Db.Scalar(DBHelper.yjconnstr, "select count(1) from LogisticsOrder where CytMallId=@p0", mallId));

        /// <summary>
        /// Reads a private control or field of the window by name through reflection, walking up
        /// base classes.
        /// </summary>
        T Get<T>(string name) => FormDriver.Get<T>(form, name);

        // 扫码枪：订单号已在输入框里
        void Scan(string boxText) => Scan(form, boxText, boxText);

        /// <summary>
        /// Calls the grid's protected OnCellContentClick so the form's handler runs as it would on
        /// a real click; row 1 is the grid's second row.
        /// </summary>
        void ClickCell(string grid, int col, int row) => Call(Get<DataGridView>(grid), "OnCellContentClick", new DataGridViewCellEventArgs(col, row));

        [Fact]
        public void CardClockInShowsTheStaffName()
        {
            // OnForm handles only the Clock dialog and returns true once, after which FormDriver
            // drops it.
            Run(() =>
            {
                Open();
                string card = Db.NewId().ToString();
                Db.Exec(DBHelper.cytconnstr, "insert into Management(IDIMEI,myname,idno,Enabled) values('',@p0,@p1,1)", "员工乙" + card, card);
                OnForm = f =>
                {
                    if (!(f is Clock)) return false;
                    // The typed card number has two leading zeros while Management.idno holds the
                    // bare number; the assert below expects IDNo to be the bare number.
                    Scan(form, null, "00" + card);
                    f.Controls.Find("tbno", true)[0].Text = "00" + card;
                    Call(f, "tbno_PreviewKeyDown", f, new PreviewKeyDownEventArgs(Keys.Enter));
                    return true;
                };
                Get<Button>("cardbtn").PerformClick();
                Assert.Equal(new[] { "员工乙" + card, card }, new[] { Get<Label>("userlb").Text, ShuakaUser.IDNo });
                Assert.Empty(Messages);
            });
        }

        [Fact]
        public void ScannedOrderIsBookedLabelledAndShownOnItsPlate()
        {
            // With Hjg set to '1.印刷,2.插牙签', the assert on LastSpoken expects the last step,
            // '2.插牙签'.
            Run(() =>
            {
                Open();
                long mallId = Db.NewId(), other = Db.NewId();
                string banNo = Plate(new[] { mallId, other });
                Db.Exec(DBHelper.kiyconnstr, "update Himall_Orders set Hjg='1.印刷,2.插牙签' where Id=@p0", mallId);
                Scan(mallId.ToString());

                // The booked row carries the logged-in name as CreateName, and its Id makes up the
                // printed label text 'QA,<id>-001'.
                int id = Convert.ToInt32(Db.Scalar(DBHelper.yjconnstr, "select Id from LogisticsOrder where CytMallId=@p0 and CreateName='员工甲'", mallId));
                Assert.Contains("QA," + id + "-001", Labels());
                // Both orders of the plate appear in the first grid, not only the scanned one.
                Assert.Equal(new object[] { "大版号：" + banNo, 2 }, new object[] { Get<Label>("bgdaban1").Text, Get<DataGridView>("DBOrderList1").Rows.Count });
                Assert.Equal("2.插牙签", System.Speech.Synthesis.SpeechSynthesizer.LastSpoken);
                Assert.Empty(Messages);
            });
        }

        [Fact]
        public void ScansWithoutCardTextAgeOrReadinessAreRefused()
        {
            // The five attempts run in the same order as the expected texts, each producing
            // exactly one message box.
            Run(() =>
            {
                Open();
                long mallId = Db.NewId(), old = Db.NewId(), notReady = Db.NewId();
                Plate(new[] { mallId });
                Plate(new[] { old }, days: 40);
                Plate(new[] { notReady }, orderStatus: 3);

                ShuakaUser.MyName = null;
                Scan(mallId.ToString());
                ShuakaUser.MyName = "员工甲";
                // The input box is empty while the scanner delivers "123", giving the empty-number
                // message.
                Scan(form, "", "123");
                Scan(old.ToString());
                Scan(notReady.ToString());
                // No order has been looked up after the refusals, so saving is refused as well.
                Get<Button>("btn_sove").PerformClick();
                Assert.Equal(new[] { "请打员工卡后入仓！", "请输入订单号！", "订单时间超过30天，不可查询入仓！", "订单未到此工序，无法入仓！", "请先查询订单信息!" }, Messages);
                // The sum is 0 only if none of the three orders was booked.
                Assert.Equal(0, Booked(mallId) + Booked(old) + Booked(notReady));
            });
        }

        [Fact]
        public void UnfinishedFinishingStepFlagsTheOrderAndPrintsItsSlip()
        {
            // allprocessflag 2 with processflag 1 leaves the step '2.粘盒' undone, so the scan must
            // flag the production order instead of booking it.
            Run(() =>
            {
                Open();
                long mallId = Db.NewId();
                Plate(new[] { mallId });
                Db.Exec(DBHelper.cytconnstr, @"insert into Afterprocess(orderid,Qitems,processlist,allprocessflag,processflag,isrequire,printcount,makedate)
                    select id,'彩色拼版不干胶','1.印刷,2.粘盒',2,1,1,0,getdate() from YinOrder where cytmallid=@p0", mallId);
                Scan(mallId.ToString());

                DataTable y = DBHelper.GetDataTable("select id,UnusualStatus,UnusualRemark from YinOrder where cytmallid=" + mallId, DBHelper.cytconnstr);
                Assert.Contains("生产单号:" + y.Rows[0][0], Labels());
                // The order is marked '异常备注', its remark names the unfinished step, and it has no
                // LogisticsOrder row.
                Assert.Equal(new object[] { "异常备注", true, 0 }, new object[] { y.Rows[0][1], y.Rows[0][2].ToString().Contains("未完成下一步工序【2.粘盒】暂不能入仓！"), Booked(mallId) });
            });
        }

        [Fact]
        public void OrderAlreadyInTheWarehouseOpensTheAddDialogAndItsUnfinishedPlateStaysOnRefresh()
        {
            Run(() =>
            {
                Open();
                long mallId = Db.NewId();
                string banNo = Plate(new[] { mallId });
                InWarehouse(mallId);
                List<string> opened = new List<string>();
                // Records the type of the first other form and closes it; returning true makes
                // FormDriver drop the handler, so only that first form is recorded.
                OnForm = f => { if (f == form) return false; opened.Add(f.GetType().Name); f.Close(); return true; };
                Scan(mallId.ToString());

                // The pre-existing row stays the only one: the scan opens sAddOrder instead of
                // booking again.
                Assert.Equal(new object[] { "sAddOrder", "大版号：" + banNo, 1 }, new object[] { opened.FirstOrDefault(), Get<Label>("bgdaban1").Text, Booked(mallId) });

                // 大版上还有未完成的订单：刷新后大版仍在，不被封版
                Get<Button>("sBtuRead").PerformClick();
                // Flag 11 is the value Plate wrote, so the refresh left the plate open.
                Assert.Equal(new object[] { "大版号：" + banNo, 11 }, new object[] { Get<Label>("bgdaban1").Text, Convert.ToInt32(Db.Scalar(DBHelper.cytconnstr, "select flag from DaBan where BanNo=@p0", banNo)) });
            });
        }

        [Fact]
        public void SaveButtonBooksTheLookedUpOrderAndPrintsItsLabel()
        {
            Run(() =>
            {
                Open();
                long mallId = Db.NewId();
                Plate(new[] { mallId });
                Scan(mallId.ToString());
                // The current length of the printer output file marks where this click's output
                // begins, so Since returns only the text printed after it.
                long at = Length(PrinterDll.OutputFile);
                Get<Button>("btn_sove").PerformClick();

                Assert.Equal(2, Booked(mallId));
                Assert.Contains("QA,", Since(PrinterDll.OutputFile, at));
                // The button is enabled again after the save.
                Assert.True(Get<Button>("btn_sove").Enabled);
            });
        }

        [Fact]
        public void RefreshDropsAPlateWhoseOrdersAreAllFinished()
        {
            Run(() =>
            {
                Open();
                long mallId = Db.NewId(), other = Db.NewId();
                Plate(new[] { mallId, other });
                Scan(mallId.ToString());
                Get<Button>("sBtuRead").PerformClick();
                Assert.Equal(2, Get<DataGridView>("DBOrderList1").Rows.Count);

                // Flag 63 on both orders counts as finished, so the next refresh empties the label
                // and unbinds the grid.
                Db.Exec(DBHelper.cytconnstr, "update YinOrder set flag=63 where cytmallid in (@p0,@p1)", mallId, other);
                Get<Button>("sBtuRead").PerformClick();
                Assert.Equal(new object[] { "大版号：", null }, new object[] { Get<Label>("bgdaban1").Text, Get<DataGridView>("DBOrderList1").DataSource });
            });
        }

        [Fact]
        public void MemoClickMarksTheProductionOrderAndRefreshesThePlate()
        {
            Run(() =>
            {
                Open();
                long mallId = Db.NewId(), other = Db.NewId();
                Plate(new[] { mallId, other });
                Scan(mallId.ToString());
                // Column 2 of row 1 holds the production order id that the memo dialog updates.
                string yid = Convert.ToString(Get<DataGridView>("DBOrderList1")[2, 1].Value);
                // Types the memo into sAddOrderMemo and saves, then hands the dialog back to
                // FormDriver.
                OnForm = f => { if (!(f is sAddOrderMemo)) return false; f.Controls.Find("txt_memo", true)[0].Text = "缺货待补"; ((Button)f.Controls.Find("btn_save", true)[0]).PerformClick(); return true; };
                ClickCell("DBOrderList1", 7, 1);

                DataTable row = DBHelper.GetDataTable("select UnusualStatus,UnusualRemark from YinOrder where id=" + yid, DBHelper.cytconnstr);
                // Two rows remain after the plate is refreshed by the memo click.
                Assert.Equal(new object[] { "异常备注", "缺货待补", 2 }, new object[] { row.Rows[0][0], row.Rows[0][1], Get<DataGridView>("DBOrderList1").Rows.Count });
            });
        }

        [Fact]
        public void OrderNumberClickCopiesItIntoTheScanBox()
        {
            Run(() =>
            {
                Open();
                long mallId = Db.NewId(), other = Db.NewId();
                Plate(new[] { mallId, other });
                Scan(mallId.ToString());
                ClickCell("DBOrderList1", 1, 1);
                // 列标题（行 -1）上的点击不动输入框（Mono 的表格不为标题发这个事件，直接交给窗体的处理）
                foreach (string grid in new[] { "DBOrderList1", "DBOrderList2" })
                    foreach (int col in new[] { 7, 1 })
                        Call(form, grid + "_CellContentClick", Get<DataGridView>(grid), new DataGridViewCellEventArgs(col, -1));
                // The box holds the order number of the clicked cell, so the header clicks
                // afterwards left it as it was.
                Assert.Equal(Convert.ToString(Get<DataGridView>("DBOrderList1")[1, 1].Value), Get<TextBox>("txt_selectValue").Text);
                Assert.Contains(Get<TextBox>("txt_selectValue").Text, new[] { mallId.ToString(), other.ToString() });
            });
        }

        // 已领取、未完成的后工：有一道工序在工序表里查不到名称，也照样自动完成，订单入仓
        [Fact]
        public void ReceivedStepsWithoutANameAreStillCompletedAndTheOrderIsBooked()
        {
            // The plate is at flag 13, one step is received but not all done (isallok 0), and only
            // step 1 has a name in AfterprocessSeq.
            Run(() =>
            {
                Open();
                long mallId = Db.NewId();
                string banNo = Plate(new[] { mallId });
                Db.Exec(DBHelper.cytconnstr, "update DaBan set flag=13 where BanNo=@p0", banNo);
                object y = Db.Scalar(DBHelper.cytconnstr, "select id from YinOrder where cytmallid=@p0", mallId);
                Db.Exec(DBHelper.cytconnstr, "insert into Afterprocess(orderid,Qitems,processlist,allprocessflag,processflag,isrequire,makedate) values(@p0,'彩色拼版不干胶','1.压痕,2.粘盒',2,1,1,getdate())", y);
                Db.Exec(DBHelper.cytconnstr, "insert into receive_haogong(OrderId,AfterprocessId,isallok) select orderid,id,0 from Afterprocess where orderid=@p0", y);
                Db.Exec(DBHelper.cytconnstr, "insert into AfterprocessSeq(OrderId,processflag,processname,createdate) values(@p0,1,'压痕',getdate())", y);
                Scan(mallId.ToString());

                Assert.Empty(Messages);
                // isallok becomes 1 and processflag moves from 1 to 2 on top of the booking, with
                // no message shown.
                Assert.Equal(new object[] { 1, 2, 1 }, new object[] { Convert.ToInt32(Db.Scalar(DBHelper.cytconnstr, "select isallok from receive_haogong where OrderId=@p0", y)),
                    Convert.ToInt32(Db.Scalar(DBHelper.cytconnstr, "select processflag from Afterprocess where orderid=@p0", y)), Booked(mallId) });
            });
        }

        // 商城合并单入仓：别的单的自动合并记录只是在号码里含有本单号，不当作本单的合并，也不动本单的合并
        [Fact]
        public void AMergeRecordThatOnlyContainsTheNumberIsLeftAlone()
        {
            // longer is "1" followed by mallId, so its merge record contains mallId as a substring
            // without being mallId itself.
            Run(() =>
            {
                Open();
                long mallId = Db.NewId(), other = Db.NewId(), longer = long.Parse("1" + mallId);
                Plate(new[] { mallId });
                Db.Exec(DBHelper.kiyconnstr, "update Himall_Orders set MergeOrderIds=@p1 where Id=@p0", mallId, mallId + "," + other);
                string foreign = longer + "," + (longer + 1);
                Db.Exec(DBHelper.yjconnstr, "insert into LogisticsOrder(CytMallId,MergeOrderIds,isauto,CreateDate) values(@p0,@p1,1,@p2)", longer, foreign, DateTime.Now.AddDays(-2));
                // Accepts the merge prompt with its OK button.
                OnForm = f => { if (!(f is sPromptBox)) return false; FormDriver.Get<Button>(f, "btn_ok").PerformClick(); return true; };
                Scan(mallId.ToString());

                Assert.Equal(1, Booked(mallId));
                // Both merge strings must be as they were before the scan.
                Assert.Equal(new object[] { foreign, mallId + "," + other }, new[] { Db.Scalar(DBHelper.yjconnstr, "select MergeOrderIds from LogisticsOrder where CytMallId=@p0", longer),
                    Db.Scalar(DBHelper.kiyconnstr, "select MergeOrderIds from Himall_Orders where Id=@p0", mallId) });
            });
        }

        // 子订单在酿造大版上、主单在另一块酿造大版上：入仓后列表仍是子订单的大版，不把主单的大版放进第二个列表
        [Fact]
        public void SubOrderOnABrewedPlateKeepsItsOwnPlateAfterBooking()
        {
            // mallId's own production order is moved onto plate main, while the sub order and the
            // next order sit on plate own.
            Run(() =>
            {
                Open();
                long mallId = Db.NewId(), next = Db.NewId();
                int own = (int)Db.NewId(), main = (int)Db.NewId();
                Plate(new[] { mallId });
                Db.Exec(DBHelper.cytconnstr, "insert into DzDaBan(banid,BanNo,flag,CDate) values(@p0,@p1,10,getdate())", own, "DZ" + own);
                Db.Exec(DBHelper.cytconnstr, "insert into DzDaBan(banid,BanNo,flag,CDate) values(@p0,@p1,10,getdate())", main, "DZ" + main);
                Db.Exec(DBHelper.cytconnstr, "update YinOrder set DabanID=@p1 where cytmallid=@p0", mallId, main);
                Db.Exec(DBHelper.cytconnstr, "insert into YinOrder(cytmallid,uid,qid,flag,kuans,DabanID,createdate) values(@p0,501,1,10,1,@p1,getdate())", next, own);
                Db.Exec(DBHelper.cytconnstr, "insert into Yinorder_Sorder(banid,createdate,flag) values(@p0,getdate(),0)", own);
                object sub = Db.Scalar(DBHelper.cytconnstr, "select max(id) from Yinorder_Sorder where banid=@p0", own);
                // The scanned text "mallId-subId" names the sub order as well as the mall order.
                Scan(form, mallId + "-" + sub, mallId + "-" + sub);
                // Resets the static YinorderSorder.Id so its value does not carry into the other
                // tests in the same process.
                YinorderSorder.Id = 0;

                Assert.Equal(1, Booked(mallId));
                Assert.Equal(new[] { "大版号：DZ" + own, "大版号：" }, new[] { Get<Label>("bgdaban1").Text, Get<Label>("bgdaban2").Text });
            });
        }
    }
}
