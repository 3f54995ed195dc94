/*
 * Holds the shared plumbing of the Util service and its smaller areas. ToList maps DataTable rows
 * onto entity properties by column name. Where builds optional SQL conditions together with their
 * parameters. Page runs a count and a ROW_NUMBER window for paged lists. The nested Order, User,
 * Area, Delivery, Admin and Warhours classes call these against the yj, cyt and kiy connection
 * strings. Area and Delivery both use MatchAddress, which picks the longest delivery-area name
 * contained in an address.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using LogisticsSystemBll.Helper;
using pub;
using SysWarehouse.Model;
using TALTANO.YJ.LogisticsSystem.ComClass;

namespace SysWarehouse.Socket.Common
{
    /// <summary>
    /// 仓库业务服务：用户、订单、地址匹配、业务员、配送、仓库与打印
    /// </summary>
    public static partial class Util
    {
        /// <summary>
        /// 共用的查询参数
        /// </summary>
        public static Map Param = new Map();

        /// <summary>
        /// Backing field for PrintOrder: the first read of the property creates the instance, and
        /// later reads reuse it.
        /// </summary>
        private static PrintOrderBll printOrder;
        /// <summary>
        /// 打印
        /// </summary>
        public static PrintOrderBll PrintOrder
        {
            get { return printOrder ?? (printOrder = new PrintOrderBll()); }
        }

        /// <summary>
        /// 表数据转为实体列表（按列名对应属性；object 属性保留 DBNull，字符串空值为 ""）
        /// </summary>
        public static List<T> ToList<T>(DataTable dt) where T : new()
        {
            // Every public property whose name is a column of the table is set; other columns and
            // properties are skipped. object properties receive the raw value, DBNull included.
            // Otherwise DBNull passes "" to string properties and null to the rest. A DateTime
            // read into a string property is formatted as yyyy-MM-dd HH:mm:ss.fff. Anything else
            // goes through Convert.ChangeType to the property type, with Nullable unwrapped first,
            // so a decimal column can fill a decimal? property.
            List<T> list = new List<T>();
            foreach (DataRow dr in dt.Rows)
            {
                T t = new T();
                foreach (PropertyInfo p in typeof(T).GetProperties())
                {
                    if (!dt.Columns.Contains(p.Name)) continue;
                    object v = dr[p.Name];
                    Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    if (type == typeof(object))
                        p.SetValue(t, v, null);
                    else if (v == DBNull.Value)
                        p.SetValue(t, type == typeof(string) ? "" : null, null);
                    else if (v is DateTime && type == typeof(string))
                        p.SetValue(t, ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff"), null);
                    else
                        p.SetValue(t, Convert.ChangeType(v, type), null);
                }
                list.Add(t);
            }
            return list;
        }

        /// <summary>
        /// 参数中有值时追加条件
        /// </summary>
        private static string Where(Map p, string key, string condition, List<SqlParameter> ps)
        {
            // A missing key or an empty value adds nothing. Otherwise the value is bound as text
            // under @key, so condition must refer to that exact name. Key ThirdPlatformId with
            // value 5 adds @ThirdPlatformId='5' and returns ' and
            // ThirdPlatformId=@ThirdPlatformId'.
            string value = p.containKey(key) ? Convert.ToString(p.get(key)) : "";
            if (string.IsNullOrEmpty(value))
                return "";
            ps.Add(new SqlParameter("@" + key, value));
            return " and " + condition;
        }

        /// <summary>
        /// 分页查询：select 语句按 orderBy 编号后取第 page 页，total 为总行数
        /// </summary>
        internal static DataTable Page(string select, string from, string orderBy, int page, int pageSize, string conn, List<SqlParameter> ps, out int total)
        {
            // The count runs on the from clause alone, with the caller's parameters.
            total = Convert.ToInt32(DBHelper.ExecuteScalar2("select count(1) " + from, conn, ps.ToArray()));
            // Pages start at 1, and anything lower is treated as page 1.
            if (page < 1) page = 1;
            // Rows are numbered by orderBy and the window is cut by number: page 3 with pageSize
            // 20 keeps RowNum 41 to 60.
            string sql = "select * from (select ROW_NUMBER() OVER(ORDER BY " + orderBy + ") AS [RowNum], " + select + " " + from
                + ") as bt where bt.RowNum BETWEEN " + ((page - 1) * pageSize + 1) + " AND " + page * pageSize;
            // The second query gets fresh SqlParameter copies with the same names and values,
            // since an SqlParameter can sit in only one parameter collection at a time.
            List<SqlParameter> ps2 = new List<SqlParameter>();
            foreach (SqlParameter p in ps)
                ps2.Add(new SqlParameter(p.ParameterName, p.Value));
            return DBHelper.GetDataTable(sql, conn, ps2.ToArray());
        }

        /// <summary>
        /// 写操作日志
        /// </summary>
        private static void Log(string userName, string text)
        {
            new LogisticsSystemBll.LogisticsOrderBll().SaveLoginfo(userName, text);
        }

        /// <summary>
        /// 用户
        /// </summary>
        public static class User
        {
            /// <summary>
            /// 按用户名与密码取用户（不带回密码）；密码不符返回 null
            /// </summary>
            public static sUserInfo Login(Map map)
            {
                // A missing user name throws with a message, while a known name with a wrong
                // password returns null, so callers can tell the two cases apart. The password is
                // compared as its Md5Encode result.
                string name = Convert.ToString(map.get("strUserName"));
                if (Convert.ToInt32(DBHelper.ExecuteScalar2("select count(1) from UserInfo where UserName=@name", DBHelper.cytconnstr, new SqlParameter("@name", name))) == 0)
                    throw new Exception("用户名不存在，请重新输入！");
                IList<sUserInfo> list = ToList<sUserInfo>(DBHelper.GetDataTable("select Id,RoleId,intShop,SupplierCode,RealName from UserInfo where UserName=@name and Password=@pwd", DBHelper.cytconnstr,
                    new SqlParameter("@name", name), new SqlParameter("@pwd", SysWarehouse.BLL.SecurityEncrypt.Md5Encode(Convert.ToString(map.get("strPwd"))))));
                return list.Count == 0 ? null : list[0];
            }

            /// <summary>
            /// 用户绑定的平台（UserId），或指定的平台（Id）
            /// </summary>
            public static IList<sThirdPlatform> GetSupplier(Map map)
            {
                // Id and UserId are both optional and combine with AND; with neither, every
                // platform is listed in Id order.
                List<SqlParameter> ps = new List<SqlParameter>();
                string sql = "select t.Id,t.Name from ThirdPlatform t where 1=1"
                    + Where(map, "Id", "t.Id=@Id", ps)
                    + Where(map, "UserId", "t.Id in (select ThirdPlatformId from UserThirdPlatform where UserId=@UserId)", ps)
                    + " order by t.Id";
                return ToList<sThirdPlatform>(DBHelper.GetDataTable(sql, DBHelper.yjconnstr, ps.ToArray()));
            }

            /// <summary>
            /// 会员资料：companyName、Address；无此会员返回 null
            /// </summary>
            public static Map GetUserInfo(int userId)
            {
                // Both values come back as text, with a NULL column as an empty string.
                DataTable dt = DBHelper.GetDataTable("select companyName,Address from Himall_Members where Id=@id", DBHelper.kiyconnstr, new SqlParameter("@id", userId));
                if (dt.Rows.Count == 0)
                    return null;
                Map map = new Map();
                map.put("companyName", Convert.ToString(dt.Rows[0]["companyName"]));
                map.put("Address", Convert.ToString(dt.Rows[0]["Address"]));
                return map;
            }
        }

        /// <summary>
        /// 地址匹配：取地址中包含的最长配送区域对应的业务员
        /// </summary>
        private static DataRow MatchAddress(string address)
        {
            // The LIKE puts the address on the left, so an area matches when its AreaName occurs
            // anywhere in the address. Of all matches the longest AreaName wins, and among equal
            // lengths the first row returned stays. With areas AB and ABC both in the address, ABC
            // is chosen. A null address is searched as an empty string.
            DataTable dt = DBHelper.GetDataTable(@"select a.AreaName,a.AdminID,m.RealName,m.Mobile as strMobile from DeliveryArea a
                left join Admin m on a.AdminID=m.Id where @address like '%'+a.AreaName+'%'", DBHelper.yjconnstr, new SqlParameter("@address", address ?? ""));
            DataRow best = null;
            foreach (DataRow dr in dt.Rows)
                if (best == null || Convert.ToString(dr["AreaName"]).Length > Convert.ToString(best["AreaName"]).Length)
                    best = dr;
            return best;
        }

        /// <summary>
        /// 区域
        /// </summary>
        public static class Area
        {
            /// <summary>
            /// 收货地址匹配业务员，匹配不到返回 null
            /// </summary>
            public static sArea AddressMatchWarehouse(string address, int userId)
            {
                // AdminID, RealName and strMobile are copied as raw column values, so NULL columns
                // reach the caller as DBNull.
                DataRow dr = MatchAddress(address);
                if (dr == null)
                    return null;
                return new sArea { AdminID = dr["AdminID"], RealName = dr["RealName"], strMobile = dr["strMobile"] };
            }
        }

        /// <summary>
        /// 配送
        /// </summary>
        public static class Delivery
        {
            /// <summary>
            /// 收货地址对应的配送员，匹配到时含 RealName
            /// </summary>
            public static Map AddressByDelivery(string address, string userId)
            {
                // The map stays empty when no area matches or when the matched salesman has no
                // name.
                Map map = new Map();
                DataRow dr = MatchAddress(address);
                if (dr != null && dr["RealName"] != DBNull.Value)
                    map.put("RealName", Convert.ToString(dr["RealName"]));
                return map;
            }
        }

        /// <summary>
        /// 业务员
        /// </summary>
        public static class Admin
        {
            /// <summary>
            /// 按 Id（大于 0 时）或手机号取业务员：Id、Mobile、RealName、RoleId；无则 null
            /// </summary>
            public static Map GetAdminInfo(int adminId, string mobile)
            {
                // Any adminId above 0 selects by Id and ignores mobile; 0 or below looks up by
                // mobile, with a null mobile sent as an empty string. Every column is stored as
                // text, NULL as an empty string.
                DataTable dt = adminId > 0
                    ? DBHelper.GetDataTable("select Id,Mobile,RealName,RoleId from Admin where Id=@id", DBHelper.yjconnstr, new SqlParameter("@id", adminId))
                    : DBHelper.GetDataTable("select Id,Mobile,RealName,RoleId from Admin where Mobile=@mobile", DBHelper.yjconnstr, new SqlParameter("@mobile", mobile ?? ""));
                if (dt.Rows.Count == 0)
                    return null;
                Map map = new Map();
                foreach (DataColumn c in dt.Columns)
                    map.put(c.ColumnName, Convert.ToString(dt.Rows[0][c]));
                return map;
            }
        }

        /// <summary>
        /// 仓库
        /// </summary>
        public static class Warhours
        {
            /// <summary>
            /// 仓库列表，名称含关键字
            /// </summary>
            public static IList<sWarhour> GetWarhours(string keyWord)
            {
                // A null or empty keyword makes the pattern match every non-NULL warehouse name.
                return ToList<sWarhour>(DBHelper.GetDataTable("select Id,WarhoursName from Warhours where WarhoursName like '%'+@key+'%' order by Id",
                    DBHelper.yjconnstr, new SqlParameter("@key", keyWord ?? "")));
            }
        }
    }
}
