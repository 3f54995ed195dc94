/*
 * Drives the main warehouse window sMain end to end against three databases. Static helpers seed
 * mall orders and their production orders (mall id plus 900000), stored shipments with one box row
 * per box, and finishing steps. The static constructor seeds the shared member, salesman and
 * delivery area rows once for the class. Each test seeds its rows, then inside Run opens the
 * window through the login helper, sets controls found by name and calls the window's own event
 * handlers by name. It then asserts on controls, on Messages and on database rows. Seeds use
 * delete-then-insert on fixed 97xxx ids, so rerunning a test replaces its rows instead of failing
 * on duplicates.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CCWin.SkinControl;
using LogisticsSystemBll.Helper;
using Microsoft.Reporting.WinForms;
using TALTANO.YJ.LogisticsSystem.SysWarehouse;
using Xunit;
using static LogisticsSystem.Tests.FormDriver;

namespace LogisticsSystem.Tests
{
    /// <summary>
    /// 主窗口 sMain 的各项作业：由登录窗口打开，调用窗口自己的事件处理方法。
    /// 测试数据：平台 97，商城订单 97001…，物流单 97301…
    /// </summary>
    public class sMainTests
    {
        /// <summary>
        /// Cyt writes the YinOrder and Afterprocess side, Yj the LogisticsOrder side and Mall the
        /// Himall side; Value reads one value and uses the Yj connection when no connection is
        /// passed.
        /// </summary>
        static void Cyt(string sql) => Db.Exec(DBHelper.cytconnstr, sql);
        static void Yj(string sql) => Db.Exec(DBHelper.yjconnstr, sql);
        static void Mall(string sql) => Db.Exec(DBHelper.kiyconnstr, sql);
        static object Value(string sql, string conn = null) => Db.Scalar(conn ?? DBHelper.yjconnstr, sql);

        /// <summary>商城订单（含生产单 id+900000）；status 2 为可入仓</summary>
        static void MallOrder(long id, string qitem, int status = 2, int userId = 97, string hexuan = "null")
        {
            // Deleting first keeps the insert from failing on a duplicate Id. hexuan is formatted
            // without quotes, so the default "null" stores SQL NULL and a caller's "7" stores the
            // number 7.
            Mall("delete from Himall_Orders where Id=" + id);
            Mall(string.Format("insert into Himall_Orders(Id,UserId,ShopId,ReceName,Company,UserTel,Address,QitemTitle,PrintFileName,CountAndItem,StartDate,Price,OrderStatus,hexuanOid)"
                + " values({0},{1},97,'王五','王五公司','13700000097','广东省 测试97市 南海区 9号','{2}','{0}.pdf','1款',getdate(),10,{3},{4})", id, userId, qitem, status, hexuan));
            // The linked production row takes id+900000, e.g. mall order 97002 gives 997002, which
            // is the orderid the finishing rows and later asserts use.
            Cyt("delete from YinOrder where id=" + (id + 900000));
            Cyt(string.Format("insert into YinOrder(id,cytmallid,uid,qid,flag,createdate) values({0},{1},97,1,16,getdate())", id + 900000, id));
        }

        /// <summary>已入仓的物流单（平台 97），每箱一条</summary>
        static void Shipment(long id, long mallId, string qitem = "单张", int platform = 97, int express = 0, int boxes = 1)
        {
            // Deleting by CytMallId as well removes a shipment an earlier intake run made for the
            // same mall order, so the mall order ends with only this shipment.
            Yj("delete from LogisticsOrder where Id=" + id + " or CytMallId=" + mallId);
            Yj("delete from LogisticsOrder_List where LogisticsNO_PKey=" + id);
            Yj(string.Format("insert into LogisticsOrder(Id,CytMallId,ThirdPlatformOrderNo,ThirdPlatformId,Status,UserId,ReceiveName,ReceiveTelePhone,ReceiveAddress,Goods_Qty,Qitems,IsExpressSingle,CreateDate)"
                + " values({0},{1},'{2}',{3},3,97,'王五','13700000097','广东省 测试97市 南海区 9号',{4},'{5}',{6},getdate())", id, mallId, mallId + 900000, platform, boxes, qitem, express));
            // Box numbers are the shipment id plus a three-digit suffix: shipment 97306 with boxes
            // 2 gets 97306-001 and 97306-002, and Goods_Qty is set to the same boxes count.
            for (int i = 1; i <= boxes; i++)
                Yj(string.Format("insert into LogisticsOrder_List(LogisticsNo,LogisticsNO_PKey,Status,CreateDate) values('{0}-{1:000}',{0},3,getdate())", id, i));
        }

        /// <summary>生产单 id+900000 的两道后工（压痕、粘盒），做完第 1 道；AfterprocessSeq 无工序名</summary>
        static void Finishing(long id, int printcount)
        {
            // Two steps are listed with step 1 done: processflag 1 of allprocessflag 2, and
            // nowprocess is the first step. printcount is passed through; the finishing test
            // passes 0 for 97011 and 1 for the others.
            Cyt("delete from Afterprocess where orderid=" + (id + 900000));
            Cyt(string.Format("insert into Afterprocess(orderid,processlist,allprocessflag,processflag,nowprocess,isrequire,printcount,Qitems,makedate) values({0},'1.压痕,2.粘盒',2,1,'压痕',1,{1},'彩色不干胶',getdate())", id + 900000, printcount));
        }

        /// <summary>
        /// Runs once before the class's first test. It seeds the login users, mall member 97, admin
        /// 9797 and a delivery area for the test city pointing at that admin. The manual batch test
        /// expects that admin's RealName as DistributorName.
        /// </summary>
        static sMainTests()
        {
            sLoginTests.Users();
            Mall("delete from Himall_Members where Id=97");
            Mall("insert into Himall_Members(Id,companyName,Address) values(97,'王五公司','佛山')");
            Yj("delete from Admin where Id=9797");
            Yj("insert into Admin(Id,RealName,Mobile,RoleId) values(9797,'业务员97','13600000097',3)");
            Yj("delete from DeliveryArea where AreaName='测试97市'");
            Yj("insert into DeliveryArea(AreaName,WayID,AddressCode,AdminID,WID) values('测试97市',97,'9700',9797,2)");
        }

        /// <summary>
        /// Clears the static clock-in user and current order id before logging in, so no test
        /// inherits a clocked-in card from another. It returns the last sMain in
        /// Application.OpenForms.
        /// </summary>
        static sMain Open(string account = "smain01")
        {
            ShuakaUser.MyName = "";
            ShuakaUser.Id = 0;
            YinorderSorder.Id = 0;
            sLoginTests.LogIn(account, "pw7");
            return Application.OpenForms.OfType<sMain>().Last();
        }

        static T C<T>(sMain main, string name) { return Get<T>(main, name); }

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string, so a column with empty cells
        /// still yields one entry per row.
        /// </summary>
        static string[] Column(DataGridView dg, string column)
        {
            return dg.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        /// <summary>在单号框输入单号并点查询</summary>
        static void Lookup(sMain main, string no)
        {
            C<SkinWaterTextBox>(main, "txt_selectValue").Text = no;
            // The handler is called with a null sender, as for every handler this class calls.
            Call(main, "benSeach__Click", null, EventArgs.Empty);
        }

        [Fact]
        public void LoadFillsThePlatformsTheOrderGridAndTheWaybillGrid()
        {
            // An express shipment ensures the order grid has at least row 97301 and the waybill
            // count is above zero.
            Shipment(97301, 97005, express: 1);
            Run(() =>
            {
                sMain main = Open();
                Assert.Equal("测试平台", C<SkinComboBox>(main, "com_supper").Text);
                Assert.Contains("97301", Column(C<SkinDataGridView>(main, "leftDg"), "Id"));
                Assert.NotEmpty(Column(C<SkinDataGridView>(main, "rightDg"), "colorderNo"));
                Assert.True(int.Parse(C<ToolStripLabel>(main, "lab_sumCountMain").Text) > 0);
                // 未绑定平台的入仓员也能打开主窗口
                Cyt("delete from UserInfo where Id=9703");
                Db.Exec(DBHelper.cytconnstr, "insert into UserInfo(Id,UserName,Password,RealName,RoleId,intShop,SupplierCode) values(9703,'smain03',@p0,'入仓员丙',11,97,'S97')", SecureHelper.MD5("pw7"));
                main = Open("smain03");
                Assert.Empty(Messages);
                Assert.Empty(C<SkinComboBox>(main, "com_supper").Items);
                Assert.True(int.Parse(C<ToolStripLabel>(main, "lab_sumCountMain").Text) > 0);
            });
        }

        [Fact]
        public void SearchesTheOrderGrid()
        {
            Shipment(97302, 97006);
            Run(() =>
            {
                sMain main = Open();
                // The keyword narrows the left grid to one shipment. The search for 97999 matches
                // nothing, and the double click that follows must leave the grid enabled.
                C<ToolStripTextBox>(main, "tolTxtValue").Text = "97302";
                Call(main, "btn_leftSelect_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "97302" }, Column(C<SkinDataGridView>(main, "leftDg"), "Id"));
                C<ToolStripTextBox>(main, "tolTxtValue").Text = "97999";
                Call(main, "btn_leftSelect_Click", null, EventArgs.Empty);
                Call(main, "leftDg_DoubleClick", null, EventArgs.Empty);
                Assert.True(C<SkinDataGridView>(main, "leftDg").Enabled);
            });
        }

        [Fact]
        public void WaybillQueryFiltersAndPages()
        {
            // Sixty mall orders under user 97900 give a known total: at 50 rows a page that is 2
            // pages, with 50 rows on page 1 and 10 on page 2. Only 97101 also gets a shipment, so
            // the in-warehouse filter leaves just that order.
            for (long id = 97101; id <= 97160; id++)
                MallOrder(id, "单张", userId: 97900);
            Shipment(97303, 97101);
            Run(() =>
            {
                sMain main = Open();
                C<SkinWaterTextBox>(main, "txt_newUserId").Text = "97900";
                // Enter is passed as '\r' to the KeyPress handler, which runs the query; no button
                // is clicked.
                Call(main, "txt_newUserId_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.Equal(new[] { "60", "2", "50" }, new[] { C<ToolStripLabel>(main, "lab_sumCountMain").Text, C<ToolStripLabel>(main, "lab_sumPageMain").Text,
                    C<SkinDataGridView>(main, "rightDg").Rows.Count.ToString() });
                Call(main, "page_Dn_Click", null, EventArgs.Empty);
                Assert.Equal("2", C<ToolStripLabel>(main, "lab_pageMain").Text);
                Assert.Equal(10, C<SkinDataGridView>(main, "rightDg").Rows.Count);
                // No handler is called after this assignment, so the grid must re-query on the
                // selection change itself.
                C<SkinComboBox>(main, "cmb_isInWar").SelectedIndex = 1;//已入仓
                Assert.Equal(new[] { "97101" }, Column(C<SkinDataGridView>(main, "rightDg"), "colorderNo"));
            });
        }

        [Fact]
        public void LookupRefusesOrdersItCannotTakeIn()
        {
            // Status 1 is below the status 2 that MallOrder documents as ready for intake, which
            // gives the first refusal message.
            MallOrder(97003, "单张", status: 1);
            Run(() =>
            {
                sMain main = Open();
                Lookup(main, "97003");
                Lookup(main, "97999");
                // 物流单号可含字母
                C<SkinComboBox>(main, "cmb_OrderNoType").SelectedIndex = 2;
                Lookup(main, "SF97A");
                Lookup(main, "O-97A");
                C<SkinWaterTextBox>(main, "txt_selectValue").Text = "O-97A";
                Call(main, "txt_selectValue_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.Equal(new[] { "订单未到此工序，无法入仓！", "未查询到订单信息：97999", "未查询到订单信息：" }, Messages.Take(3));
                Assert.Equal(5, Messages.Count);
                // After the refusals the window stays ready for the next lookup: picture hidden,
                // search button enabled, quantity empty.
                Assert.False(C<SkinPictureBox>(main, "pic").Visible);
                Assert.True(C<SkinButton>(main, "benSeach_").Enabled);
                Assert.Equal("", C<SkinWaterTextBox>(main, "txtGoodsQty").Text);
            });
        }

        [Fact]
        public void LookupStopsAtUnfinishedFinishingSteps()
        {
            // Order 97002 has step 1 of 2 done and printcount 0. Its lookup must write an unusual
            // remark naming step 2, raise printcount to 1, add a label time row and leave the
            // quantity empty.
            MallOrder(97002, "彩色不干胶");
            Cyt("delete from Afterprocess where orderid=997002");
            Cyt("insert into Afterprocess(orderid,processlist,allprocessflag,processflag,nowprocess,isrequire,printcount,Qitems,makedate) values(997002,'1.压痕,2.粘盒',2,1,'压痕',1,0,'彩色不干胶',getdate())");
            Run(() =>
            {
                sMain main = Open();
                Lookup(main, "97002");
                Assert.Equal("入仓软件自动识别添加:总工序【1.压痕,2.粘盒】;未完成下一步工序【2.粘盒】暂不能入仓！", Value("select UnusualRemark from YinOrder where id=997002", DBHelper.cytconnstr));
                Assert.Equal(1, Convert.ToInt32(Value("select printcount from Afterprocess where orderid=997002", DBHelper.cytconnstr)));
                Assert.Equal("贴特殊后工标签", Value("select t.ProcessName from AfterprocessTime t inner join Afterprocess a on a.id=t.AfterprocessId where a.orderid=997002", DBHelper.cytconnstr));
                Assert.Equal("", C<SkinWaterTextBox>(main, "txtGoodsQty").Text);
            });
            // 工序无名称时也一步完成：已领取未完成的（97011）、打过标签一小时以上的（97012 在查询时、97013 在保存时）
            Func<Form, bool> answer(string button) => f =>
            {
                // Each answer(...) handler acts only on the confirm-all-steps dialog. It clicks
                // the button whose text it was given and returns true; for any other form it
                // returns false.
                if (f.Text != "确认是否一键领取及完成所有工序提示") return false;
                f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                return true;
            };
            // Finishing adds no AfterprocessSeq rows, so none of these steps has a name. Each
            // LogInfo row dated two hours back is older than one hour; 97011 gets printcount 0 and
            // the other two get 1.
            foreach (long id in new long[] { 97011, 97012, 97013 })
            {
                MallOrder(id, "彩色不干胶");
                Yj("delete from LogisticsOrder where CytMallId=" + id);
                Finishing(id, id == 97011 ? 0 : 1);
                Yj(string.Format("insert into LogInfo(Date,description) values('{0:yyyy-MM-dd HH:mm:ss.fff}','生产订单号：{1} 总工序')", DateTime.Now.AddHours(-2), id + 900000));
            }
            // Only 97011 gets a receive_haogong row. Its lookup must fill quantity 1 while no
            // OnForm answer is set.
            Cyt("insert into receive_haogong(OrderId,AfterprocessId,CreateDate) select orderid,id,getdate() from Afterprocess where orderid=997011");
            // 97013's file name is changed. The test answers No at its lookup and Yes at its save,
            // after which its processflag reaches 2 and a shipment exists.
            Mall("update Himall_Orders set PrintFileName='97013不用粘盒.pdf' where Id=97013");
            Run(() =>
            {
                sMain main = Open();
                Lookup(main, "97011");
                Assert.Equal("1", C<SkinWaterTextBox>(main, "txtGoodsQty").Text);
                OnForm = answer("是");
                Lookup(main, "97012");
                Assert.Empty(Messages);
                OnForm = answer("否");
                Lookup(main, "97013");
                OnForm = answer("是");
                Call(main, "skinButton2_Click", null, EventArgs.Empty);
                Assert.Empty(Messages);
            });
            // 97012 was answered Yes at lookup, and 97011 was already received; both must end with
            // isallok 1.
            Assert.Equal(new[] { 1, 1 }, new[] { 997011, 997012 }.Select(id => Convert.ToInt32(Value("select isallok from receive_haogong where OrderId=" + id, DBHelper.cytconnstr))));
            Assert.Equal(2, Convert.ToInt32(Value("select processflag from Afterprocess where orderid=997013", DBHelper.cytconnstr)));
            Assert.NotNull(Value("select Id from LogisticsOrder where CytMallId=97013"));
        }

        [Fact]
        public void IntakeSavesTheOrderAndPrintsItsLabel()
        {
            MallOrder(97004, "单张");
            Mall("update Himall_Orders set ShopId=0 where Id=97004");//无店铺时记在所选平台
            Yj("delete from LogisticsOrder where CytMallId=97004");
            // The current length of the report output file is noted, so Db.Since reads only what
            // this test printed.
            long printed = Db.Length(LocalReport.OutputFile);
            Run(() =>
            {
                sMain main = Open();
                Lookup(main, "97004");
                Assert.Equal("广东省 测试97市 南海区 9号", C<SkinTextBox>(main, "txtReceAddress").Text);
                // 99999999999 is larger than an int can hold, and saving with it must yield only
                // the box-count message.
                C<SkinWaterTextBox>(main, "txtGoodsQty").Text = "99999999999";
                Call(main, "skinButton2_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "请输入箱数!" }, Messages);
                C<SkinWaterTextBox>(main, "txtGoodsQty").Text = "2";
                Call(main, "skinButton2_Click", null, EventArgs.Empty);
                // Single means the valid save adds no message beyond the first one.
                Assert.Single(Messages);
            });
            // The shipment is found by its two boxes. ThirdPlatformId 97 comes from the selected
            // platform because ShopId is 0, two box rows exist and the printed report contains the
            // mall id.
            object id = Value("select Id from LogisticsOrder where CytMallId=97004 and Goods_Qty=2");
            Assert.NotNull(id);
            Assert.Equal(97, Convert.ToInt32(Value("select ThirdPlatformId from LogisticsOrder where Id=" + id)));
            Assert.Equal(2, Convert.ToInt32(Value("select count(1) from LogisticsOrder_List where LogisticsNO_PKey=" + id)));
            Assert.Contains("97004", Db.Since(LocalReport.OutputFile, printed));
        }

        [Fact]
        public void AnOrderAlreadyInTheWarehouseGetsItsQuantityAdded()
        {
            // Two orders are already stored with one box each: 97001 on platform 4 as business
            // cards, 97007 on platform 97 as stickers.
            MallOrder(97001, "彩色名片");
            Shipment(97304, 97001, "彩色名片", platform: 4);
            MallOrder(97007, "彩色不干胶");
            Shipment(97305, 97007, "彩色不干胶");
            Run(() =>
            {
                sMain main = Open();
                Lookup(main, "97001");
                // This handler is set only before the second lookup and clicks OK on any sAddOrder
                // form. Both shipments end with Goods_Qty 2, and 97305 has a second box row.
                OnForm = f => { if (!(f is sAddOrder)) return false; Call(f, "btn_ok_Click", null, EventArgs.Empty); return true; };
                Lookup(main, "97007");
                Assert.Empty(Messages);
            });
            Assert.Equal(new[] { 2, 2 }, new[] { 97304, 97305 }.Select(id => Convert.ToInt32(Value("select Goods_Qty from LogisticsOrder where Id=" + id))));
            Assert.Equal(2, Convert.ToInt32(Value("select count(1) from LogisticsOrder_List where LogisticsNO_PKey=97305")));
        }

        [Fact]
        public void ScannerIntakeRunsBetweenStartAndStop()
        {
            Shipment(97306, 97008);
            Yj("delete from WarhoursRecord where OrderId=97306");
            Run(() =>
            {
                sMain main = Open();
                Call(main, "btn_scannStart_Click", null, EventArgs.Empty);
                // With scanning started, a box scan writes one record and shows the scan count.
                // After Stop the same scan must not add a row, so WarhoursRecord holds one row for
                // 97306.
                WindowTest.Scan(main, null, "97306-001");
                Assert.Equal("97306-001 入仓 扫描次数1", C<SkinLabel>(main, "skinLabel5").Text);
                Call(main, "btn_scannStop_Click", null, EventArgs.Empty);
                WindowTest.Scan(main, null, "97306-001");
                Assert.True(C<SkinButton>(main, "btn_scannStart").Enabled);
                Assert.Equal("", C<SkinLabel>(main, "skinLabel5").Text);
            });
            Assert.Equal(1, Convert.ToInt32(Value("select count(1) from WarhoursRecord where OrderId=97306")));
        }

        [Fact]
        public void ScanRecordListPagesAndFiltersByDate()
        {
            Shipment(97307, 97009);
            Yj("delete from WarhoursRecord where OrderId=97307");
            // Sixty records by user 9702 are read by smain02. The keyword gives 60 rows and 2
            // pages, and the next page holds 10. A start date of tomorrow gives the no-record
            // message and a count of 0.
            for (int i = 1; i <= 60; i++)
                Yj(string.Format("insert into WarhoursRecord(OrderId,DetailId,UserId,WarhourType,CreateDate) values(97307,'97307-{0:000}',9702,1,getdate())", i));
            Run(() =>
            {
                sMain main = Open("smain02");
                C<ToolStripTextBox>(main, "keyWord").Text = "97307-";
                Call(main, "btn_scannSearch_Click_1", null, EventArgs.Empty);
                Assert.Equal(new[] { "60", "2" }, new[] { C<ToolStripLabel>(main, "lab_sumCount").Text, C<ToolStripLabel>(main, "lab_sumPage").Text });
                Call(main, "lab_next_Click_1", null, EventArgs.Empty);
                Assert.Equal(10, C<SkinDataGridView>(main, "SacnnListDg").Rows.Count);
                C<ToolStripTextBox>(main, "keyWord").Text = "";
                C<ToolStripTextBox>(main, "txt_startDate").Text = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                Call(main, "btn_scannSearch_Click_1", null, EventArgs.Empty);
                Assert.Equal(new[] { "无记录" }, Messages);
                Assert.Equal("0", C<ToolStripLabel>(main, "lab_sumCount").Text);
            });
        }

        [Fact]
        public void SelfPickupCompletesTheDelivery()
        {
            Shipment(97302, 97006);
            Run(() =>
            {
                sMain main = Open();
                // The same box is taken twice. Only one message may result, so the repeat adds
                // none, and the shipment's Status ends at 50.
                C<TextBox>(main, "txt_ziTi_No").Text = "97302-001";
                Call(main, "btn_ziTi_Click", null, EventArgs.Empty);
                C<TextBox>(main, "txt_ziTi_No").Text = "97302-001";
                Call(main, "btn_ziTi_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "自提成功，订单已更新!" }, Messages);
                Assert.Equal("97302-001 已配送完成", C<Label>(main, "lab_ziTiTip").Text);
            });
            Assert.Equal(50, Convert.ToInt32(Value("select Status from LogisticsOrder where Id=97302")));
        }

        [Fact]
        public void ExpressOrderTurnsIntoOwnDelivery()
        {
            Shipment(97301, 97005, express: 1);
            // The must-pay column is CollectionMoney minus PayCollectionMoney: 30 - 10 = 20. After
            // the change the order drops out of the grid and IsExpressSingle is false.
            Yj("update LogisticsOrder set CollectionMoney=30,PayCollectionMoney=10 where Id=97301");
            Run(() =>
            {
                sMain main = Open();
                C<SkinTextBox>(main, "txtOrderId").Text = "97301";
                Call(main, "btnSearch_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "97301" }, Column(C<SkinDataGridView>(main, "dgRecords"), "OrderId"));
                Assert.Equal(20m, decimal.Parse(Column(C<SkinDataGridView>(main, "dgRecords"), "intMustPay").Single()));
                Call(main, "btnChange_Click", null, EventArgs.Empty);
                Assert.Equal("转换成功!", Messages.Last());
                Assert.Empty(Column(C<SkinDataGridView>(main, "dgRecords"), "OrderId"));
            });
            Assert.False(Convert.ToBoolean(Value("select IsExpressSingle from LogisticsOrder where Id=97301")));
        }

        [Fact]
        public void ManualBatchBooksThePendingFactoryOrders()
        {
            // hexuan 7 marks the order as pending for the batch. The highest LogisticsOrder Id is
            // noted first, so rows the batch creates can be told apart.
            MallOrder(97010, "单张", hexuan: "7");
            Yj("delete from LogisticsOrder where CytMallId=97010");
            long last = Convert.ToInt64(Value("select isnull(max(Id),0) from LogisticsOrder"));
            Run(() =>
            {
                sMain main = Open();
                Call(main, "skinButton3_Click", null, EventArgs.Empty);
            });
            // Status 5 and the salesman name come from the delivery area seeded for the test city.
            Assert.Equal("业务员97", Value("select DistributorName from LogisticsOrder where CytMallId=97010 and Status=5"));
            // 同批入仓的其他测试的订单恢复原样
            Yj("delete from LogisticsOrder where Id>" + last + " and CytMallId!=97010");
        }

        [Fact]
        public void StaffCardClocksInAndOut()
        {
            // The card is stored as 97801 but typed as 097801 in the Clock form. The leading zero
            // still matches, and ShuakaUser.IDNo holds the stored 97801.
            Cyt("delete from Management where idno='97801'");
            Cyt("insert into Management(IDIMEI,myname,idno,Enabled) values('','卡员甲','97801',1)");
            Run(() =>
            {
                sMain main = Open();
                OnForm = f =>
                {
                    if (!(f is Clock)) return false;
                    Get<TextBox>(f, "tbno").Text = "097801";
                    Call(f, "tbno_PreviewKeyDown", null, new PreviewKeyDownEventArgs(Keys.Enter));
                    return true;
                };
                Call(main, "toolStripButton2_Click", null, EventArgs.Empty);
                Assert.Equal("当前用户：卡员甲", C<Label>(main, "lab_sMainTitle").Text);
                Assert.Equal("97801", ShuakaUser.IDNo);
                Call(main, "toolStripButton3_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "成功退出打卡！" }, Messages);
                // 0L is compared because ShuakaUser.Id is a long; clocking out empties the name
                // and zeroes the id.
                Assert.Equal(new object[] { "", 0L }, new object[] { ShuakaUser.MyName, ShuakaUser.Id });
            });
        }

        [Fact]
        public void PrintModeSwitchIsKept()
        {
            Run(() =>
            {
                sMain main = Open();
                // Only SelectedIndex is set, so the combo's change handler must write isnewprint
                // to the app settings. Index 1 stores "1" with IsNewP false, and index 0 stores
                // "0" with IsNewP true.
                C<SkinComboBox>(main, "skinComboBox1").SelectedIndex = 1;
                Assert.Equal("1", ConfigurationManager.AppSettings["isnewprint"]);
                Assert.False(global::SysWarehouse.Model.IsNewPrint.IsNewP);
                C<SkinComboBox>(main, "skinComboBox1").SelectedIndex = 0;
                Assert.Equal("0", ConfigurationManager.AppSettings["isnewprint"]);
                Assert.True(global::SysWarehouse.Model.IsNewPrint.IsNewP);
            });
        }

        [Fact]
        public void OpensEachSubWindowAndTheOrderDetail()
        {
            Run(() =>
            {
                sMain main = Open();
                // A clocked-in name is set before the handlers run.
                ShuakaUser.MyName = "卡员甲";
                var opened = new System.Collections.Generic.List<string>();
                foreach (string handler in new[] { "but_ydh_Click", "toolDaiBanOrders_Click", "toolStripButton4_Click", "btn_orderGroup_Click", "btn_print_Click", "leftDg_DoubleClick" })
                {
                    // The handler closes every form except main and records a form's type only
                    // when it is no longer visible after Close, returning true just then. The list
                    // must hold one type per handler, in call order.
                    OnForm = f => { if (f == main) return false; f.Close(); if (f.Visible) return false; opened.Add(f.GetType().Name); return true; };
                    Call(main, handler, null, EventArgs.Empty);
                }
                // The BGJOrder window is opened outside the loop and must stay visible next to
                // main.
                Call(main, "toolStripbgj_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "sYdhOrder", "sDaBanOrderLists", "sTSOrderLists", "sLogisticsOrderGroup", "sOrderPrint", "sOrderDeatilHimall" }, opened);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is BGJOrder && f.Visible);
                Assert.True(main.Visible);
            });
        }
    }
}
