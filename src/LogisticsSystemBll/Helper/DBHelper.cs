/*
 * Runs parameterised SQL against three databases, whose connection strings are read once when the
 * class is first used. Each call opens its own connection and disposes of it before returning.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace LogisticsSystemBll.Helper
{
    /// <summary>
    /// 数据库访问
    /// </summary>
    public static class DBHelper
    {
        public static string cytconnstr = ConfigHelper.GetConnection("cytconnstr");
        public static string yjconnstr = ConfigHelper.GetConnection("yjconnstr");
        public static string kiyconnstr = ConfigHelper.GetConnection("kiyconnstr");

        public static DataTable GetDataTable(string sql, string conn, params SqlParameter[] parms)
        {
            using (SqlConnection con = new SqlConnection(conn))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                // A SqlParameter can belong to only one command, so callers must pass fresh
                // parameter objects on each call.
                cmd.Parameters.AddRange(parms);
                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself, which is why this method has no
                // Open call.
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public static int ExcuteNonQuery(string sql, string conn, params SqlParameter[] parms)
        {
            using (SqlConnection con = new SqlConnection(conn))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                cmd.Parameters.AddRange(parms);
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public static int ExecuteScalar(string sql, string conn)
        {
            object obj = ExecuteScalar2(sql, conn);
            // Both no row (null) and a NULL value give 0.
            return obj == null || obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
        }

        public static object ExecuteScalar2(string sql, string conn, params SqlParameter[] parms)
        {
            using (SqlConnection con = new SqlConnection(conn))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                cmd.Parameters.AddRange(parms);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
