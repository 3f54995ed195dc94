namespace LogisticsSystemBll.Model
{
    /// <summary>
    /// 入仓方
    /// </summary>
    public enum WarhourString
    {
        印捷 = 1
    }
}
