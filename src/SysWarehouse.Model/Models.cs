/*
 * Holds the data shapes shared by the warehouse service. sMainData mirrors the JSON that
 * GetOrderByThirdPlatfrom builds from one mall order. sLogisticsOrder and the smaller classes are
 * filled by Util.ToList, which matches query columns to properties by name. sPage pairs a total
 * count with one page of rows. The two static classes hold a process-wide print-mode flag and
 * substring tests for Hong Kong and Macao addresses.
 */
using System;
using System.Data;

namespace SysWarehouse.Model
{
    /// <summary>
    /// 订单主数据（Util.Order.GetOrderByThirdPlatfrom 返回的 data 反序列化而来，属性名即 JSON 键）
    /// </summary>
    public class sMainData
    {
        /// <summary>
        /// Property names must stay equal to the column aliases selected in
        /// GetOrderByThirdPlatfrom, because those aliases become the JSON keys.
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// Not a database column: GetOrderByThirdPlatfrom sets it to true only when the mall
        /// order's OrderStatus is 2.
        /// </summary>
        public bool CanStored { get; set; }
        public decimal CollectionMoney { get; set; }
        public string Company { get; set; }
        public string CountAndItem { get; set; }
        public string CytMallId { get; set; }
        public string DeliverName { get; set; }
        public string DeliverPhone { get; set; }
        public string GradeName { get; set; }
        public int? HeXuanOid { get; set; }
        public string Hjg { get; set; }
        public bool IsCollect { get; set; }
        public bool Ispay { get; set; }
        public string LocalName { get; set; }
        public string MergeOrderIdInfos { get; set; }
        public string MergeOrderIds { get; set; }
        public string NeedingAttention { get; set; }
        public decimal Newprice { get; set; }
        public decimal OnlinePaymentDiscounts { get; set; }
        public decimal Price { get; set; }
        public string PrintFileName { get; set; }
        public string QitemTitle { get; set; }
        public string ReceName { get; set; }
        public string Remind { get; set; }
        public long? RemindLogId { get; set; }
        public decimal? RemindPrice { get; set; }
        public int? RemindType { get; set; }
        public string Sender { get; set; }
        public string SenderAddress { get; set; }
        public string SenderTel { get; set; }
        public int? shopId { get; set; }
        /// <summary>
        /// A DateTime here, while sLogisticsOrder keeps StartDate as text.
        /// </summary>
        public DateTime StartDate { get; set; }
        public int? SupplierId { get; set; }
        public string ThirdPlatformOrderNo { get; set; }
        public int UserId { get; set; }
        public string UserIdAndFahuoType { get; set; }
        public string UserTel { get; set; }
        public int? WareHouseId { get; set; }
        public string WareHouseName { get; set; }
    }

    /// <summary>
    /// 物流订单（入仓记录 LogisticsOrder）
    /// </summary>
    public class sLogisticsOrder
    {
        /// <summary>
        /// Database identity. It is not in SaveColumns, so SaveOrderBySql never writes it and hands
        /// the new value back through newId.
        /// </summary>
        public long Id { get; set; }
        public int UserId { get; set; }
        public long CreateId { get; set; }
        public string CreateName { get; set; }
        public string ContactName { get; set; }
        public string ContactAddress { get; set; }
        public string ContactTelePhone { get; set; }
        public string ReceiveName { get; set; }
        public string ReceiveAddress { get; set; }
        public string ReceiveTelePhone { get; set; }
        public string ReceiveRegionId { get; set; }
        /// <summary>
        /// Computed in GetOrderInfo as receiver name, a space and phone; it is never saved.
        /// </summary>
        public string ReceiveInfo { get; set; }
        public int? ShopId { get; set; }
        public int? ThirdPlatformId { get; set; }
        public string ThirdPlatformOrderNo { get; set; }
        public string CytMallId { get; set; }
        /// <summary>
        /// Text, because ToList formats a DateTime column into a string as yyyy-MM-dd HH:mm:ss.fff.
        /// </summary>
        public string StartDate { get; set; }
        public string GradeName { get; set; }
        /// <summary>
        /// Company, Hjg, RouteName, GroupId and DaBanNo can be read from rows but are not among the
        /// columns SaveOrderBySql inserts.
        /// </summary>
        public string Company { get; set; }
        public string MergeOrderIdInfos { get; set; }
        public string MergeOrderIds { get; set; }
        public string Remind { get; set; }
        public decimal? RemindPrice { get; set; }
        public long? RemindLogId { get; set; }
        public int? RemindType { get; set; }
        public string UserIdAndFahuotype { get; set; }
        public int CarrierCompanyId { get; set; }
        public bool IsCollection { get; set; }
        public bool IsExpressSingle { get; set; }
        public decimal OrderSumPrice { get; set; }
        public decimal CollectionMoney { get; set; }
        public decimal PayCollectionMoney { get; set; }
        public string NeedingAttention { get; set; }
        /// <summary>
        /// Holds LogisticsStatus numbers, and also 50, which TheirDeliveryUpdate writes.
        /// </summary>
        public int Status { get; set; }
        public int OrderForm { get; set; }
        public string LocalName { get; set; }
        public string PrintFileName { get; set; }
        public string Qitems { get; set; }
        public string OrderNum { get; set; }
        /// <summary>
        /// Box count. SaveOrderBySql adds one LogisticsOrder_List row per unit, and
        /// AdditionGoodsQtyByYC raises the count by one.
        /// </summary>
        public int Goods_Qty { get; set; }
        public string SupplierId { get; set; }
        /// <summary>
        /// DistributorName below is an object so that a DBNull survives ToList and passes back into
        /// the insert as it is.
        /// </summary>
        public int? DistributorId { get; set; }
        /// <summary>配送员，库中为空时为 DBNull（打印时按地址补取）</summary>
        public object DistributorName { get; set; }
        public string DistributorTelePhone { get; set; }
        public int? WarhoursCode { get; set; }
        public string WareHouseName { get; set; }
        public string RouteName { get; set; }
        /// <summary>
        /// Set by CreateOrderGroup. NULL or 0 means the order belongs to no group, which
        /// GetOrderInfoByUserId relies on.
        /// </summary>
        public int? GroupId { get; set; }
        public string DaBanNo { get; set; }
        public string Hjg { get; set; }
    }

    /// <summary>
    /// 物流订单的一箱（LogisticsOrder_List）
    /// </summary>
    public class sLogisticsOrder_List
    {
    }

    /// <summary>
    /// 合并发货的订单组（商城合并单）
    /// </summary>
    public class sTsHpOrder
    {
        /// <summary>
        /// Filled from MergeOrderIds. GetOrderByHP selects no column named RegionFullName, so that
        /// property keeps its default.
        /// </summary>
        public string ids { get; set; }
        public string ShipTo { get; set; }
        public string CellPhone { get; set; }
        public string RegionFullName { get; set; }
        public string Address { get; set; }
    }

    /// <summary>
    /// 登录用户
    /// </summary>
    public class sUserInfo
    {
        public int? Id { get; set; }
        /// <summary>
        /// Login does not select the password column, so this stays null on a logged-in user.
        /// </summary>
        public string Password { get; set; }
        public int? RoleId { get; set; }
        public int? intShop { get; set; }
        public string SupplierCode { get; set; }
        public string RealName { get; set; }
    }

    /// <summary>
    /// 平台（供应商）
    /// </summary>
    public class sThirdPlatform
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// 仓库
    /// </summary>
    public class sWarhour
    {
        public int Id { get; set; }
        public string WarhoursName { get; set; }
    }

    /// <summary>
    /// 分页结果：总数与当前页数据
    /// </summary>
    public class sPage
    {
        /// <summary>
        /// Total row count across all pages; dgData holds only the requested page.
        /// </summary>
        public int intCount { get; set; }
        public DataTable dgData { get; set; }
    }

    /// <summary>
    /// 地址匹配到的业务员（库中为空时为 DBNull）
    /// </summary>
    public class sArea
    {
        /// <summary>
        /// These are object rather than string so that ToList keeps DBNull when the matched area
        /// has no salesman data.
        /// </summary>
        public object AdminID { get; set; }
        public object RealName { get; set; }
        public object strMobile { get; set; }
    }

    /// <summary>
    /// 签单方式：true 为新打印机（快递签单）
    /// </summary>
    public static class IsNewPrint
    {
        /// <summary>
        /// One static flag for the whole process, shared by every caller that reads or sets it.
        /// </summary>
        public static bool IsNewP { get; set; }
    }

    /// <summary>
    /// 港澳地址识别
    /// </summary>
    public static class AddressRegion
    {
        public static bool IsHongKong(string address)
        {
            // A plain substring test anywhere in the text; a null address gives false.
            return address != null && address.Contains("香港");
        }

        public static bool IsMacao(string address)
        {
            return address != null && address.Contains("澳门");
        }
    }
}
