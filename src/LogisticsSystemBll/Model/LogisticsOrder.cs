/*
 * Holds one LogisticsOrder row as read by LogisticsOrderBll, together with the status value used
 * in scan and pickup checks.
 */
namespace LogisticsSystemBll.Model
{
    /// <summary>
    /// 物流订单（入仓记录 LogisticsOrder）
    /// </summary>
    public class LogisticsOrder
    {
        public long Id { get; set; }
        public string LogisticsNo { get; set; }
        public int UserId { get; set; }
        public string ThirdPlatformOrderNo { get; set; }
        public string ReceiveName { get; set; }
        public string ReceiveAddress { get; set; }
        public string ReceiveTelePhone { get; set; }
        public string UserIdAndFahuotype { get; set; }
        public string RouteName { get; set; }
        /// <summary>
        /// Filled from WareHouseName through the alias in GetOrderInfo's query.
        /// </summary>
        public string WarhoursName { get; set; }
        public int Goods_Qty { get; set; }
        public decimal OrderSumPrice { get; set; }
        public int Status { get; set; }

        public enum OrderStatus
        {
            /// <summary>
            /// Self-pickup writes this value into Status, and orders at this status let a box label
            /// be scanned in again.
            /// </summary>
            派送完成 = 50
        }
    }
}
