using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LogisticsSystemBll.Helper;
using Microsoft.Reporting.WinForms;
using SysWarehouse.Socket.Common;
using TALTANO.YJ.LogisticsSystem.ComClass.ComClass;
using Xunit;
using static LogisticsSystem.Tests.Db;

namespace LogisticsSystem.Tests
{
    // Util.PrintOrder（PrintOrderBll）：标签打印机的标签、新打印机的单据，读回标签与报表替身记下的内容
    public class PrintOrderBllTests
    {
        // 报表替身记下的一个数据源：各行按列名取值
        static List<Dictionary<string, string>> Rows(string text, string dataSet)
        {
            // Lines are split on '\n' and the trailing '\r' trimmed, so CRLF and LF output parse
            // the same way.
            string[] lines = text.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            // A data set begins with a "[name]" line. The next line holds the tab-separated column
            // names.
            int i = Array.IndexOf(lines, "[" + dataSet + "]");
            string[] cols = lines[i + 1].Split('\t');
            // Rows run until a blank line, the next "[" section or a "==" line. `Zip` pairs each
            // value with its column name.
            return lines.Skip(i + 2).TakeWhile(l => l.Length > 0 && !l.StartsWith("[") && !l.StartsWith("=="))
                .Select(l => cols.Zip(l.Split('\t'), (c, v) => new { c, v }).ToDictionary(x => x.c, x => x.v)).ToList();
        }

        static int Member()
        {
            // Reduces the id below 100000000 so it fits an int member id: 700000123 gives 123.
            int member = (int)(Db.NewId() % 100000000);
            // The address is split into parts by spaces.
            Db.Exec(DBHelper.kiyconnstr, "insert into Himall_Members(Id,companyName,Address) values(@p0,'会员公司','广东省 广州市 天河区')", member);
            return member;
        }

        [Fact]
        public void ARepeatLabelGetsTheNumberGiven()
        {
            int id = Db.Saved(Db.NewId(), qty: 2);
            long at = Length(PrinterDll.OutputFile);
            // A repeat print of box id-001 is expected to put "QA," followed by that box number in
            // the label output.
            Util.PrintOrder.Print_Addtion(id + "-001", 0L, 2);
            Assert.Contains("QA," + id + "-001", Since(PrinterDll.OutputFile, at));
        }

        [Fact]
        public void NewPrinterSlipsPerBoxCarryTheDeliveryManMatchedFromTheAddress()
        {
            long admin = Db.NewId();
            Db.Exec(DBHelper.yjconnstr, "insert into Admin(Id,RealName,Mobile,RoleId) values(@p0,'配送员丙','137',3)", admin);
            // The area name is unique to this run. The order's address below carries it as its
            // second space-separated part, so the slip's delivery person comes from this area's
            // admin.
            Db.Exec(DBHelper.yjconnstr, "insert into DeliveryArea(AreaName,AdminID) values(@p0,@p1)", "配送区" + admin, admin);
            int id = Db.Saved(Db.NewId(), Member(), qty: 2);
            Db.Exec(DBHelper.yjconnstr, "update LogisticsOrder set ReceiveAddress=@p0 where Id=@p1", "广东省 配送区" + admin + " 天河区 体育西路1号", id);

            long at = Length(LocalReport.OutputFile);
            Util.PrintOrder.PrintNew(id.ToString(), "2", 0L, 1);
            string slips = Since(LocalReport.OutputFile, at);
            // Counts how often the report name occurs. Splitting on it gives one more piece than
            // the number of occurrences, so two slips mean one for each of the order's two boxes.
            Assert.Equal(2, slips.Split(new[] { "SendOrderInfo.rdlc" }, StringSplitOptions.None).Length - 1);
            Dictionary<string, string> slip = Rows(slips, "DataSet1")[0];
            // The slip carries the order id, the delivery person matched from the address, and the
            // company of the member set by `Member`.
            Assert.Equal(new[] { id.ToString(), "配送员丙", "会员公司" }, new[] { slip["Id"], slip["DistributorName"], slip["Company"] });
        }

        [Fact]
        public void RepeatSlipOfAPackagedOrderCarriesThePackageTotalsAndTheOrder()
        {
            int member = Member();
            int o1 = Db.Saved(Db.NewId(), member), o2 = Db.Saved(Db.NewId(), member);
            Util.Order.CreateOrderGroup(Db.Map("uid", member, "GradeName", "金牌", "Orders", o1 + "," + o2, "info", "印捷发货单 " + Db.NewId(), "Company", "某公司",
                "Address", "广东省 广州市", "Attn", "张三", "Tel", "13800000000"));

            long at = Length(LocalReport.OutputFile);
            // A repeat slip for a packaged order's box uses the `YJOutOrder.rdlc` report.
            Util.PrintOrder.Print_AddtionNew(o1 + "-001", 0L, 1);
            string slip = Since(LocalReport.OutputFile, at);
            Assert.Contains("YJOutOrder.rdlc", slip);
            Dictionary<string, string> head = Rows(slip, "DataSet2")[0];
            // Package totals from `Db.Saved`'s values for two orders: sum 95×2 = 190, paid 10×2 =
            // 20, unpaid (30−10)×2 = 40. The company reads "(member,grade) company", and
            // `DataSet3` holds the order that was printed.
            Assert.Equal(new object[] { "(" + member + ",金牌) 某公司", 190m, 20m, 40m, 3, o1.ToString() },
                new object[] { head["Company"], decimal.Parse(head["dSumPrice"]), decimal.Parse(head["dPayPrice"]), decimal.Parse(head["dUnPayPrice"]),
                    Rows(slip, "DataSet1").Count, Rows(slip, "DataSet3")[0]["Id"] });

            // 收货地址无空格分段时整段作原路线
            Db.Exec(DBHelper.yjconnstr, "update LogisticsOrder set ReceiveAddress='广东省广州市天河区体育西路1号' where Id=@p0", o2);
            at = Length(LocalReport.OutputFile);
            Util.PrintOrder.Print_AddtionNew(o2 + "-001", 0L, 1);
            // The route field starts with the member id and a space, followed by the whole unsplit
            // address.
            Assert.StartsWith(member + " 广东省广州市天河区体育西路1号", Rows(Since(LocalReport.OutputFile, at), "DataSet3")[0]["UserIdAndFahuotype"]);
        }

        [Fact]
        public void UnfinishedStepSlipCarriesTheMessageOnEitherPrinter()
        {
            string message = "未完成下一步工序【粘盒】暂不能入仓！";
            long at = Length(PrinterDll.OutputFile);
            // The same arguments go to the label printer (`PrintPro`) and the report printer
            // (`PrintProNew`). Both outputs must carry the message.
            Util.PrintOrder.PrintPro("9001", "501", "8001", message, "名片", "文件.pdf", "2款", 0L, "2025-01-01 10:00:00");
            Assert.Contains(message, Since(PrinterDll.OutputFile, at));

            at = Length(LocalReport.OutputFile);
            Util.PrintOrder.PrintProNew("9001", "501", "8001", message, "名片", "文件.pdf", "2款", 0L, "2025-01-01 10:00:00");
            Dictionary<string, string> slip = Rows(Since(LocalReport.OutputFile, at), "DataSet1")[0];
            // The first and third arguments come back as `ThirdPlatformOrderNo` and `CytMallId`,
            // and the message as `NeedingAttention`.
            Assert.Equal(new[] { "9001", "8001", message }, new[] { slip["ThirdPlatformOrderNo"], slip["CytMallId"], slip["NeedingAttention"] });
        }
    }
}
