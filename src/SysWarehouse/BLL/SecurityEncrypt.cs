/*
 * Exposes the shared helper's MD5 routine as one static call that returns its string result.
 */
using LogisticsSystemBll.Helper;

namespace SysWarehouse.BLL
{
    /// <summary>
    /// 加密
    /// </summary>
    public static class SecurityEncrypt
    {
        public static string Md5Encode(string str)
        {
            return SecureHelper.MD5(str);
        }
    }
}
