using System.Configuration;

namespace pub
{
    /// <summary>
    /// 本机设置
    /// </summary>
    public static class config
    {
        /// <summary>
        /// 发货单打印机
        /// </summary>
        public static string orderPrinter = ConfigurationManager.AppSettings["orderPrinter"];
    }
}
