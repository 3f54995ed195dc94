/*
 * Reads and updates order data across three databases: logs and logistics orders in yj, production
 * orders, sub-orders and boards in cyt, and mall orders in kiy. Board status lookups share
 * BanFlag, and board-entry records share SaveBanInfo. Both pick the sub-order's board when
 * sorderId is not 0 and the production order's board otherwise. Single-value reads go through
 * ExecuteScalar2.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using LogisticsSystemBll.Helper;
using LogisticsSystemBll.Model;
using SysWarehouse.Socket.Common;

namespace LogisticsSystemBll
{
    /// <summary>
    /// 物流订单业务：入仓日志、生产单与大版状态、打印取数
    /// </summary>
    public partial class LogisticsOrderBll
    {
        /// <summary>
        /// 写入仓日志
        /// </summary>
        public void SaveLoginfo(string user, string text)
        {
            // A null text or user is stored as an empty string; the timestamp comes from the
            // database server.
            DBHelper.ExcuteNonQuery("insert into LogInfo([Date],description,UserName) values(getdate(),@text,@user)", DBHelper.yjconnstr,
                new SqlParameter("@text", text ?? ""), new SqlParameter("@user", user ?? ""));
        }

        /// <summary>
        /// 物流订单：orderId 按单号/商城单号/生产单号查（限平台），id 按物流单号查
        /// </summary>
        public List<LogisticsOrder> GetOrderInfo(string orderId, string ThirdPlatformId, int RoleId, string id, string keyWord)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            // 1=1 lets every filter be appended with "and"; with no filters all orders come back,
            // newest first. The WarhoursName alias fills the property of that name.
            string sql = "select *,WareHouseName as WarhoursName from LogisticsOrder where 1=1";
            if (!string.IsNullOrEmpty(orderId))
            {
                // orderId matches the logistics id as text, the mall id or the production order
                // number.
                sql += " and (convert(nvarchar(50),Id)=@orderId or CytMallId=@orderId or ThirdPlatformOrderNo=@orderId)";
                ps.Add(new SqlParameter("@orderId", orderId.Trim()));
                // The platform filter applies only together with orderId.
                if (!string.IsNullOrEmpty(ThirdPlatformId)) { sql += " and ThirdPlatformId=@tp"; ps.Add(new SqlParameter("@tp", ThirdPlatformId)); }
            }
            if (!string.IsNullOrEmpty(id)) { sql += " and Id=@id"; ps.Add(new SqlParameter("@id", id)); }
            return Util.ToList<LogisticsOrder>(DBHelper.GetDataTable(sql + " order by Id desc", DBHelper.yjconnstr, ps.ToArray()));
        }

        /// <summary>
        /// 打印用：按箱号（如 123-001）取物流订单，无则 null
        /// </summary>
        public LogisticsOrder GetOrder_ListPrint(string logisNO)
        {
            // 123-001 queries order 123; FirstOrDefault returns null when nothing matches.
            return GetOrderInfo("", "", 0, logisNO.Split('-')[0], "").FirstOrDefault();
        }

        /// <summary>
        /// 生产单状态
        /// </summary>
        public int getorderflag(string ThirdPlatformOrderNo)
        {
            // No row gives null, which Convert.ToInt32 turns into 0.
            return Convert.ToInt32(DBHelper.ExecuteScalar2("select flag from yinorder where id=@id", DBHelper.cytconnstr, new SqlParameter("@id", ThirdPlatformOrderNo ?? "")));
        }

        /// <summary>
        /// 供应商订单本厂入仓：生产单置为已入仓
        /// </summary>
        public void SetBenchangFlag(string ThirdPlatformOrderNo)
        {
            DBHelper.ExcuteNonQuery("update yinorder set flag=16 where id=@id", DBHelper.cytconnstr, new SqlParameter("@id", ThirdPlatformOrderNo ?? ""));
        }

        /// <summary>
        /// 记录生产单的入仓人
        /// </summary>
        public void UpdateRucangUser(string ThirdPlatformOrderNo, string name)
        {
            DBHelper.ExcuteNonQuery("update yinorder set RucangUser=@name where id=@id", DBHelper.cytconnstr,
                new SqlParameter("@name", name ?? ""), new SqlParameter("@id", ThirdPlatformOrderNo ?? ""));
        }

        /// <summary>
        /// 子订单入仓完成
        /// </summary>
        public void SaveYinordersorder(long sorderId)
        {
            DBHelper.ExcuteNonQuery("update Yinorder_Sorder set flag=1 where id=@id", DBHelper.cytconnstr, new SqlParameter("@id", sorderId));
        }

        /// <summary>
        /// 订单（子订单不为 0 时按子订单）所在大版的状态，不在该类大版时为 0；
        /// 两类大版编号可能相同，按大版日期不早于下单前 days 天区分
        /// </summary>
        private int BanFlag(string banTable, string banKey, string banDate, int days, string mallId, long sorderId)
        {
            // With a sub-order, the board comes through Yinorder_Sorder.banid. Otherwise it comes
            // through the production order's dabanid, keeping only boards dated no earlier than
            // the creation date minus days. With days 5, a board dated 5 days before the order
            // counts and one dated 6 days before does not.
            object flag = sorderId != 0
                ? DBHelper.ExecuteScalar2("select top 1 db.flag from Yinorder_Sorder s inner join " + banTable + " db on s.banid=db." + banKey + " where s.id=@id", DBHelper.cytconnstr, new SqlParameter("@id", sorderId))
                : DBHelper.ExecuteScalar2("select top 1 db.flag from yinorder y inner join " + banTable + " db on y.dabanid=db." + banKey + " where y.cytmallid=@id and db." + banDate
                    + ">=y.createdate-" + days, DBHelper.cytconnstr, new SqlParameter("@id", mallId ?? ""));
            // No board, or a NULL flag, gives 0.
            return flag == null || flag == DBNull.Value ? 0 : Convert.ToInt32(flag);
        }

        /// <summary>
        /// 大版状态
        /// </summary>
        public int getbanflag(string mallId, long sorderId)
        {
            // Normal boards join on id and allow a board date up to 1 day before the order.
            return BanFlag("DaBan", "id", "mydate", 1, mallId, sorderId);
        }

        /// <summary>
        /// 调拍大版状态
        /// </summary>
        public int getdiaopaibanflag(string mallId, long sorderId)
        {
            // Adjusted boards join on banid and allow a board date up to 5 days before the order.
            return BanFlag("DzDaBan", "banid", "CDate", 5, mallId, sorderId);
        }

        /// <summary>
        /// 订单有后加工（需切成品）为 1，否则 0
        /// </summary>
        public int getbanhjg(string mallId, long sorderId)
        {
            int n = Convert.ToInt32(DBHelper.ExecuteScalar2("select count(1) from Afterprocess where orderid in (select id from yinorder where cytmallid=@id)", DBHelper.cytconnstr, new SqlParameter("@id", mallId ?? "")));
            // Any count above 0 is reported as 1.
            return n > 0 ? 1 : 0;
        }

        /// <summary>
        /// 记录订单从大版入仓（dabaninfo / dzdabaninfo），订单不存在时返回 false
        /// </summary>
        private bool SaveBanInfo(string table, string mallId, long userId, string name, long sorderId)
        {
            // The board is the sub-order's banid when sorderId is set; otherwise it is the
            // production order's own dabanid column in the same select.
            string ban = sorderId != 0 ? "(select banid from Yinorder_Sorder where id=@sid)" : "dabanid";
            // The insert-select copies from at most one production order, so a mall id with no
            // production order inserts nothing and returns false; sorderId is stored as passed, 0
            // included.
            int n = DBHelper.ExcuteNonQuery("insert into " + table + "(cytmallid,sorderid,banid,userid,username,createdate) select top 1 cytmallid,@sid," + ban
                + ",@uid,@name,getdate() from yinorder where cytmallid=@id", DBHelper.cytconnstr,
                new SqlParameter("@sid", sorderId), new SqlParameter("@uid", userId), new SqlParameter("@name", name ?? ""), new SqlParameter("@id", mallId ?? ""));
            return n > 0;
        }

        public bool Savedabaninfo(string mallId, long userId, string name, long sorderId)
        {
            return SaveBanInfo("dabaninfo", mallId, userId, name, sorderId);
        }

        /// <summary>
        /// 未打卡时记登录人
        /// </summary>
        public bool Savedabaninfo(string mallId, long userId, string name, string userName, int sorderId)
        {
            // An empty name falls back to userName, and the int sorderId widens to long for the
            // main overload.
            return Savedabaninfo(mallId, userId, string.IsNullOrEmpty(name) ? userName : name, sorderId);
        }

        public bool SaveDzdabaninfo(string mallId, long userId, string name, long sorderId)
        {
            return SaveBanInfo("dzdabaninfo", mallId, userId, name, sorderId);
        }

        public bool SaveDzdabaninfo(string mallId, long userId, string name, string userName, int sorderId)
        {
            // Applies the same name fallback for adjusted boards.
            return SaveDzdabaninfo(mallId, userId, string.IsNullOrEmpty(name) ? userName : name, sorderId);
        }

        /// <summary>
        /// 订单款数与发货备注
        /// </summary>
        public void getordermsg(string mallId, ref int kuans, ref string memo)
        {
            // No row gives 0 through Convert.ToInt32(null).
            kuans = Convert.ToInt32(DBHelper.ExecuteScalar2("select top 1 isnull(kuans,0) from yinorder where cytmallid=@id", DBHelper.cytconnstr, new SqlParameter("@id", mallId ?? "")));
            // The memo comes from the mall database; a null or NULL value becomes an empty string.
            memo = Convert.ToString(DBHelper.ExecuteScalar2("select DeliveryMemo from Himall_orders where id=@id", DBHelper.kiyconnstr, new SqlParameter("@id", mallId ?? "")));
        }
    }
}
