/*
 * Records warehouse-entry scans of box labels, pages through scan records, writes charge records
 * and applies self-pickup. Each scan goes into WarhoursRecord with both its order id and its full
 * label. A label can be scanned again only when its order is already at 派送完成, which is the status
 * TheirDeliveryUpdate sets on an order and its boxes. GetWarhourUserId reads back the latest scan,
 * while GetRemind, isZhongZhuan and SaveCaiWuRecord supply the charge rules and write the charge
 * records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using LogisticsSystemBll.Helper;
using LogisticsSystemBll.Model;
using SysWarehouse.Socket.Common;

namespace LogisticsSystemBll
{
    /// <summary>
    /// 扫描入仓、扫描记录、补单与自提扣费
    /// </summary>
    public partial class LogisticsOrderBll
    {
        /// <summary>
        /// 扫描入仓（箱标签：订单Id-箱号），失败抛出异常
        /// </summary>
        public void WarhoursOrder(string orderId, int userId, ref string errMsg)
        {
            // A label such as 123-002 gives order id 123; a string without '-' is used whole.
            string id = orderId.Split('-')[0];
            // The order must exist before the duplicate check runs.
            if (DBHelper.GetDataTable("select Id from LogisticsOrder where Id=@Id", DBHelper.yjconnstr, new SqlParameter("@Id", id)).Rows.Count == 0)
                throw new Exception("订单不存在：" + orderId);
            // 已配送完成（退回）的订单可再次入仓
            if (DBHelper.GetDataTable("select r.Id from WarhoursRecord r inner join LogisticsOrder o on o.Id=r.OrderId where r.DetailId=@DetailId and o.Status!=@Status", DBHelper.yjconnstr,
                new SqlParameter("@DetailId", orderId), new SqlParameter("@Status", (int)LogisticsOrder.OrderStatus.派送完成)).Rows.Count > 0)
                throw new Exception("订单扫描过：" + orderId);
            // Storing the full label lets each box of an order be tracked on its own; the entry
            // side is always 印捷 here.
            DBHelper.ExcuteNonQuery("insert into WarhoursRecord(OrderId,DetailId,UserId,WarhourType,CreateDate) values(@OrderId,@DetailId,@UserId,@WarhourType,getdate())", DBHelper.yjconnstr,
                new SqlParameter("@OrderId", id), new SqlParameter("@DetailId", orderId), new SqlParameter("@UserId", userId), new SqlParameter("@WarhourType", (int)WarhourType.印捷));
            // errMsg carries only the success text; failures throw instead of setting it.
            errMsg = "订单" + orderId + "入仓成功";
        }

        /// <summary>
        /// 扫描记录分页：Tables[0] 当页记录，Tables[1] 总数
        /// </summary>
        public DataSet GetOrderThirdPlatform(string orderId, string thirdPlatformId, string startDate, string stopDate, string page, string pageSize)
        {
            // Each filter is switched off by an empty string, so one fixed SQL text covers every
            // combination; an empty platform id or keyword matches all rows.
            string where = " from WarhoursRecord r inner join LogisticsOrder o on o.Id=r.OrderId where (@ThirdPlatformId='' or o.ThirdPlatformId=@ThirdPlatformId) and (@KeyWord='' or r.DetailId like '%'+@KeyWord+'%' or o.ThirdPlatformOrderNo like '%'+@KeyWord+'%')"
                + " and (@StartDate='' or r.CreateDate>=@StartDate) and (@StopDate='' or r.CreateDate<=@StopDate)";
            if (stopDate.Length == 10) stopDate += " 23:59:59";//只选了日期时含当天
            // A function builds the parameters because the page query and the count query each
            // need their own set. Page 3 with pageSize 20 gives @Start 41 and @End 60.
            Func<SqlParameter[]> parms = () => new SqlParameter[] { new SqlParameter("@ThirdPlatformId", thirdPlatformId ?? ""), new SqlParameter("@KeyWord", orderId.Trim()),
                new SqlParameter("@StartDate", startDate), new SqlParameter("@StopDate", stopDate),
                new SqlParameter("@Start", (Convert.ToInt32(page) - 1) * Convert.ToInt32(pageSize) + 1), new SqlParameter("@End", Convert.ToInt32(page) * Convert.ToInt32(pageSize)) };
            DataSet ds = new DataSet();
            // Rows are numbered newest record first, and the page is cut with BETWEEN, which
            // includes both ends.
            ds.Tables.Add(DBHelper.GetDataTable("select [箱号],[订单编号],[收件人],[收货地址],[扫描时间] from (select ROW_NUMBER() OVER (ORDER BY r.Id desc) as RowNum,r.DetailId as [箱号],o.ThirdPlatformOrderNo as [订单编号],o.ReceiveName as [收件人],o.ReceiveAddress as [收货地址],r.CreateDate as [扫描时间]"
                + where + ") as bt where bt.RowNum BETWEEN @Start AND @End", DBHelper.yjconnstr, parms()));
            // The count uses the same filter, so Tables[1] holds one row with one cell.
            ds.Tables.Add(DBHelper.GetDataTable("select count(1)" + where, DBHelper.yjconnstr, parms()));
            return ds;
        }

        /// <summary>
        /// 记录扣费明细
        /// </summary>
        public bool SaveCaiWuRecord(int userId, string logisticsNo, int operatorId, string operatorName, string memo, int type, string thirdPlatformOrderNo, long orderId,
            decimal money, decimal freight, decimal reward, decimal packageFee, decimal orderSumPrice)
        {
            // Returns true when the insert added a row; a null logistics number, operator name or
            // order number is stored as an empty string.
            return DBHelper.ExcuteNonQuery("insert into CaiWuRecord(UserId,LogisticsNo,OperatorId,OperatorName,Memo,Type,ThirdPlatformOrderNo,OrderId,Money,Freight,Reward,PackageFee,OrderSumPrice,CreateDate)"
                + " values(@UserId,@LogisticsNo,@OperatorId,@OperatorName,@Memo,@Type,@ThirdPlatformOrderNo,@OrderId,@Money,@Freight,@Reward,@PackageFee,@OrderSumPrice,getdate())", DBHelper.yjconnstr,
                new SqlParameter("@UserId", userId), new SqlParameter("@LogisticsNo", logisticsNo ?? ""), new SqlParameter("@OperatorId", operatorId), new SqlParameter("@OperatorName", operatorName ?? ""),
                new SqlParameter("@Memo", memo), new SqlParameter("@Type", type), new SqlParameter("@ThirdPlatformOrderNo", thirdPlatformOrderNo ?? ""), new SqlParameter("@OrderId", orderId),
                new SqlParameter("@Money", money), new SqlParameter("@Freight", freight), new SqlParameter("@Reward", reward), new SqlParameter("@PackageFee", packageFee),
                new SqlParameter("@OrderSumPrice", orderSumPrice)) > 0;
        }

        /// <summary>
        /// 订单的入仓人（0 为未入仓）
        /// </summary>
        public int GetWarhourUserId(long orderId, int warhourType)
        {
            // The newest record of that entry type wins; if there is none, the result is 0.
            DataTable dt = DBHelper.GetDataTable("select top 1 UserId from WarhoursRecord where OrderId=@OrderId and WarhourType=@WarhourType order by Id desc", DBHelper.yjconnstr,
                new SqlParameter("@OrderId", orderId), new SqlParameter("@WarhourType", warhourType));
            return dt.Rows.Count == 0 ? 0 : Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// 扣费规则（本地/异地，类型如自提）
        /// </summary>
        public List<Remind> GetRemind(string isLocal, string kind)
        {
            // Rules come back in Id order, with isLocal and kind compared exactly as given.
            return Util.ToList<Remind>(DBHelper.GetDataTable("select RemindNumber,PriceRatioRemind,Symbol,PriceRatio from Remind where IsLocal=@IsLocal and RemindType=@RemindType order by Id", DBHelper.yjconnstr,
                new SqlParameter("@IsLocal", isLocal), new SqlParameter("@RemindType", kind)));
        }

        /// <summary>
        /// 是否中转订单
        /// </summary>
        public bool isZhongZhuan(string orderId)
        {
            // True when any transfer record exists for the order.
            return DBHelper.GetDataTable("select OrderId from ZhongZhuanRecord where OrderId=@OrderId", DBHelper.yjconnstr, new SqlParameter("@OrderId", orderId)).Rows.Count > 0;
        }

        /// <summary>
        /// 自提：订单与各箱改为配送完成，返回各箱记录
        /// </summary>
        public bool TheirDeliveryUpdate(string memo, int userId, long orderId, string detailIds, string remark, ref DataTable calAndLog)
        {
            int status = (int)LogisticsOrder.OrderStatus.派送完成;
            // If the order row is not updated, no box is touched and false is returned.
            if (DBHelper.ExcuteNonQuery("update LogisticsOrder set Status=@Status where Id=@Id", DBHelper.yjconnstr, new SqlParameter("@Status", status), new SqlParameter("@Id", orderId)) == 0)
                return false;
            // Empty entries are skipped, so "123-001,,123-002" updates two boxes; each box update
            // is a separate statement.
            foreach (string detailId in detailIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                DBHelper.ExcuteNonQuery("update LogisticsOrder_List set Status=@Status where LogisticsNo=@LogisticsNo", DBHelper.yjconnstr, new SqlParameter("@Status", status), new SqlParameter("@LogisticsNo", detailId));
            // Returns every box of the order through its key column, not only the boxes listed in
            // detailIds.
            calAndLog = DBHelper.GetDataTable("select LogisticsNo,Status from LogisticsOrder_List where LogisticsNO_PKey=@Id", DBHelper.yjconnstr, new SqlParameter("@Id", orderId));
            return true;
        }
    }
}
