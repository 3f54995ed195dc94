/*
 * Handles user login and address lookups, reading UserInfo from the cyt database and orders from
 * yj.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LogisticsSystemBll.Helper;
using LogisticsSystemBll.Model;
using Newtonsoft.Json;

namespace LogisticsSystemBll
{
    /// <summary>
    /// 用户
    /// </summary>
    public class UserInfoBll
    {
        /// <summary>
        /// 登录：成功时 Msg 为 用户Id:用户名:角色:姓名:平台:供应商代码
        /// </summary>
        public string Login(string userName, string md5Pwd)
        {
            // The password is matched exactly against the Password column, so the caller must pass
            // it in the stored form.
            DataTable dt = DBHelper.GetDataTable("select Id,UserName,RoleId,RealName,intShop,SupplierCode from UserInfo where UserName=@UserName and Password=@Password", DBHelper.cytconnstr,
                new SqlParameter("@UserName", userName), new SqlParameter("@Password", md5Pwd));
            // The result starts as a failure with Statue 1 and switches to 0 only when a row
            // matches; the first matching row is used.
            JsonResult result = new JsonResult { Statue = 1, Msg = "用户名或密码错误" };
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                result.Statue = 0;
                // Joins the six fields with ':' in a fixed order.
                result.Msg = string.Join(":", row["Id"], row["UserName"], row["RoleId"], row["RealName"], row["intShop"], row["SupplierCode"]);
            }
            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// 用户所属仓库地址（到市）
        /// </summary>
        public string userAddress(string userId)
        {
            DataTable dt = DBHelper.GetDataTable("select Address from UserInfo where Id=@Id", DBHelper.cytconnstr, new SqlParameter("@Id", userId));
            string address = dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString();
            // Keeps the text up to and including the first 市, so X省Y市Z区 becomes X省Y市; with no 市,
            // or no such user, the result is empty.
            return address.Substring(0, address.IndexOf('市') + 1);
        }

        /// <summary>
        /// 订单所属供应平台地址
        /// </summary>
        public string thirdPlatformAddress(string orderId)
        {
            DataTable dt = DBHelper.GetDataTable("select p.Address from LogisticsOrder o inner join ThirdPlatform p on p.Id=o.ThirdPlatformId where o.Id=@Id", DBHelper.yjconnstr, new SqlParameter("@Id", orderId));
            // Empty when the order or its platform is missing.
            return dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString();
        }
    }
}
