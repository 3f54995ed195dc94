/*
 * Static helpers that read values from the application configuration and pass password encoding on
 * to SecureHelper. A missing setting or connection string gives an empty string rather than null,
 * so callers can test the result with string.IsNullOrEmpty.
 */
using System.Security;
using System.Security.Cryptography;
using System.Configuration;

namespace LogisticsSystemBll.Helper
{
    public class ConfigHelper
    {
        public static string GetAppSettings(string key)
        {
            // A missing key yields "", so callers never get null.
            if (ConfigurationManager.AppSettings[key] == null)
                return "";
            else
                return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// 获取连接字符串
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetConnection(string name)
        {
            // Same empty-string fallback for an unknown connection-string name.
            if (ConfigurationManager.ConnectionStrings[name] == null)
                return "";
            else
                return ConfigurationManager.ConnectionStrings[name].ConnectionString;
        }

        /// <summary>
        /// 获取md5密码
        /// </summary>
        public static string GetPasswordWithMD5Encode(string password)
        {
            // Login passes the trimmed password through here before UserInfoBll.Login.
            return SecureHelper.MD5(password);
        }


        /// <summary>
        /// Returns the result of SecureHelper.DecodeBase64 unchanged.
        /// </summary>
        public static string GetPasswordWithMD5Decode(string password)
        {
            return SecureHelper.DecodeBase64(password);
        }
    }
}
