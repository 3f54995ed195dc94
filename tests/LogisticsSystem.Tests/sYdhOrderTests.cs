/*
 * Tests drive the sYdhOrder scan window through its controls and check what it writes to the
 * databases and the label printer. The WindowTest constructor writes four app settings, the
 * punch-in user and the printer flag. It remembers the printer file's length so that Labels
 * returns only text printed afterwards, and Dispose writes the four settings back. Each test seeds
 * orders through Db, opens the window inside Run and feeds it scans. It then checks Messages,
 * database rows and the printed labels.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using LogisticsSystemBll.Helper;
using SysWarehouse.Common;
using SysWarehouse.Model;
using TALTANO.YJ.LogisticsSystem.ComClass.ComClass;
using TALTANO.YJ.LogisticsSystem.SysWarehouse;
using Xunit;
using static LogisticsSystem.Tests.FormDriver;

namespace LogisticsSystem.Tests
{
    // 扫码窗口共用：登录时写入的设置、打卡人、旧打印机，读回其后打出的标签
    public abstract class WindowTest : IDisposable
    {
        /// <summary>
        /// The order of these names matches the values array in the constructor, so index i pairs a
        /// setting with its value.
        /// </summary>
        static readonly string[] keys = { "UserId", "RoleId", "ThirdPlatformId", "UserName" };
        /// <summary>
        /// Field initializers run before the constructor body, so these are the values from before
        /// the constructor overwrites them. Dispose restores them.
        /// </summary>
        readonly string[] old = keys.Select(k => ConfigurationManager.AppSettings[k]).ToArray();
        /// <summary>
        /// This is the printer output file's size when the test starts. Labels reads from this
        /// offset on, so labels from earlier tests are excluded.
        /// </summary>
        readonly long at = Db.Length(PrinterDll.OutputFile);

        protected WindowTest() : this("1", "1", "1") { }

        protected WindowTest(string userId, string roleId, string platformId)
        {
            string[] values = { userId, roleId, platformId, "仓管甲" };
            for (int i = 0; i < keys.Length; i++) XMLHelper.getInstance.WriteNode(keys[i], values[i]);
            ShuakaUser.MyName = "员工甲"; ShuakaUser.Id = 7; ShuakaUser.IDNo = "1001";
            // Clearing IsNewP matches the old-printer setup described in the class note, and
            // Labels reads that printer's output file.
            IsNewPrint.IsNewP = false;
        }

        public void Dispose()
        {
            // Only the four settings are written back; ShuakaUser and IsNewP keep the values set
            // by the constructor.
            for (int i = 0; i < keys.Length; i++) XMLHelper.getInstance.WriteNode(keys[i], old[i]);
        }

        protected string Labels() => Db.Since(PrinterDll.OutputFile, at);

        // 扫码枪：文本已打进输入框，按键经窗体的监听进来
        internal static void Scan(Form form, string box, string keys = "1")
        {
            // A null box leaves the current text in place, and only the keys are sent.
            if (box != null) Get<TextBox>(form, "txt_selectValue").Text = box;
            // The keys are upper-cased before Press; by default a single "1" is sent.
            Press(Get<ScanerHook>(form, "listener"), IntPtr.Zero, keys.ToUpper());
        }

        protected static object Yj(string sql, params object[] v) => Db.Scalar(DBHelper.yjconnstr, sql, v);
    }

    // 扫二维码入仓（sYdhOrder）
    public class sYdhOrderTests : WindowTest
    {
        /// <summary>
        /// Every test calls this inside Run, so the window is shown on the thread Run drives.
        /// </summary>
        static sYdhOrder Open()
        {
            sYdhOrder form = new sYdhOrder();
            form.Show();
            return form;
        }

        [Fact]
        public void EachQrFormatBooksItsOrderWithALabel()
        {
            // The mall ids are a, b and c, and MallOrder returns the production id. Order a is
            // scanned by mall id, while b and c are scanned by the returned ids.
            long a = Db.NewId(), b = Db.NewId(), c = Db.NewId();
            Db.MallOrder(a, 501);
            long yb = Db.MallOrder(b, 501), yc = Db.MallOrder(c, 501);
            // hexuanOid 5 on order a is expected to reappear as SupplierId "5" below; b and c
            // expect an empty SupplierId.
            Db.Exec(DBHelper.kiyconnstr, "update Himall_Orders set hexuanOid=5 where Id=@p0", a);
            Run(() =>
            {
                sYdhOrder form = Open();
                // For example, a=123 gives "XA123A.pdf".
                Scan(form, "X" + "A" + a + "A.pdf");
                Scan(form, "名片A-YY" + yb + "YY.pdf");
                Scan(form, "名片yy" + yc + "yy.pdf");
            });
            Assert.Empty(Messages);
            foreach (var (mall, supplier) in new[] { (a, "5"), (b, ""), (c, "") })
            {
                // CreateName must be the punch-in name set in the constructor, not the warehouse
                // user name.
                Assert.Equal(new object[] { "员工甲", supplier }, new[] { Yj("select CreateName from LogisticsOrder where CytMallId=@p0", mall), Yj("select isnull(SupplierId,'') from LogisticsOrder where CytMallId=@p0", mall) });
                // The label holds "QA," followed by the LogisticsOrder Id and "-001".
                Assert.Contains("QA," + Yj("select Id from LogisticsOrder where CytMallId=@p0", mall) + "-001", Labels());
            }
        }

        [Fact]
        public void BusinessCardOnPlatform4ScannedAgainGetsAnotherBox()
        {
            long a = Db.NewId();
            Db.MallOrder(a, 501);
            // ShopId 4 puts the order on platform 4, where a second scan of the same order adds a
            // box instead of being refused.
            Db.Exec(DBHelper.kiyconnstr, "update Himall_Orders set ShopId=4 where Id=@p0", a);
            Run(() =>
            {
                sYdhOrder form = Open();
                Scan(form, "A" + a + "A");
                Scan(form, "A" + a + "A");
            });
            object id = Yj("select Id from LogisticsOrder where CytMallId=@p0", a);
            // After two scans there is one row with Goods_Qty 2.
            Assert.Equal(2, Convert.ToInt32(Yj("select Goods_Qty from LogisticsOrder where Id=@p0", id)));
            // Exactly two printed lines carry the same "-001" label.
            Assert.Equal(2, Labels().Split('\n').Count(l => l.Contains("QA," + id + "-001")));
        }

        [Fact]
        public void WrongTextUnknownOrderAndUnfinishedStepAreRefused()
        {
            long a = Db.NewId();
            long ya = Db.MallOrder(a, 501);
            // processflag 1 of the two steps in the list means step 2 is not done, so the order
            // must not be booked.
            Db.Exec(DBHelper.cytconnstr, "insert into Afterprocess(orderid,processlist,allprocessflag,processflag,isrequire,makedate) values(@p0,'1.压痕,2.粘盒',2,1,1,getdate())", ya);
            Run(() =>
            {
                sYdhOrder form = Open();
                Scan(form, "hello");
                Scan(form, "A0A");
                Scan(form, "A" + a + "A");
            });
            // The messages come in scan order; the third scan raises none but still prints a
            // production label.
            Assert.Equal(new[] { "扫二维码得到的信息不正确，请确认二维码信息中是否有我们订单的文件名信息！", "未查询到订单信息：0" }, Messages);
            Assert.Contains("生产单号:" + ya, Labels());
            // The refusal is written to YinOrder.UnusualRemark, and no LogisticsOrder row is
            // created.
            Assert.Equal(new object[] { "入仓软件自动识别添加:总工序【1.压痕,2.粘盒】;未完成下一步工序【2.粘盒】暂不能入仓！", 0 },
                new[] { Db.Scalar(DBHelper.cytconnstr, "select UnusualRemark from YinOrder where id=@p0", ya), Convert.ToInt32(Yj("select count(1) from LogisticsOrder where CytMallId=@p0", a)) });
        }

        // 与前日的自动合并单合并：商城备注换成新的合并单号，合并提示确定后不再打一张标签
        [Fact]
        public void OlderMergeIsReplacedInTheMallMemo()
        {
            long a = Db.NewId(), old = Db.NewId();
            Db.MallOrder(a, 501, merge: old + "," + a);
            Db.MallOrder(old, 501, merge: old + "," + a);
            string memo = "印捷合并订单【" + old + "," + a + "】一起发货；";
            Db.Exec(DBHelper.kiyconnstr, "update Himall_Orders set DeliveryMemo=@p1 where Id=@p0", old, memo);
            // The older automatic merge record is two days old.
            Db.Exec(DBHelper.yjconnstr, "insert into LogisticsOrder(CytMallId,MergeOrderIds,isauto,CreateDate) values(@p0,@p1,1,@p2)", old, old + "," + a, DateTime.Now.AddDays(-2));
            // 另一单的合并记录只是在号码里含有本单号：不算本单的合并
            long longer = long.Parse("1" + a);
            Db.Exec(DBHelper.yjconnstr, "insert into LogisticsOrder(CytMallId,MergeOrderIds,isauto,CreateDate) values(@p0,@p1,1,@p2)", longer, longer + "," + (longer + 1), DateTime.Now.AddDays(-3));
            Run(() =>
            {
                // Returning true marks the form as handled; here only the merge prompt is
                // confirmed.
                OnForm = f =>
                {
                    if (!(f is sPromptBox)) return false;
                    Get<Button>(f, "btn_ok").PerformClick();
                    return true;
                };
                Scan(Open(), "A" + a + "A");
            });
            Assert.Empty(Messages);
            // Confirming the merge prompt leaves exactly one label line for a.
            Assert.Single(Labels().Split('\n'), l => l.Contains("QA," + Yj("select Id from LogisticsOrder where CytMallId=@p0", a) + "-001"));
            // The old merge memo must be gone from the older order's DeliveryMemo.
            Assert.DoesNotContain(memo, Convert.ToString(Db.Scalar(DBHelper.kiyconnstr, "select DeliveryMemo from Himall_Orders where Id=@p0", old)));
            Assert.DoesNotContain(longer.ToString(), Convert.ToString(Yj("select MergeOrderIds from LogisticsOrder where CytMallId=@p0", old)));
        }

        // 后工工序在工序表里查不到名称也照样一步完成：打过特殊后工标签、确认一键完成的订单与已领取的订单都入仓
        [Fact]
        public void StepsWithoutANameAreStillCompletedAndTheOrdersBooked()
        {
            long a = Db.NewId(), b = Db.NewId();
            long ya = Db.MallOrder(a, 501), yb = Db.MallOrder(b, 501);
            foreach (long y in new[] { ya, yb })
            {
                Db.Exec(DBHelper.cytconnstr, "update YinOrder set qid=1 where id=@p0", y);
                Db.Exec(DBHelper.cytconnstr, "insert into Afterprocess(orderid,processlist,allprocessflag,processflag,isrequire,printcount,makedate) values(@p0,'1.压痕,2.粘盒',2,1,1,1,getdate())", y);
                // Only step 1 has a sequence row naming it, and step 2 has none.
                Db.Exec(DBHelper.cytconnstr, "insert into AfterprocessSeq(OrderId,processflag,processname,createdate) values(@p0,1,'压痕',getdate())", y);
            }
            // Only yb has a claim row with isallok 0, which the scan must set to 1.
            Db.Exec(DBHelper.cytconnstr, "insert into receive_haogong(OrderId,AfterprocessId,isallok) select orderid,id,0 from Afterprocess where orderid=@p0", yb);
            // A log entry from two hours earlier records the process list for ya.
            Db.Exec(DBHelper.yjconnstr, "insert into LogInfo(Date,description) values(@p0,@p1)", DateTime.Now.AddHours(-2), "总工序【1.压痕,2.粘盒】，生产订单号：" + ya);
            Run(() =>
            {
                OnForm = f =>
                {
                    // The one-click dialog is recognised by its title and answered with its "是"
                    // button.
                    if (f.Text != "确认是否一键领取及完成所有工序提示") return false;
                    ((Button)f.Controls.Cast<Control>().First(c => c.Text == "是")).PerformClick();
                    return true;
                };
                sYdhOrder form = Open();
                Scan(form, "A" + a + "A");
                Scan(form, "A" + b + "A");
            });
            Assert.Empty(Messages);
            foreach (var (y, mall) in new[] { (ya, a), (yb, b) })
                Assert.Equal(new object[] { 1, 1 }, new object[] { Convert.ToInt32(Db.Scalar(DBHelper.cytconnstr, "select isallok from receive_haogong where OrderId=@p0", y)),
                    Convert.ToInt32(Yj("select count(1) from LogisticsOrder where CytMallId=@p0", mall)) });
        }
    }
}
