/*
 * Calls `LogisticsOrderBll` directly on rows built through `Db` and checks plate flags, intake
 * records, order notes and production flags. It also checks the older per-number lookups. `Plate`
 * inserts a plate dated today into either `DaBan` or `DzDaBan`. Each test then links orders to
 * plates by writing `DabanID` on `YinOrder` and compares what the BLL reads back. Ids come from
 * `Db.NewId`, so repeated runs do not collide.
 */
using System;
using System.Linq;
using LogisticsSystemBll;
using LogisticsSystemBll.Helper;
using Xunit;

namespace LogisticsSystem.Tests
{
    // LogisticsOrderBll：大版状态与入仓记录、生产单状态、款数备注、旧窗口取单
    public class LogisticsOrderBllTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own `bll`.
        /// </summary>
        readonly LogisticsOrderBll bll = new LogisticsOrderBll();

        // 今天的大版；DaBan 与 DzDaBan 的编号取同一个，看取的是哪一类
        static int Plate(string table, int flag, int id)
        {
            // The two plate tables use different column names for the id and the date, so the
            // column list is chosen by table name. `BanNo` is "B" followed by the id.
            Db.Exec(DBHelper.cytconnstr, "insert into " + table + (table == "DaBan" ? "(id,BanNo,flag,mydate)" : "(banid,BanNo,flag,CDate)") + " values(@p0,@p1,@p2,getdate())", id, "B" + id, flag);
            return id;
        }

        [Fact]
        public void PlateStageComesFromTheOrdersPlateOrFromTheSubOrdersPlate()
        {
            long onBan = Db.NewId(), onDz = Db.NewId(), loose = Db.NewId();
            Db.MallOrder(onBan, 1); Db.MallOrder(onDz, 1); Db.MallOrder(loose, 1);
            // `same` is used as the id of both a `DzDaBan` row (flag 3) and a `DaBan` row (flag
            // 9). That shows which table each lookup reads.
            int same = (int)Db.NewId();
            Db.Exec(DBHelper.cytconnstr, "update YinOrder set DabanID=@p0 where cytmallid=@p1", Plate("DaBan", 13, (int)Db.NewId()), onBan);
            Db.Exec(DBHelper.cytconnstr, "update YinOrder set DabanID=@p0 where cytmallid=@p1", Plate("DzDaBan", 3, same), onDz);
            // The flag-9 `DaBan` row that shares `same` is dated three days back. `getbanflag` for
            // the order on the `DzDaBan` plate must still return 0, not 9.
            Db.Exec(DBHelper.cytconnstr, "update DaBan set mydate=getdate()-3 where id=@p0", Plate("DaBan", 9, same));
            Db.Exec(DBHelper.cytconnstr, "insert into Yinorder_Sorder(banid,createdate) values(@p0,getdate())", Plate("DaBan", 11, (int)Db.NewId()));
            // Takes the newest `Yinorder_Sorder` id as the row inserted just above, whose plate
            // has flag 11.
            long sub = Convert.ToInt64(Db.Scalar(DBHelper.cytconnstr, "select max(id) from Yinorder_Sorder"));

            // Expected results in order: 13 from the order's own plate; 0 for the order on a
            // `DzDaBan` plate; 0 for an order with no plate; 11 when a sub-order id is passed,
            // even though that order's own plate has flag 13.
            Assert.Equal(new[] { 13, 0, 0, 11 }, new[] { bll.getbanflag(onBan.ToString(), 0), bll.getbanflag(onDz.ToString(), 0), bll.getbanflag(loose.ToString(), 0), bll.getbanflag(onBan.ToString(), sub) });
            // `getdiaopaibanflag` reads the `DzDaBan` plate, giving 3 for that order and 0 for the
            // order whose plate is in `DaBan`.
            Assert.Equal(new[] { 3, 0 }, new[] { bll.getdiaopaibanflag(onDz.ToString(), 0), bll.getdiaopaibanflag(onBan.ToString(), 0) });
        }

        [Fact]
        public void PlateIntakeIsRecordedForAnExistingOrderWithTheCardOrLoginName()
        {
            long mallId = Db.NewId();
            Db.MallOrder(mallId, 1);
            int ban = Plate("DaBan", 13, (int)Db.NewId());
            Db.Exec(DBHelper.cytconnstr, "update YinOrder set DabanID=@p0 where cytmallid=@p1", ban, mallId);

            // Both saves succeed for an existing order. Mall number "1" has no order, so the save
            // returns false.
            Assert.True(bll.Savedabaninfo(mallId.ToString(), 5, "卡甲", 0L));
            // The card name is empty here, so the login name passed after it is what lands in
            // `username`.
            Assert.True(bll.SaveDzdabaninfo(mallId.ToString(), 5, "", "登录乙", 0));
            Assert.False(bll.Savedabaninfo("1", 5, "卡甲", 0L));
            // The intake row carries the card name and the plate id taken from the order.
            Assert.Equal(new object[] { "卡甲", ban }, new object[] { Db.Scalar(DBHelper.cytconnstr, "select username from dabaninfo where cytmallid=@p0", mallId),
                Convert.ToInt32(Db.Scalar(DBHelper.cytconnstr, "select banid from dabaninfo where cytmallid=@p0", mallId)) });
            Assert.Equal("登录乙", Db.Scalar(DBHelper.cytconnstr, "select username from dzdabaninfo where cytmallid=@p0", mallId));
        }

        [Fact]
        public void OrderMessageHjgAndProductionFlagsOfTheOrder()
        {
            long mallId = Db.NewId(), plain = Db.NewId();
            long yid = Db.MallOrder(mallId, 1);
            Db.MallOrder(plain, 1);
            // `isrequire` 1 on this order's after-process row is what makes `getbanhjg` return 1
            // for it and 0 for the plain order.
            Db.Exec(DBHelper.cytconnstr, "insert into Afterprocess(orderid,processlist,isrequire) values(@p0,'1.粘盒',1)", yid);
            int kuans = 0; string memo = "";
            // `getordermsg` fills both values through `ref`. `kuans` 3 comes from the `YinOrder`
            // row and the note "加急" from the mall order's `DeliveryMemo`, both written by
            // `Db.MallOrder`.
            bll.getordermsg(mallId.ToString(), ref kuans, ref memo);
            Assert.Equal(new object[] { 3, "加急", 1, 0 }, new object[] { kuans, memo, bll.getbanhjg(mallId.ToString(), 0), bll.getbanhjg(plain.ToString(), 0) });

            Db.Exec(DBHelper.cytconnstr, "update YinOrder set flag=19 where id=@p0", yid);
            Assert.Equal(19, bll.getorderflag(yid.ToString()));
            // Starting from flag 19, `SetBenchangFlag` is expected to leave the order at flag 16.
            bll.SetBenchangFlag(yid.ToString());
            bll.UpdateRucangUser(yid.ToString(), "卡甲");
            Assert.Equal(new object[] { 16, "卡甲" }, new object[] { bll.getorderflag(yid.ToString()), Db.Scalar(DBHelper.cytconnstr, "select RucangUser from YinOrder where id=@p0", yid) });

            // Adds a sub-order with plate 0 and reads back its id to check that
            // `SaveYinordersorder` sets its flag to 1.
            Db.Exec(DBHelper.cytconnstr, "insert into Yinorder_Sorder(banid,createdate) values(0,getdate())");
            long sub = Convert.ToInt64(Db.Scalar(DBHelper.cytconnstr, "select max(id) from Yinorder_Sorder"));
            bll.SaveYinordersorder(sub);
            Assert.Equal(1, Convert.ToInt32(Db.Scalar(DBHelper.cytconnstr, "select flag from Yinorder_Sorder where id=@p0", sub)));
        }

        [Fact]
        public void OlderLookupByNumberStaysInThePlatformButARecordIdDoesNot()
        {
            long mallId = Db.NewId();
            int id = Db.Saved(mallId);
            // A lookup by the third-platform number "P"+mallId matches only under platform "2",
            // which is the platform `Db.Saved` records.
            Assert.Single(bll.GetOrderInfo("P" + mallId, "2", 1, "", ""));
            Assert.Empty(bll.GetOrderInfo("P" + mallId, "3", 1, "", ""));
            // A lookup by record id ignores the platform: "3" still finds the order. `LogisticsNo`
            // comes back as the id in text form.
            var o = bll.GetOrderInfo("", "3", 1, id.ToString(), "").Single();
            Assert.Equal(new object[] { 2, "张三(某公司)", id.ToString() }, new object[] { o.Goods_Qty, o.ReceiveName, o.LogisticsNo });
            // Box number id-001 leads back to its parent order. A number with no order gives null.
            Assert.Equal(o.Id, bll.GetOrder_ListPrint(id + "-001").Id);
            Assert.Null(bll.GetOrder_ListPrint("999999999-001"));

            // The log description carries mallId so the read-back finds this run's row in
            // `LogInfo` on the yj database.
            bll.SaveLoginfo("甲", "测试日志" + mallId);
            Assert.Equal("甲", Db.Scalar(DBHelper.yjconnstr, "select UserName from LogInfo where description=@p0", "测试日志" + mallId));
        }
    }
}
