/*
 * Computes an MD5 hash of a string's UTF-8 bytes and decodes Base64 text to a string.
 */
using System;
using System.Text;

namespace LogisticsSystemBll.Helper
{
    /// <summary>
    /// 加密解密
    /// </summary>
    public static class SecureHelper
    {
        /// <summary>
        /// MD5（32位小写十六进制）
        /// </summary>
        public static string MD5(string str)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                StringBuilder sb = new StringBuilder();
                // Each of the 16 hash bytes becomes two lowercase hex digits, giving 32
                // characters.
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        public static string DecodeBase64(string str)
        {
            // Invalid Base64 throws FormatException; the decoded bytes are read as UTF-8.
            return Encoding.UTF8.GetString(Convert.FromBase64String(str));
        }
    }
}
