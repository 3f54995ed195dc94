namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    using System.Windows.Forms;
    using LogisticsSystemBll.Helper;

    public static class ShuakaUser
    {
        public static int msgNum { get; set; }
        public static long UserId { get; set; }
        public static long Id { get; set; }
        public static bool isuser { get; set; }
        public static string MyName { get; set; }
        public static string IdNumber { get; set; }
        public static string IDNo { get; set; }
    }
}
