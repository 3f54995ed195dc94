/*
 * Reads and writes warehouse logistics orders over three connections. cytconnstr reaches mall
 * orders joined to yinorder. yjconnstr holds LogisticsOrder, its per-box LogisticsOrder_List rows,
 * OrderGroup and the logs. kiyconnstr holds the Himall member and order tables. Filters arrive in
 * a Map and become SQL fragments through Where, which also adds the matching parameter; lists then
 * go through Page for paging and ToList for entities. Saving an order inserts the header, copies
 * its Id into LogisticsNo and adds one box row per unit of Goods_Qty, named like 123-001; later
 * scans address the order by the part before the dash.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using LogisticsSystemBll;
using LogisticsSystemBll.Helper;
using Newtonsoft.Json;
using pub;
using SysWarehouse.Model;

namespace SysWarehouse.Socket.Common
{
    public static partial class Util
    {
        /// <summary>
        /// 物流订单
        /// </summary>
        public static class Order
        {
            /// <summary>
            /// 入库的物流订单字段
            /// </summary>
            private static readonly string[] SaveColumns = { "UserId", "CreateId", "CreateName", "ContactName", "ContactAddress", "ContactTelePhone",
                "ReceiveName", "ReceiveAddress", "ReceiveTelePhone", "ReceiveRegionId", "ShopId", "ThirdPlatformId", "ThirdPlatformOrderNo", "CytMallId",
                "StartDate", "GradeName", "MergeOrderIdInfos", "MergeOrderIds", "Remind", "RemindPrice", "RemindLogId", "RemindType", "UserIdAndFahuotype",
                "CarrierCompanyId", "IsCollection", "IsExpressSingle", "OrderSumPrice", "CollectionMoney", "PayCollectionMoney", "NeedingAttention",
                "Status", "OrderForm", "LocalName", "PrintFileName", "Qitems", "OrderNum", "Goods_Qty", "SupplierId", "DistributorId", "DistributorName",
                "DistributorTelePhone", "WarhoursCode", "WareHouseName" };

            /// <summary>
            /// 按单号查商城订单，data 为订单主数据 JSON；查不到时只有 errMsg。
            /// Type：0 商城单号，1 生产单号，2 物流单号，3 三方单号（logissupplierid 为平台）
            /// </summary>
            public static Map GetOrderByThirdPlatfrom(Map p)
            {
                // The result Map holds either data, a JSON object whose keys are the column
                // aliases below, or errMsg when no row is found.
                Map result = new Map();
                // Convert.ToString turns a missing orderNO into an empty string, so Trim does not
                // throw.
                string no = Convert.ToString(p.get("orderNO")).Trim();
                // A missing Type means 0, a lookup by mall order id. Types 1 and 3 match
                // yinorder.id instead, optionally narrowed to one shop by logissupplierid. Type 2
                // first turns a logistics order Id into its CytMallId and then searches by mall id
                // as type 0 does; for example, orderNO 123 reads the CytMallId of LogisticsOrder
                // 123 and queries ho.id with it.
                int type = p.containKey("Type") ? Convert.ToInt32(p.get("Type")) : 0;
                List<SqlParameter> ps = new List<SqlParameter>();
                string where = "ho.id=@no";
                if (type == 1 || type == 3)
                    where = "y.id=@no" + Where(p, "logissupplierid", "ho.ShopId=@logissupplierid", ps);
                else if (type == 2)
                    no = Convert.ToString(DBHelper.ExecuteScalar2("select CytMallId from LogisticsOrder where Id=@no", DBHelper.yjconnstr, new SqlParameter("@no", no)));
                // @no is added after Where may have added @logissupplierid, so the query receives
                // both parameters whatever the type is.
                ps.Add(new SqlParameter("@no", no));
                // top 1 keeps a single row even if the join yields several. The mall table is
                // reached through a four-part linked-server name over cytconnstr.
                DataTable dt = DBHelper.GetDataTable(@"select top 1 y.id as ThirdPlatformOrderNo,ho.id as CytMallId,isnull(ho.UserId,0) as UserId,ho.ShopId as shopId,
                    ho.ReceName,ho.UserTel,ho.Address,ho.Company,ho.GradeName,ho.StartDate,ho.OrderStatus,isnull(ho.Price,0) as Price,isnull(ho.Newprice,0) as Newprice,
                    isnull(ho.OnlinePaymentDiscounts,0) as OnlinePaymentDiscounts,isnull(ho.CollectionMoney,0) as CollectionMoney,isnull(ho.IsCollect,0) as IsCollect,
                    isnull(ho.Ispay,0) as Ispay,ho.QitemTitle,ho.PrintFileName,ho.CountAndItem,ho.Hjg,ho.Remind,ho.RemindPrice,ho.RemindLogId,ho.RemindType,ho.NeedingAttention,
                    ho.SupplierId,ho.hexuanOid as HeXuanOid,ho.DeliverName,ho.DeliverPhone,ho.WareHouseId,ho.WareHouseName,ho.LocalName,ho.Sender,ho.SenderAddress,ho.SenderTel,
                    ho.MergeOrderIds,ho.MergeOrderIdInfos from yinorder y inner join cytmall.Lanrarel_Mall.dbo.himall_orders ho on y.cytmallid=ho.id where " + where, DBHelper.cytconnstr, ps.ToArray());
                if (dt.Rows.Count == 0)
                {
                    result.put("errMsg", "未查询到订单信息：" + no);
                    return result;
                }
                // Every selected column is copied, OrderStatus included, with DBNull turned into
                // null so the JSON carries null. CanStored is then added as true only for
                // OrderStatus 2.
                Dictionary<string, object> data = new Dictionary<string, object>();
                foreach (DataColumn c in dt.Columns)
                    data[c.ColumnName] = dt.Rows[0][c] == DBNull.Value ? null : dt.Rows[0][c];
                // 商城订单待发货（已付款未发出）才可入仓
                data["CanStored"] = Convert.ToInt32(data["OrderStatus"]) == 2;
                result.put("data", JsonConvert.SerializeObject(data));
                return result;
            }

            /// <summary>
            /// 物流订单：ThirdPlatformId、LanrarelMallId、LogisticsNo_PKey、LogisticsStatu、KeyWord（单号/商城单号/生产单号/收货人）
            /// </summary>
            public static IList<sLogisticsOrder> GetOrderInfo(Map p)
            {
                // Each Where call adds its condition only when its key holds a non-empty value, so
                // an empty Map returns every logistics order, newest Id first. KeyWord matches the
                // Id as text, CytMallId or ThirdPlatformOrderNo exactly, or ReceiveName as a
                // substring.
                List<SqlParameter> ps = new List<SqlParameter>();
                string sql = "select *,ReceiveName+' '+ReceiveTelePhone as ReceiveInfo from LogisticsOrder where 1=1"
                    + Where(p, "ThirdPlatformId", "ThirdPlatformId=@ThirdPlatformId", ps)
                    + Where(p, "LanrarelMallId", "CytMallId=@LanrarelMallId", ps)
                    + Where(p, "LogisticsNo_PKey", "Id=@LogisticsNo_PKey", ps)
                    + Where(p, "LogisticsStatu", "Status=@LogisticsStatu", ps)
                    + Where(p, "KeyWord", "(convert(nvarchar(50),Id)=@KeyWord or CytMallId=@KeyWord or ThirdPlatformOrderNo=@KeyWord or ReceiveName like '%'+@KeyWord+'%')", ps)
                    + " order by Id desc";
                return ToList<sLogisticsOrder>(DBHelper.GetDataTable(sql, DBHelper.yjconnstr, ps.ToArray()));
            }

            /// <summary>
            /// 按单号取物流订单
            /// </summary>
            public static IList<sLogisticsOrder> GetOrderInfoBySql(Map p)
            {
                // Uses the same filters and ordering as GetOrderInfo.
                return GetOrderInfo(p);
            }

            /// <summary>
            /// 物流订单的各箱（LogisticsNO_PKey）
            /// </summary>
            public static IList<sLogisticsOrder_List> GetOrderList(Map p)
            {
                // Boxes come back ordered by their box-number text. A missing LogisticsNO_PKey is
                // sent as an empty string.
                return ToList<sLogisticsOrder_List>(DBHelper.GetDataTable("select * from LogisticsOrder_List where LogisticsNO_PKey=@id order by LogisticsNo", DBHelper.yjconnstr,
                    new SqlParameter("@id", Convert.ToString(p.get("LogisticsNO_PKey")))));
            }

            /// <summary>
            /// 打印用：按箱号（如 123-001）取物流订单，无则 null
            /// </summary>
            public static sLogisticsOrder GetOrder_ListPrint(string logisNo)
            {
                // Only the text before the first dash is used: 123-001 searches Id 123, and a
                // value with no dash is used whole. A null logisNo throws from Split.
                Map p = new Map();
                p.put("LogisticsNo_PKey", logisNo.Split('-')[0]);
                IList<sLogisticsOrder> list = GetOrderInfo(p);
                return list.Count > 0 ? list[0] : null;
            }

            /// <summary>
            /// 是否已入仓
            /// </summary>
            public static bool ExistsBySql(string mallId)
            {
                // True as soon as one or more LogisticsOrder rows carry this mall id. A null id is
                // searched as an empty string.
                return Convert.ToInt32(DBHelper.ExecuteScalar2("select count(1) from LogisticsOrder where CytMallId=@id", DBHelper.yjconnstr, new SqlParameter("@id", mallId ?? ""))) > 0;
            }

            /// <summary>
            /// 保存入仓记录，newId 返回物流单号
            /// </summary>
            public static bool SaveOrderBySql(sLogisticsOrder order, ref int newId, int userId, string memo, string logText, string userName)
            {
                try
                {
                    // Each SaveColumns name is read by reflection from the property of the same
                    // name, so every entry must exist on sLogisticsOrder. Null values are bound as
                    // DBNull.
                    List<SqlParameter> ps = new List<SqlParameter>();
                    foreach (string c in SaveColumns)
                        ps.Add(new SqlParameter("@" + c, typeof(sLogisticsOrder).GetProperty(c).GetValue(order, null) ?? DBNull.Value));
                    // The insert and SCOPE_IDENTITY run in one batch, so the scalar is this
                    // insert's new Id. CreateDate comes from the server clock.
                    newId = Convert.ToInt32(DBHelper.ExecuteScalar2("insert into LogisticsOrder(" + string.Join(",", SaveColumns) + ",CreateDate) values(@" + string.Join(",@", SaveColumns) + ",getdate());select SCOPE_IDENTITY()",
                        DBHelper.yjconnstr, ps.ToArray()));
                    // LogisticsNo is set to the Id text in a second step, because the Id exists
                    // only once the row has been inserted.
                    DBHelper.ExcuteNonQuery("update LogisticsOrder set LogisticsNo=convert(nvarchar(50),Id) where Id=@id", DBHelper.yjconnstr, new SqlParameter("@id", newId));
                    // Adds one box per unit of Goods_Qty, numbered from 1 and carrying the order's
                    // Status. Goods_Qty 3 on new Id 123 adds 123-001, 123-002 and 123-003; a
                    // Goods_Qty of 0 or less adds none.
                    for (int i = 1; i <= order.Goods_Qty; i++)
                        AddBox(newId, i, order.Status);
                    Log(userName, logText + "，" + memo + "，入仓ID：" + newId);
                    return true;
                }
                catch (Exception)
                {
                    // Any exception, including one from the log write, is reported only as false.
                    // newId keeps whatever it was last set to, so it may already hold the new Id.
                    return false;
                }
            }

            /// <summary>
            /// 物流订单的第 n 箱（箱号如 123-001）
            /// </summary>
            private static void AddBox(long id, int n, int status)
            {
                // The box number is the order Id, a dash and n padded to three digits: id 123 and
                // n 7 give 123-007. PadLeft never shortens, so n 1000 gives 123-1000.
                DBHelper.ExcuteNonQuery("insert into LogisticsOrder_List(LogisticsNo,LogisticsNO_PKey,Status,CreateDate) values(@no,@id,@status,getdate())", DBHelper.yjconnstr,
                    new SqlParameter("@no", id + "-" + n.ToString().PadLeft(3, '0')), new SqlParameter("@id", id), new SqlParameter("@status", status));
            }

            /// <summary>
            /// 追加入仓：在原箱数上加一箱并改状态
            /// </summary>
            public static bool AdditionGoodsQtyByYC(int userId, int id, int status, int qty, string memo, ref string msg)
            {
                // qty is the current box count and becomes qty+1, and the box added below uses the
                // same number: qty 4 on order 123 sets Goods_Qty 5 and adds box 123-005. An update
                // that touches no row means the Id does not exist, and then no box or log is
                // written.
                int n = DBHelper.ExcuteNonQuery("update LogisticsOrder set Goods_Qty=@qty,Status=@status where Id=@id", DBHelper.yjconnstr,
                    new SqlParameter("@qty", qty + 1), new SqlParameter("@status", status), new SqlParameter("@id", id));
                if (n == 0)
                {
                    msg = "物流订单不存在：" + id;
                    return false;
                }
                AddBox(id, qty + 1, status);
                msg = "追加入仓，箱数：" + (qty + 1);
                Log(userId.ToString(), memo + "，物流单号：" + id + "，" + msg);
                return true;
            }

            public static bool AdditionGoodsQtyByYC(int state, int userId, int id, int status, int qty, string memo, string remark, out string msg)
            {
                // msg starts empty so it is assigned before being passed by ref. memo and remark
                // are joined with no separator.
                msg = "";
                return AdditionGoodsQtyByYC(userId, id, status, qty, memo + remark, ref msg);
            }

            /// <summary>
            /// 记录扫描内容
            /// </summary>
            public static void SoveYdhInfo(string text)
            {
                // Each scan is stored as a new row; null text is stored as an empty string.
                DBHelper.ExcuteNonQuery("insert into YdhInfo(ScanText,CreateDate) values(@text,getdate())", DBHelper.yjconnstr, new SqlParameter("@text", text ?? ""));
            }

            /// <summary>
            /// 会员的发货类型，无则 null
            /// </summary>
            public static string GetFaHuoType(string userId)
            {
                // A missing member and a NULL FaHuoType both yield null.
                object type = DBHelper.ExecuteScalar2("select FaHuoType from Himall_Members where Id=@id", DBHelper.kiyconnstr, new SqlParameter("@id", userId ?? ""));
                return type == null || type == DBNull.Value ? null : type.ToString();
            }

            /// <summary>
            /// 商城订单所在的合并发货组
            /// </summary>
            public static IList<sTsHpOrder> GetOrderByHP(string mallId)
            {
                // Only orders with a non-empty MergeOrderIds are returned, so an order that is in
                // no merged group gives an empty list.
                return ToList<sTsHpOrder>(DBHelper.GetDataTable(@"select MergeOrderIds as ids,ReceName as ShipTo,UserTel as CellPhone,Address from Himall_orders
                    where id=@id and MergeOrderIds is not null and MergeOrderIds!=''", DBHelper.kiyconnstr, new SqlParameter("@id", mallId ?? "")));
            }

            /// <summary>
            /// 商城订单列表（分页）：isInwar 1 已入仓、2 未入仓；orderId、userId、DeliverPhone、ThirdPlatformId
            /// </summary>
            public static object GetOrderListByHIMall(Map p, ref int total, int pageNo, int pageSize)
            {
                List<SqlParameter> ps = new List<SqlParameter>();
                // An order counts as stored when at least one LogisticsOrder row carries its mall
                // id. isInwar 2 negates that test, and any other value, including a missing one,
                // applies no stored filter.
                string inWar = "ho.id in (select CytMallId from [NORVIVIA_YJ].[dbo].[LogisticsOrder] where CytMallId is not null)";
                int isInwar = p.containKey("isInwar") ? Convert.ToInt32(p.get("isInwar")) : 0;
                string from = "from Himall_orders ho left join [NORVIVIA_YJ].[dbo].[ThirdPlatform] tp on ho.ShopId=tp.Id where 1=1"
                    + (isInwar == 1 ? " and " + inWar : isInwar == 2 ? " and not " + inWar : "")
                    + Where(p, "ThirdPlatformId", "ho.ShopId=@ThirdPlatformId", ps)
                    + Where(p, "orderId", "ho.id=@orderId", ps)
                    + Where(p, "userId", "ho.UserId=@userId", ps)
                    + Where(p, "DeliverPhone", "ho.DeliverPhone=@DeliverPhone", ps);
                // Page counts with the same from clause, writes the count into total and returns
                // the requested page, newest StartDate first. InWar counts each order's logistics
                // rows.
                DataTable dt = Page(@"ho.id as orderNo,tp.Name as ShopName,ho.UserId as ShopUserId,ho.DeliverName,ho.QitemTitle as CategoryName,ho.StartDate as orderTime,
                    ho.Price as OrderAmount,ho.Address as ShopAddress,ho.PrintFileName as FileName,
                    (select count(1) from [NORVIVIA_YJ].[dbo].[LogisticsOrder] lo where lo.CytMallId=ho.id) as InWar", from, "ho.StartDate desc", pageNo, pageSize, DBHelper.kiyconnstr, ps, out total);
                // OrderStatusStr is added after paging: 已入仓 when InWar is above 0, otherwise 未入仓.
                dt.Columns.Add("OrderStatusStr");
                foreach (DataRow dr in dt.Rows)
                    dr["OrderStatusStr"] = Convert.ToInt32(dr["InWar"]) > 0 ? "已入仓" : "未入仓";
                return dt;
            }

            /// <summary>
            /// 扫描入仓记录（分页）：keyWord、thirdPlatformId、startDate、stopDate、rowIndex（页码）、pageRecord
            /// </summary>
            public static sPage GetOrderThirdPlatform(Map p)
            {
                // The business layer returns two tables. Table 0 holds the page rows, and the
                // first cell of table 1 is the total count, which must be present or the indexing
                // below throws.
                DataSet ds = new LogisticsOrderBll().GetOrderThirdPlatform(p.get("keyWord") ?? "", Convert.ToString(p.get("thirdPlatformId")),
                    Convert.ToString(p.get("startDate")), Convert.ToString(p.get("stopDate")), Convert.ToString(p.get("rowIndex")), Convert.ToString(p.get("pageRecord")));
                return new sPage { intCount = Convert.ToInt32(ds.Tables[1].Rows[0][0]), dgData = ds.Tables[0] };
            }

            /// <summary>
            /// 扫描入仓：箱号（如 123-001）入所选仓库；扫过的抛出“订单扫描过”
            /// </summary>
            public static void WarhoursOrder(string orderId, int userId, int roleId, int warhoursCode, string warhoursName, out string orderNo)
            {
                // The business call runs first; if it throws, the warehouse update below never
                // runs. The update then targets the order Id before the dash, so scanning 123-002
                // sets the warehouse code, warehouse name and status InStorage (6) on the whole of
                // order 123, not on that box.
                string msg = "";
                new LogisticsOrderBll().WarhoursOrder(orderId, userId, ref msg);
                DBHelper.ExcuteNonQuery("update LogisticsOrder set WarhoursCode=@code,WareHouseName=@name,Status=@status where Id=@id", DBHelper.yjconnstr,
                    new SqlParameter("@code", warhoursCode), new SqlParameter("@name", warhoursName ?? ""),
                    new SqlParameter("@status", (int)LogisticsStatus.InStorage), new SqlParameter("@id", orderId.Split('-')[0]));
                // orderNo returns the scanned box number unchanged.
                orderNo = orderId;
            }

            /// <summary>
            /// 物流订单入仓（O- 单号）
            /// </summary>
            public static void UpdateOrder(int orderNo, int userId, string memo)
            {
                // Sets the whole order to RuCang (5) without touching its boxes. An unknown number
                // updates nothing but is still logged.
                DBHelper.ExcuteNonQuery("update LogisticsOrder set Status=@status where Id=@id", DBHelper.yjconnstr,
                    new SqlParameter("@status", (int)LogisticsStatus.RuCang), new SqlParameter("@id", orderNo));
                Log(userId.ToString(), memo + "，物流单号：" + orderNo);
            }

            /// <summary>
            /// 自提：配送完成
            /// </summary>
            public static bool TheirDeliveryUpdate(int userId, int id)
            {
                // The Status!=50 guard makes the call take effect once: a second call updates no
                // row, returns false and skips the box update and the log.
                int n = DBHelper.ExcuteNonQuery("update LogisticsOrder set Status=50 where Id=@id and Status!=50", DBHelper.yjconnstr, new SqlParameter("@id", id));
                if (n > 0)
                {
                    // Boxes follow the order to status 50 only after the order row itself has
                    // changed.
                    DBHelper.ExcuteNonQuery("update LogisticsOrder_List set Status=50 where LogisticsNO_PKey=@id", DBHelper.yjconnstr, new SqlParameter("@id", id));
                    Log(userId.ToString(), "自提:配送完成，物流单号：" + id);
                }
                return n > 0;
            }

            /// <summary>
            /// 快件转配送
            /// </summary>
            public static bool ExpressChangeDistribution(int id, int userId, string userName)
            {
                // Only an order currently marked as express changes. An order that was already
                // converted, or is missing, gives false with no log.
                int n = DBHelper.ExcuteNonQuery("update LogisticsOrder set IsExpressSingle=0 where Id=@id and IsExpressSingle=1", DBHelper.yjconnstr, new SqlParameter("@id", id));
                if (n > 0)
                    Log(userName, "快件转配送，物流单号：" + id);
                return n > 0;
            }

            /// <summary>
            /// 快件记录（分页）：orderId、sendUserId 为 -1 时不限
            /// </summary>
            public static DataTable GetOrderExpressRecords(ref int total, int orderId, int sendUserId, string startTime, string endTime, int pageIndex, int pageRecord)
            {
                // -1 disables the order and sender filters. Blank dates are skipped, and other
                // date text goes through Convert.ToDateTime, which throws on text it cannot parse.
                // intMustPay treats NULL amounts as 0: CollectionMoney 100 and PayCollectionMoney
                // 30 give 70.
                List<SqlParameter> ps = new List<SqlParameter>();
                string from = "from LogisticsOrder where IsExpressSingle=1";
                if (orderId != -1) { from += " and Id=@orderId"; ps.Add(new SqlParameter("@orderId", orderId)); }
                if (sendUserId != -1) { from += " and UserId=@userId"; ps.Add(new SqlParameter("@userId", sendUserId)); }
                if (!string.IsNullOrWhiteSpace(startTime)) { from += " and CreateDate>=@start"; ps.Add(new SqlParameter("@start", Convert.ToDateTime(startTime))); }
                if (!string.IsNullOrWhiteSpace(endTime)) { from += " and CreateDate<=@end"; ps.Add(new SqlParameter("@end", Convert.ToDateTime(endTime))); }
                return Page("Id as OrderId,UserId,ThirdPlatformOrderNo,CytMallId,ReceiveName,ReceiveTelePhone,ReceiveAddress,Goods_Qty,CreateDate,"
                    + "CollectionMoney,PayCollectionMoney,isnull(CollectionMoney,0)-isnull(PayCollectionMoney,0) as intMustPay", from, "Id desc",
                    pageIndex, pageRecord, DBHelper.yjconnstr, ps, out total);
            }

            /// <summary>
            /// 删除物流订单
            /// </summary>
            public static void DelLogisticsOrder(long id, int userId)
            {
                // The order row is deleted before its boxes, each in its own call. The log is
                // written whatever number of rows was removed.
                DBHelper.ExcuteNonQuery("delete from LogisticsOrder where Id=@id", DBHelper.yjconnstr, new SqlParameter("@id", id));
                DBHelper.ExcuteNonQuery("delete from LogisticsOrder_List where LogisticsNO_PKey=@id", DBHelper.yjconnstr, new SqlParameter("@id", id));
                Log(userId.ToString(), "删除物流订单：" + id);
            }

            /// <summary>
            /// 业务员名下会员未分组的物流订单：qitem、起止时间、状态（大于 0 时）
            /// </summary>
            public static DataTable GetOrderInfoByUserId(string orderId, string memberId, int adminId, string qitem, string startDate, string endDate, int status, int roleId, int groupId)
            {
                // Rows must belong to this member and this distributor and be in no group (GroupId
                // NULL or 0). OrderFilter then appends its optional conditions to the same
                // parameter list.
                List<SqlParameter> ps = new List<SqlParameter> { new SqlParameter("@uid", memberId ?? ""), new SqlParameter("@sid", adminId) };
                string sql = "select Id,CytMallId,ThirdPlatformOrderNo,Qitems,Goods_Qty,ReceiveName,CreateDate from LogisticsOrder where UserId=@uid and DistributorId=@sid and isnull(GroupId,0)=0"
                    + OrderFilter(qitem, startDate, endDate, status, ps);
                return DBHelper.GetDataTable(sql + " order by Id", DBHelper.yjconnstr, ps.ToArray());
            }

            /// <summary>
            /// 未分组订单的筛选条件：产品、起止时间、状态（大于 0 时），会员列表与会员订单共用
            /// </summary>
            internal static string OrderFilter(string qitem, string startDate, string endDate, int status, List<SqlParameter> ps)
            {
                string sql = "";
                // Each filter is added only when it is given, so the names @qitem, @start, @end
                // and @status must not already be in ps. Dates go through Convert.ToDateTime and
                // throw on text that cannot be parsed; a status of 0 or below means any status.
                if (!string.IsNullOrWhiteSpace(qitem)) { sql += " and Qitems like '%'+@qitem+'%'"; ps.Add(new SqlParameter("@qitem", qitem)); }
                if (!string.IsNullOrWhiteSpace(startDate)) { sql += " and CreateDate>=@start"; ps.Add(new SqlParameter("@start", Convert.ToDateTime(startDate))); }
                if (!string.IsNullOrWhiteSpace(endDate)) { sql += " and CreateDate<=@end"; ps.Add(new SqlParameter("@end", Convert.ToDateTime(endDate))); }
                if (status > 0) { sql += " and Status=@status"; ps.Add(new SqlParameter("@status", status)); }
                return sql;
            }

            /// <summary>
            /// 生成订单包，返回包号
            /// </summary>
            public static int CreateOrderGroup(Map p)
            {
                // Each of these Map keys becomes a column value as text, or DBNull when the key is
                // missing.
                string[] cols = { "uid", "GradeName", "adminId", "adminName", "fahuoer", "fahuoerTel", "fahuoCompany", "fahuoCompanyAddress", "info",
                    "Company", "Address", "Attn", "Tel", "intGroupStatus", "fahuoArea", "isPrint" };
                List<SqlParameter> ps = new List<SqlParameter>();
                foreach (string c in cols)
                    ps.Add(new SqlParameter("@" + c, p.containKey(c) ? (object)Convert.ToString(p.get(c)) : DBNull.Value));
                DBHelper.ExcuteNonQuery("insert into OrderGroup(" + string.Join(",", cols) + ",CreateDate) values(@" + string.Join(",@", cols) + ",getdate())",
                    DBHelper.yjconnstr, ps.ToArray());
                // The newest OrderGroup row with the same uid and info is taken to be the row just
                // inserted, and its Id is the package number.
                int groupId = Convert.ToInt32(DBHelper.ExecuteScalar2("select top 1 Id from OrderGroup where uid=@uid and info=@info order by Id desc", DBHelper.yjconnstr,
                    new SqlParameter("@uid", Convert.ToString(p.get("uid"))), new SqlParameter("@info", Convert.ToString(p.get("info")))));
                List<SqlParameter> ids = new List<SqlParameter> { new SqlParameter("@gid", groupId) };
                List<string> names = new List<string>();
                // Orders is a comma list of logistics order Ids, each bound as its own parameter:
                // '12, 15,,18' gives @o0=12, @o1=15 and @o2=18. Empty entries are dropped, and an
                // empty list leaves every order untouched.
                foreach (string id in Convert.ToString(p.get("Orders")).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    names.Add("@o" + names.Count);
                    ids.Add(new SqlParameter(names[names.Count - 1], id.Trim()));
                }
                if (names.Count > 0)
                    DBHelper.ExcuteNonQuery("update LogisticsOrder set GroupId=@gid where Id in (" + string.Join(",", names) + ")", DBHelper.yjconnstr, ids.ToArray());
                return groupId;
            }

            /// <summary>
            /// 订单包记录（分页）：业务员（-1 不限）、关键字、起止时间、打印状态、手机号；totalPage 返回页数
            /// </summary>
            public static DataTable GetOrderGroupRecords(ref int totalPage, int distributorId, string keyWord, string startDate, string endDate, int a, int b,
                string printStatus, string mobile, int pageIndex, int pageRecord, int warehouseId)
            {
                // distributorId -1 disables the salesman filter. keyWord matches uid exactly, or
                // Company and Attn as substrings. Dates that do not parse are ignored rather than
                // thrown on. printStatus filters only for the exact strings 已打印 and 未打印.
                List<SqlParameter> ps = new List<SqlParameter>();
                string from = "from OrderGroup where 1=1";
                if (distributorId != -1) { from += " and adminId=@adminId"; ps.Add(new SqlParameter("@adminId", distributorId)); }
                if (!string.IsNullOrWhiteSpace(keyWord)) { from += " and (convert(nvarchar(50),uid)=@key or Company like '%'+@key+'%' or Attn like '%'+@key+'%')"; ps.Add(new SqlParameter("@key", keyWord.Trim())); }
                DateTime date;
                if (DateTime.TryParse(startDate, out date)) { from += " and CreateDate>=@start"; ps.Add(new SqlParameter("@start", date)); }
                if (DateTime.TryParse(endDate, out date)) { from += " and CreateDate<=@end"; ps.Add(new SqlParameter("@end", date)); }
                if (printStatus == "已打印" || printStatus == "未打印") { from += " and isPrint=@isPrint"; ps.Add(new SqlParameter("@isPrint", printStatus == "已打印" ? 1 : 0)); }
                if (!string.IsNullOrWhiteSpace(mobile)) { from += " and (Tel=@mobile or fahuoerTel=@mobile)"; ps.Add(new SqlParameter("@mobile", mobile.Trim())); }
                int total;
                DataTable dt = Page("Id,uid,GradeName,Company,Attn,Tel,Address,adminName,fahuoer,fahuoerTel,isPrint,CreateDate", from, "Id desc",
                    pageIndex, pageRecord, DBHelper.yjconnstr, ps, out total);
                // The page count is rounded up: 45 rows at 20 per page give (45+19)/20 = 3.
                // pageRecord must be above zero, since it is the divisor.
                totalPage = (total + pageRecord - 1) / pageRecord;
                return dt;
            }
        }
    }
}
