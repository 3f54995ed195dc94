namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    using System.Windows.Forms;
    using LogisticsSystemBll.Helper;

    public static class YinorderSorder
    {
        public static long OperatorId { get; set; }
        public static long OrderId { get; set; }
        public static long Id { get; set; }
    }
}
