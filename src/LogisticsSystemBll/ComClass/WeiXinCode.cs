/*
 * Sends the delivery-finished notice by forwarding the user, order number and date to sWeiXinCode.
 */
using SysWarehouse.Common;

namespace LogisticsSystemBll.ComClass
{
    /// <summary>
    /// 微信通知
    /// </summary>
    public static class WeiXinCode
    {
        public static void PeiSongOver(string userId, string orderNo, string date)
        {
            sWeiXinCode.PeiSongOver(userId, orderNo, date);
        }
    }
}
