/*
 * Prints warehouse-entry labels, delivery sheets and process sheets, and reads order-group and
 * mall-order data for printing. Box printing expands an order's Goods_Qty into box numbers such as
 * id-001 and id-002, and passes each one to PrintSendOrderInfo. A process sheet goes one of two
 * ways: straight to the label printer as PrinterDll commands, or through the SendOrderInfo RDLC
 * report followed by Export and Print. The overloads that take sorderId and flag forward to
 * shorter overloads. The queries run through DBHelper with SQL parameters against the yj, kiy and
 * cyt connections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using LogisticsSystemBll.Helper;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using pub;
using SysWarehouse.Model;
using SysWarehouse.Socket.Common;
using TALTANO.YJ.LogisticsSystem.ComClass.ComClass;

namespace TALTANO.YJ.LogisticsSystem.ComClass
{
    /// <summary>
    /// 入仓打印（Util.PrintOrder）：标签打印机打标签，新打印机打发货单，订单包查询
    /// </summary>
    public partial class PrintOrderBll
    {
        /// <summary>
        /// 入仓标签：每箱一张（标签打印机）
        /// </summary>
        public void Print(string id, string ThirdPlatformId, long sorderId, int flag)
        {
            // Forwards to the three-argument overload with 0; sorderId and flag are not passed on.
            Print(id, ThirdPlatformId, 0);
        }

        /// <summary>
        /// 入仓发货单：每箱一张（新打印机）
        /// </summary>
        public void PrintNew(string id, string ThirdPlatformId, long sorderId, int flag)
        {
            // The lookup uses only the part of id before the first '-', so a box number finds its
            // order as well as a bare order id does; if no order is found, nothing is printed.
            sLogisticsOrder model = Util.Order.GetOrder_ListPrint(id);
            if (model == null)
                return;
            // Prints one sheet per box: Goods_Qty 3 with id 123 prints 123-001, 123-002 and
            // 123-003. PadLeft only pads, so box 1000 stays 1000, and a quantity of 0 prints
            // nothing.
            for (int i = 0; i < model.Goods_Qty; i++)
                PrintSendOrderInfo(id + "-" + (i + 1).ToString().PadLeft(3, '0'));
        }

        /// <summary>
        /// Calls the single-argument overload; sorderId and flag are not passed on, and the same
        /// holds for Print_AddtionNew below.
        /// </summary>
        public void Print_Addtion(string logisNO, long sorderId, int flag)
        {
            Print_Addtion(logisNO);
        }

        public void Print_AddtionNew(string logisNO, long sorderId, int flag)
        {
            Print_AddtionNew(logisNO);
        }

        /// <summary>
        /// 未完成工序的订单打印工序单（标签打印机），message 为未完成的工序
        /// </summary>
        public void PrintPro(string orderNo, string userId, string mallId, string message, string qitems, string printFileName, string countAndItem, long sorderId, string startDate)
        {
            // The printer is initialised first, and a non-empty error string throws before any
            // print command is sent.
            string errorMessge = PrintHelper.InitPrinter();
            if (!string.IsNullOrEmpty(errorMessge)) throw new Exception(errorMessge);
            PrinterDll.BPLA_Set(0, 0, 1);
            PrinterDll.BPLA_SetEnd(300);
            int n1 = PrinterDll.BPLA_StartArea(1, 920, 0, 0, 0, 0, 0, 0);
            // Draws an 860 by 560 frame from the shared xStart, yStart origin; the text lines
            // below are placed inside it.
            n1 = PrinterDll.BPLA_PrintBox(xStart, yStart, 860, 560, 3, 3, 0);
            // Starts with five fixed lines; the sub-order part is left out when sorderId is 0.
            List<string> lines = new List<string> { "生产单号:" + orderNo + (sorderId == 0 ? "" : "  子订单:" + sorderId), "会员号:" + userId + "  商城单号:" + mallId,
                "产品:" + qitems + "  " + countAndItem, "文件名:" + printFileName, "下单时间:" + startDate };
            // 未完成工序每行 24 字
            for (int i = 0; i < (message ?? "").Length; i += 24)
                lines.Add(message.Substring(i, Math.Min(24, message.Length - i)));
            // Lines are written top-down from y 530 in steps of 36, and lines that would fall
            // below yStart are dropped. A 50-character message adds rows of 24, 24 and 2
            // characters; a null message adds none.
            int y = 530;
            foreach (string line in lines)
            {
                if (y < yStart) break;
                n1 = PrinterDll.BPLA_PrintTruetype(line, 28, y, "黑体", 26, 0);
                y -= 36;
            }
            n1 = PrinterDll.BPLA_Print(1, 0, 1);
        }

        /// <summary>
        /// 未完成工序的订单打印工序单（新打印机，发货单格式，工序写在注意事项）
        /// </summary>
        public void PrintProNew(string orderNo, string userId, string mallId, string message, string qitems, string printFileName, string countAndItem, long sorderId, string startDate)
        {
            // Fills only the fields the sheet shows, with the unfinished processes placed in
            // NeedingAttention; a non-numeric userId makes Convert.ToInt32 throw.
            sLogisticsOrder model = new sLogisticsOrder { ThirdPlatformOrderNo = orderNo, UserId = Convert.ToInt32(userId), CytMallId = mallId, NeedingAttention = message,
                Qitems = qitems, PrintFileName = printFileName, OrderNum = countAndItem, StartDate = startDate };
            LocalReport m_report = new LocalReport();
            m_report.ReportEmbeddedResource = "TALTANO.YJ.LogisticsSystem.rdlcFile.SendOrderInfo.rdlc";
            // The model passes through valueControler to become the table behind the report
            // dataset named DataSet1.
            m_report.DataSources.Add(new ReportDataSource("DataSet1", valueControler.objectToDataTable(valueControler.ObjectToMap(model))));
            m_report.Refresh();
            Export(m_report);
            Print();
        }

        /// <summary>
        /// 订单包：Head 为包信息，Body 为包内订单（均为表的 JSON）
        /// </summary>
        public Map GetOrderGroupInfo(int groupId)
        {
            // Besides the group's own columns, qrCode, dSumPrice, dPayPrice and dUnPayPrice come
            // back as constant empty and zero columns.
            DataTable head = DBHelper.GetDataTable(@"select Id,uid,GradeName,Company,Address,Attn,Tel,fahuoer,fahuoerTel,fahuoCompany,fahuoCompanyAddress,fahuoArea,info,
                '' as qrCode,0.0 as dSumPrice,0.0 as dPayPrice,0.0 as dUnPayPrice from OrderGroup where Id=@id", DBHelper.yjconnstr, new SqlParameter("@id", groupId));
            // intMustPay is the collection money minus the amount already paid, with missing
            // values counted as 0; rows are in Id order.
            DataTable body = DBHelper.GetDataTable(@"select Id,CytMallId,ThirdPlatformOrderNo,ReceiveName,isnull(OrderSumPrice,0) as OrderSumPrice,isnull(CollectionMoney,0) as CollectionMoney,
                isnull(CollectionMoney,0)-isnull(PayCollectionMoney,0) as intMustPay,isnull(PrintFileName,'') as PrintFileName,isnull(Qitems,'') as Qitems,Goods_Qty
                from LogisticsOrder where GroupId=@id order by Id", DBHelper.yjconnstr, new SqlParameter("@id", groupId));
            // Both tables are stored as JSON text, not as tables; an unknown groupId gives two
            // empty JSON arrays.
            Map map = new Map();
            map.put("Head", JsonConvert.SerializeObject(head));
            map.put("Body", JsonConvert.SerializeObject(body));
            return map;
        }

        /// <summary>
        /// 商城订单的材料信息，ids 为逗号分隔的商城单号
        /// </summary>
        public DataTable GetOrderMallInfo(string ids)
        {
            // Gives each id its own parameter: "5, 7" becomes @id0='5' and @id1='7' in
            // (@id0,@id1). An empty string still yields one parameter with an empty value.
            List<SqlParameter> ps = ids.Split(',').Select((id, i) => new SqlParameter("@id" + i, id.Trim())).ToList();
            return DBHelper.GetDataTable("select id as Id,QitemCode,cailiao,Shuliang,width,height,pingfang from Himall_orders where id in ("
                + string.Join(",", ps.Select(x => x.ParameterName)) + ")", DBHelper.kiyconnstr, ps.ToArray());
        }

        /// <summary>
        /// 订单包已打印
        /// </summary>
        public void EditOrderGroupStatu(int groupId)
        {
            // A groupId with no row updates nothing and raises no error.
            DBHelper.ExcuteNonQuery("update OrderGroup set isPrint=1 where Id=@id", DBHelper.yjconnstr, new SqlParameter("@id", groupId));
        }

        /// <summary>
        /// 未入仓的大版订单（分页）：关键字为大版号、生产单号或商城单号，时间为大版日期
        /// </summary>
        public IList<sPage> GetDaBanOdeerList(string keyWord, string startDate, string endDate, string page, string pageSize)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            // Only production orders whose mall id has no LogisticsOrder row in the logistics
            // database qualify, so an order drops out once a logistics order exists for it.
            string where = "from yinorder y inner join DaBan db on y.dabanid=db.id where not exists (select 1 from [NORVIVIA_YJ].[dbo].[LogisticsOrder] lo where lo.CytMallId=y.cytmallid)";
            // The keyword matches part of the board number, or equals the order id or mall id
            // compared as text.
            if (!string.IsNullOrWhiteSpace(keyWord)) { where += " and (db.BanNo like '%'+@key+'%' or convert(nvarchar(50),y.id)=@key or convert(nvarchar(50),y.cytmallid)=@key)"; ps.Add(new SqlParameter("@key", keyWord.Trim())); }
            DateTime date;
            // A date that does not parse is skipped rather than rejected, so that bound is simply
            // not applied.
            if (DateTime.TryParse(startDate, out date)) { where += " and db.mydate>=@start"; ps.Add(new SqlParameter("@start", date)); }
            if (DateTime.TryParse(endDate, out date)) { where += " and db.mydate<=@end"; ps.Add(new SqlParameter("@end", date)); }
            int total;
            // cailiao comes from the first matching mall order on the linked server and hjg from
            // the first Afterprocess row; each is null when there is no match. page and pageSize
            // must be numeric.
            DataTable dt = Util.Page(@"db.BanNo,y.uid,y.id as orderid,y.cytmallid,(select top 1 cailiao from cytmall.Lanrarel_Mall.dbo.himall_orders where id=y.cytmallid) as cailiao,
                y.kuans,(select top 1 processlist from Afterprocess where orderid=y.id) as hjg", where, "db.mydate desc,y.id", Convert.ToInt32(page), Convert.ToInt32(pageSize),
                DBHelper.cytconnstr, ps, out total);
            IList<sPage> list = new List<sPage>();
            // With no matches the method returns an empty list instead of a page with count 0.
            if (total > 0)
                list.Add(new sPage { intCount = total, dgData = dt });
            return list;
        }
    }
}
