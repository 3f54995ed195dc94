/*
 * Posts a delivery-complete notice as JSON to a web endpoint whose address comes from appSettings.
 */
using System.Configuration;
using pub;

namespace SysWarehouse.Common
{
    /// <summary>
    /// 微信通知
    /// </summary>
    public static class sWeiXinCode
    {
        /// <summary>
        /// 配送完成通知（地址：appSettings WeiXin，{0} 为接口名）
        /// </summary>
        public static void PeiSongOver(string userId, string orderNo, string date)
        {
            // The keys UserId, OrderNo and Date become the field names of the JSON body.
            Map map = new Map();
            map.put("UserId", userId);
            map.put("OrderNo", orderNo);
            map.put("Date", date);
            string url = string.Format(ConfigurationManager.AppSettings["WeiXin"], "PeiSongOver");
            HttpRequestHelp.Request(url, valueControler.GetJsonString(map), false, "POST");
        }
    }
}
