using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using LogisticsSystemBll.Helper;
using Newtonsoft.Json;
using pub;
using SysWarehouse.Model;
using SysWarehouse.Socket.Common;
using Xunit;

namespace LogisticsSystem.Tests
{
    // 测试用的行：参数化插入与取值
    static class Db
    {
        /// <summary>
        /// Seeded from the low 20 bits of the tick count so separate runs start at different ids.
        /// `Interlocked` keeps ids unique across tests running in parallel.
        /// </summary>
        static int seq = Environment.TickCount & 0xFFFFF;
        /// <summary>
        /// Ids start above 700000000 and stay below `int.MaxValue`, so callers can cast them to
        /// int.
        /// </summary>
        public static long NewId() => 700000000 + Interlocked.Increment(ref seq);

        // 替身写下的记录文件：某一位置之后新写的内容
        public static long Length(string file) => File.Exists(file) ? new FileInfo(file).Length : 0;

        /// <summary>
        /// `at` is a byte offset from `Length`, so decoding starts after the bytes already present.
        /// A missing file counts as length 0, so all of it is read.
        /// </summary>
        public static string Since(string file, long at)
        {
            byte[] all = File.ReadAllBytes(file);
            return Encoding.UTF8.GetString(all, (int)at, all.Length - (int)at);
        }

        public static void Exec(string conn, string sql, params object[] values)
        {
            // Values become @p0, @p1 and so on, in argument order. A null value is sent as
            // `DBNull`.
            DBHelper.ExcuteNonQuery(sql, conn, values.Select((v, i) => new SqlParameter("@p" + i, v ?? DBNull.Value)).ToArray());
        }

        public static object Scalar(string conn, string sql, params object[] values)
        {
            DataTable dt = DBHelper.GetDataTable(sql, conn, values.Select((v, i) => new SqlParameter("@p" + i, v ?? DBNull.Value)).ToArray());
            // Returns the first column of the first row, or null when the query returns no row.
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }

        public static Map Map(params object[] kv)
        {
            Map m = new Map();
            // Reads the arguments as alternating key and value, e.g. `Map("uid", 5, "Type", 0)`.
            for (int i = 0; i < kv.Length; i += 2) m.put((string)kv[i], kv[i + 1]);
            return m;
        }

        // 商城订单（待发货）及其生产单，返回生产单号
        public static long MallOrder(long mallId, int userId, int orderStatus = 2, string merge = null)
        {
            // Mall order on shop 2 with status `orderStatus` (2 by default), price 100 and
            // discount 5. The tests read these back, such as 100 − 5 = 95. `merge` fills
            // `MergeOrderIds`, and null leaves it empty.
            Exec(DBHelper.kiyconnstr, @"insert into Himall_Orders(Id,UserId,ShopId,OrderStatus,StartDate,ReceName,UserTel,Address,Company,Price,Newprice,
                OnlinePaymentDiscounts,QitemTitle,QitemCode,cailiao,Shuliang,MergeOrderIds,DeliveryMemo) values(@p0,@p1,2,@p2,@p3,'张三','13800000000','广东省 广州市 天河区 体育西路1号',
                '某公司',100,0,5,'名片','27','铜版纸',500,@p4,'加急')", mallId, userId, orderStatus, DateTime.Now, merge);
            // The production row starts at flag 10 with `kuans` 3, and its id is looked up by mall
            // number.
            Exec(DBHelper.cytconnstr, "insert into YinOrder(cytmallid,uid,flag,kuans,createdate) values(@p0,@p1,10,3,getdate())", mallId, userId);
            return Convert.ToInt64(Scalar(DBHelper.cytconnstr, "select id from YinOrder where cytmallid=@p0", mallId));
        }

        // 已入仓的物流订单，返回物流单号
        public static int Saved(long mallId, int userId = 501, int qty = 2, bool express = false)
        {
            // Booked order on platform 2 with total 95, collection 30 of which 10 is paid, and
            // third-platform number "P"+mallId. Tests derive their expected totals from these
            // values.
            var o = new sLogisticsOrder { CytMallId = mallId.ToString(), UserId = userId, ThirdPlatformOrderNo = "P" + mallId, ReceiveName = "张三(某公司)",
                ReceiveAddress = "广东省 广州市 天河区 体育西路1号", ReceiveTelePhone = "13800000000", ThirdPlatformId = 2, Goods_Qty = qty, Status = 3,
                OrderSumPrice = 95, CollectionMoney = 30, PayCollectionMoney = 10, IsExpressSingle = express, StartDate = "2025-01-01 10:00:00.000", Qitems = "名片",
                PrintFileName = "文件.pdf", UserIdAndFahuotype = userId + " 快递" };
            int id = 0;
            // `SaveOrderBySql` returns the new record id through `ref`. A failed save stops the
            // calling test here.
            Assert.True(Util.Order.SaveOrderBySql(o, ref id, 1, "订单入仓:南海总仓", "甲-打卡扫码入仓", "甲"));
            return id;
        }
    }

    // Util 的服务：查单、入仓、追加、合并组、登录、地址匹配、订单包、记录分页
    public class UtilTests
    {
        [Fact]
        public void LookupByMallOrProductionNumberGivesMainDataOrErrMsg()
        {
            long mallId = Db.NewId(), paid = Db.NewId();
            long yid = Db.MallOrder(mallId, (int)mallId);
            Db.MallOrder(paid, 1, orderStatus: 3);

            // Type 0 looks up by mall number. The result's `ThirdPlatformOrderNo` is the
            // production id, `CanStored` is true for status 2, and price minus discount gives 95.
            sMainData d = JsonConvert.DeserializeObject<sMainData>(Util.Order.GetOrderByThirdPlatfrom(Db.Map("orderNO", mallId.ToString(), "roleId", 1, "Type", 0)).get("data"));
            Assert.Equal(new object[] { mallId.ToString(), yid.ToString(), true, "广东省 广州市 天河区 体育西路1号", "某公司", 2, 95m },
                new object[] { d.CytMallId, d.ThirdPlatformOrderNo, d.CanStored, d.Address, d.Company, d.shopId, d.Price - d.OnlinePaymentDiscounts });
            // Type "1" looks up by production id and leads back to the same mall order.
            Assert.Equal(mallId.ToString(), JsonConvert.DeserializeObject<sMainData>(Util.Order.GetOrderByThirdPlatfrom(Db.Map("orderNO", yid.ToString(), "Type", "1")).get("data")).CytMallId);
            // The order with status 3 is found but cannot be stored.
            Assert.False(JsonConvert.DeserializeObject<sMainData>(Util.Order.GetOrderByThirdPlatfrom(Db.Map("orderNO", paid.ToString(), "Type", 0)).get("data")).CanStored);

            // The pickup type is keyed by the mall order's user, which is `mallId` for the first
            // order. User 1 of the second order has no row, so it gives null.
            Db.Exec(DBHelper.kiyconnstr, "insert into Himall_Members(Id,FaHuoType) values(@p0,'来厂自取')", mallId);
            Assert.Equal(new[] { "来厂自取", null }, new[] { Util.Order.GetFaHuoType(mallId.ToString()), Util.Order.GetFaHuoType(paid.ToString()) });

            Map none = Util.Order.GetOrderByThirdPlatfrom(Db.Map("orderNO", "1", "Type", 0));
            // An unknown number gives no "data" key, only an `errMsg`.
            Assert.False(none.containKey("data"));
            Assert.Contains("未查询到订单", none.get("errMsg"));
        }

        [Fact]
        public void SavedOrderHandsBackItsIdAndIsFoundAsBookedWithItsBoxes()
        {
            long mallId = Db.NewId();
            Assert.False(Util.Order.ExistsBySql(mallId.ToString()));
            int id = Db.Saved(mallId);

            Assert.True(Util.Order.ExistsBySql(mallId.ToString()));
            sLogisticsOrder o = Util.Order.GetOrderInfo(Db.Map("LanrarelMallId", mallId.ToString(), "RoleId", 1)).Single();
            // The record id, two boxes, total 95, outstanding collection 30 − 10 = 20, platform 2
            // and product come back as saved. No distributor yields `DBNull`, not null.
            Assert.Equal(new object[] { (long)id, 2, 95m, 20m, 2, "名片" }, new object[] { o.Id, o.Goods_Qty, o.OrderSumPrice, o.CollectionMoney - o.PayCollectionMoney, o.ThirdPlatformId, o.Qitems });
            Assert.IsType<DBNull>(o.DistributorName);
            Assert.Equal(2, Util.Order.GetOrderList(Db.Map("LogisticsNO_PKey", (long)id)).Count);
            Assert.Equal(o.Id, Util.Order.GetOrder_ListPrint(id + "-002").Id);
            Assert.Single(Util.Order.GetOrderInfo(Db.Map("KeyWord", "P" + mallId, "ThirdPlatformId", "2")));
            Assert.Empty(Util.Order.GetOrderInfo(Db.Map("KeyWord", "P" + mallId, "ThirdPlatformId", "3")));
        }

        [Fact]
        public void AdditionAddsABoxToTheQuantityTheCallerSawAndSetsTheStatus()
        {
            int id = Db.Saved(Db.NewId());
            string msg = "";
            // One box is added to the quantity the caller passes (2), giving 3. The status is set
            // and a third box row is created.
            Assert.True(Util.Order.AdditionGoodsQtyByYC(1, id, (int)LogisticsStatus.DaiChuKu, 2, "手工入仓", ref msg));
            sLogisticsOrder o = Util.Order.GetOrderInfo(Db.Map("LogisticsNo_PKey", id)).Single();
            Assert.Equal(new[] { 3, (int)LogisticsStatus.DaiChuKu, 3 }, new[] { o.Goods_Qty, o.Status, Util.Order.GetOrderList(Db.Map("LogisticsNO_PKey", id)).Count });

            string err;
            // With record id 1, which has no order, the overload returns false and its message
            // contains "不存在".
            Assert.False(Util.Order.AdditionGoodsQtyByYC(6, 1, -5, 6, 1, "手工入仓", "", out err));
            Assert.Contains("不存在", err);
        }

        [Fact]
        public void MergeGroupIsFoundOnlyForMergedMallOrders()
        {
            long merged = Db.NewId(), single = Db.NewId();
            Db.MallOrder(merged, 1, merge: merged + "," + single);
            Db.MallOrder(single, 1);
            // The merged order yields one entry whose `ids` is the merge list. The address is
            // split across `RegionFullName` and `Address`.
            sTsHpOrder hp = Util.Order.GetOrderByHP(merged.ToString()).Single();
            Assert.Equal(new[] { merged + "," + single, "张三", "13800000000", "广东省 广州市 天河区 体育西路1号" }, new[] { hp.ids, hp.ShipTo, hp.CellPhone, hp.RegionFullName + hp.Address });
            // An order with no merge list yields no entry.
            Assert.Empty(Util.Order.GetOrderByHP(single.ToString()));
            // Takes a comma-separated list of mall numbers and returns one row for each order,
            // with its product code, material and quantity.
            DataTable mall = Util.PrintOrder.GetOrderMallInfo(merged + "," + single);
            Assert.Equal(new object[] { 2, "27", "铜版纸", 500 }, new object[] { mall.Rows.Count, mall.Rows[0]["QitemCode"], mall.Rows[0]["cailiao"], Convert.ToInt32(mall.Rows[0]["Shuliang"]) });
        }

        [Fact]
        public void LoginReadsTheUserAndSuppliersComeFromTheUsersBindings()
        {
            long uid = Db.NewId();
            Db.Exec(DBHelper.cytconnstr, "insert into UserInfo(Id,UserName,Password,RoleId,RealName,intShop) values(@p0,@p1,'E10ADC3949BA59ABBE56E057F20F883E',4,'甲',2)", uid, "u" + uid);
            Db.Exec(DBHelper.yjconnstr, "insert into ThirdPlatform(Id,Name) values(@p0,'平台甲')", uid);
            Db.Exec(DBHelper.yjconnstr, "insert into ThirdPlatform(Id,Name) values(@p0,'平台乙')", uid + 1);
            Db.Exec(DBHelper.yjconnstr, "insert into UserThirdPlatform(UserId,ThirdPlatformId) values(@p0,@p0)", uid);

            // The row's `Password` column holds a fixed hash, and the test logs in with the plain
            // text "123456". The returned user leaves `Password` null.
            sUserInfo u = Util.User.Login(Db.Map("strUserName", "u" + uid, "strPwd", "123456"));
            Assert.Equal(new object[] { null, 4, 2, "甲" }, new object[] { u.Password, u.RoleId, u.intShop, u.RealName });
            // An unknown user name throws rather than returning null.
            Assert.Throws<Exception>(() => Util.User.Login(Db.Map("strUserName", "nobody" + uid)));
            // With `UserId` the supplier comes from the `UserThirdPlatform` binding. With `Id` it
            // is that platform directly.
            Assert.Equal("平台甲", Util.User.GetSupplier(Db.Map("UserId", uid, "RoleId", 4)).Single().Name);
            Assert.Equal("平台乙", Util.User.GetSupplier(Db.Map("RoleId", 4, "Id", uid + 1)).Single().Name);
        }

        [Fact]
        public void AddressMatchTakesTheLongestAreaAndAdminsAreFoundByIdOrMobile()
        {
            long a = Db.NewId(), b = Db.NewId();
            string city = "测试市" + a, mobile = "139" + a;
            Db.Exec(DBHelper.yjconnstr, "insert into Admin(Id,RealName,Mobile,RoleId) values(@p0,'业务员甲',@p1,3)", a, "138" + a);
            Db.Exec(DBHelper.yjconnstr, "insert into Admin(Id,RealName,Mobile,RoleId) values(@p0,'业务员乙',@p1,3)", b, mobile);
            Db.Exec(DBHelper.yjconnstr, "insert into DeliveryArea(AreaName,AdminID) values(@p0,@p1)", city, a);
            Db.Exec(DBHelper.yjconnstr, "insert into DeliveryArea(AreaName,AdminID) values(@p0,@p1)", city + "天河区", b);

            // The address contains both area names. The longer "city+天河区" wins, giving admin b.
            sArea area = Util.Area.AddressMatchWarehouse("广东省 " + city + "天河区 体育西路1号", 1);
            Assert.Equal(new object[] { b, "业务员乙", mobile }, new object[] { Convert.ToInt64(area.AdminID), area.RealName, area.strMobile });
            // A 白云区 address matches only the shorter city area, giving admin a.
            Assert.Equal("业务员甲", Util.Delivery.AddressByDelivery(city + "白云区", "1").get("RealName"));
            Assert.Null(Util.Area.AddressMatchWarehouse("无此地址" + a, 1));
            Assert.False(Util.Delivery.AddressByDelivery("无此地址" + a, "1").containKey("RealName"));

            // `GetAdminInfo` looks up by mobile when the id is 0 and by id when the mobile is
            // null. An unknown mobile gives null.
            Assert.Equal(b.ToString(), Util.Admin.GetAdminInfo(0, mobile).get("Id"));
            Assert.Equal("业务员甲", Util.Admin.GetAdminInfo((int)a, null).get("RealName"));
            Assert.Null(Util.Admin.GetAdminInfo(0, "1" + mobile));
        }

        [Fact]
        public void MallOrderListPagesWithTotalAndTellsBookedFromNotBooked()
        {
            int user = (int)(Db.NewId() % 100000000);
            long[] ids = { Db.NewId(), Db.NewId(), Db.NewId() };
            foreach (long id in ids) Db.MallOrder(id, user);
            Db.Saved(ids[0]);

            int total = 0;
            // Three orders with 2 per page: page 2 holds 3 − 2 = 1 row, and `total` gets the full
            // count through `ref`.
            DataTable page = (DataTable)Util.Order.GetOrderListByHIMall(Db.Map("isInwar", 0, "userId", user.ToString()), ref total, 2, 2);
            Assert.Equal(new[] { 3, 1 }, new[] { total, page.Rows.Count });
            // `isInwar` 1 lists only the booked order, labelled "已入仓". `isInwar` 2 counts the two
            // not booked.
            DataTable booked = (DataTable)Util.Order.GetOrderListByHIMall(Db.Map("isInwar", 1, "userId", user.ToString()), ref total, 1, 10);
            Assert.Equal(new object[] { 1, ids[0].ToString(), "已入仓" }, new object[] { total, booked.Rows[0]["orderNo"].ToString(), booked.Rows[0]["OrderStatusStr"] });
            Util.Order.GetOrderListByHIMall(Db.Map("isInwar", 2, "userId", user.ToString()), ref total, 1, 10);
            Assert.Equal(2, total);
        }

        [Fact]
        public void OrderPackageIsCreatedReadBackListedAndMarkedPrinted()
        {
            int member = (int)(Db.NewId() % 100000000);
            int o1 = Db.Saved(Db.NewId(), member), o2 = Db.Saved(Db.NewId(), member), loose = Db.Saved(Db.NewId(), member);
            int gid = Util.Order.CreateOrderGroup(Db.Map("uid", member, "GradeName", "金牌", "Orders", o1 + "," + o2, "info", "印捷发货单 日期：" + Db.NewId(),
                "Company", "某公司", "Address", "广东省 广州市", "Attn", "张三", "Tel", "13800000000", "adminId", 7, "intGroupStatus", 5, "isPrint", 0));
            Assert.True(gid > 0);

            Map info = Util.PrintOrder.GetOrderGroupInfo(gid);
            DataTable head = valueControler.objectToDataTable(info.get("Head")), body = valueControler.objectToDataTable(info.get("Body"));
            // Two orders make two body rows. The amount due adds up to (30 − 10) × 2 = 40.
            Assert.Equal(new object[] { "某公司", 2, 40m }, new object[] { head.Rows[0]["Company"], body.Rows.Count, body.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["intMustPay"])) });
            Assert.True(head.Columns.Contains("qrCode") && head.Columns.Contains("dSumPrice"));
            Db.Exec(DBHelper.yjconnstr, "update LogisticsOrder set DistributorId=7 where Id=@p0", loose);
            // Listing by member and distributor 7 returns only `loose`, whose `DistributorId` was
            // just set to 7.
            Assert.Equal(new[] { (long)loose }, Util.Order.GetOrderInfoByUserId("", member.ToString(), 7, "", "", "", 0, 1, 0).Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["Id"])));

            int pages = 0;
            // The package starts unprinted. After `EditOrderGroupStatu` it appears only under
            // "已打印", here searched with admin filter -1.
            Assert.Equal(1, Util.Order.GetOrderGroupRecords(ref pages, 7, member.ToString(), "", "", -1, -1, "未打印", "", 1, 50, 0).Rows.Count);
            Util.PrintOrder.EditOrderGroupStatu(gid);
            Assert.Equal(0, Util.Order.GetOrderGroupRecords(ref pages, 7, member.ToString(), "", "", -1, -1, "未打印", "", 1, 50, 0).Rows.Count);
            Assert.Equal(1, Util.Order.GetOrderGroupRecords(ref pages, -1, member.ToString(), "", "", -1, -1, "已打印", "", 1, 50, 0).Rows.Count);
        }

        [Fact]
        public void PlateOrderListFiltersByPlateAndDateAndPagesWithTotal()
        {
            string ban = "DB" + Db.NewId();
            Db.Exec(DBHelper.cytconnstr, "insert into DaBan(BanNo,flag,mydate) values(@p0,3,getdate())", ban);
            // `DaBan` gets its id from the database, so it is read back by the unique `BanNo`.
            int banId = Convert.ToInt32(Db.Scalar(DBHelper.cytconnstr, "select max(id) from DaBan where BanNo=@p0", ban));
            long a = Db.NewId(), b = Db.NewId();
            long ya = Db.MallOrder(a, 1);
            Db.MallOrder(b, 1);
            Db.Exec(DBHelper.cytconnstr, "update YinOrder set DabanID=@p0 where cytmallid in (@p1,@p2)", banId, a, b);
            Db.Exec(DBHelper.cytconnstr, "insert into Afterprocess(orderid,processlist) values(@p0,'1.粘盒')", ya);

            sPage page = Util.PrintOrder.GetDaBanOdeerList(ban, "", "打印", "0", "1").Single();
            // With a page size of 1, `intCount` still counts both orders on the plate while the
            // page holds one row.
            Assert.Equal(new[] { 2, 1 }, new[] { page.intCount, page.dgData.Rows.Count });
            DataRow row = Util.PrintOrder.GetDaBanOdeerList(ban, DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm"), "", "1", "200")[0].dgData.Select("orderid=" + ya).Single();
            // `hjg` comes from the order's after-process list and `kuans` from its production row.
            Assert.Equal(new object[] { ban, "铜版纸", "1.粘盒", 3 }, new object[] { row["BanNo"], row["cailiao"], row["hjg"], Convert.ToInt32(row["kuans"]) });
            // A start time of tomorrow excludes today's plate and returns an empty list.
            Assert.Empty(Util.PrintOrder.GetDaBanOdeerList(ban, DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm"), "", "1", "200"));
        }

        [Fact]
        public void ScanIntoAWarehouseIsRecordedOnceAndListedWithTheTotal()
        {
            string warhour = "仓" + Db.NewId();
            Db.Exec(DBHelper.yjconnstr, "insert into Warhours(WarhoursName) values(@p0)", warhour);
            Assert.Single(Util.Warhours.GetWarhours(warhour));
            int id = Db.Saved(Db.NewId(), qty: 1);
            string no, today = DateTime.Now.ToString("yyyy-MM-dd");
            // Booking box id-001 returns its number through `out` and stores warehouse code 3 and
            // name on the order, with status `InStorage`.
            Util.Order.WarhoursOrder(id + "-001", 1, 11, 3, "广州仓", out no);
            sLogisticsOrder o = Util.Order.GetOrderInfo(Db.Map("LogisticsNo_PKey", id)).Single();
            Assert.Equal(new object[] { id + "-001", 3, "广州仓", (int)LogisticsStatus.InStorage }, new object[] { no, o.WarhoursCode, o.WareHouseName, o.Status });
            // Booking the same box again throws with "订单扫描过".
            Assert.Contains("订单扫描过", Assert.ThrowsAny<Exception>(() => Util.Order.WarhoursOrder(id + "-001", 1, 11, 3, "广州仓", out no)).Message);

            // A search by box number on platform 2 over today's full day finds the one record,
            // with `intCount` 1.
            sPage page = Util.Order.GetOrderThirdPlatform(Db.Map("keyWord", id + "-001", "thirdPlatformId", "2", "startDate", today + " 00:00:00", "stopDate", today + " 23:59:59",
                "rowIndex", "1", "pageRecord", "50"));
            Assert.Equal(new[] { 1, 1 }, new[] { page.intCount, page.dgData.Rows.Count });
        }
    }
}
