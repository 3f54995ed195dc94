namespace LogisticsSystemBll.Model
{
    /// <summary>
    /// 入仓方
    /// </summary>
    public enum WarhourType
    {
        印捷 = 1
    }
}
