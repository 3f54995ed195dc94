/*
 * Defines the numeric codes that the warehouse code stores as plain ints: user roles, logistics
 * order status and order source.
 */
namespace SysWarehouse.Model
{
    /// <summary>
    /// 角色（与用户表 UserInfo.RoleId 对应）
    /// </summary>
    public enum RoleInfo
    {
        /// <summary>
        /// Each value is the number stored in the database, so renumbering a member detaches the
        /// rows that already hold it.
        /// </summary>
        担当 = 1,
        YiDaYinLuYou = 2,
        YiDaYIn = 3,
        CaiGouYuan = 4,
        Kefu = 5,
        YBadmin = 6,
        ralledex = 7,
        物流标签 = 8,
        收单处理 = 9,
        企业账号 = 10,
        Warehousekeeper = 11,
        LogisticsSupplier = 12,
        转第三方平台操作者 = 13,
        供应商 = 14,
        DaBanRuCangRole = 15,
        KuaiDiRole = 16,
        BackWayBillCodeRole = 17,
        YinMiSalesManager = 18,
        CityWarehouse = 19
    }

    /// <summary>
    /// 物流订单状态（LogisticsOrder.Status）
    /// </summary>
    public enum LogisticsStatus
    {
        /// <summary>
        /// UpdateOrder sets RuCang (5) and WarhoursOrder sets InStorage (6). TheirDeliveryUpdate
        /// writes 50, which has no member here.
        /// </summary>
        UnkonwStatus = 1,       //待揽件
        DaiShenHe = 2,          //待审核
        DaiChuKu = 3,           //待出库
        IncomingWarehouse = 4,  //在途入仓
        RuCang = 5,             //入仓
        InStorage = 6,          //已入库
        WaitPack = 7,           //待打包
        YiDaYin = 8,            //已打印
        YiQianShou = 9          //已签收
    }

    /// <summary>
    /// 订单来源（LogisticsOrder.OrderForm）
    /// </summary>
    public enum OrderFrom
    {
        /// <summary>
        /// This is the only order source defined.
        /// </summary>
        Platform = 4
    }
}
