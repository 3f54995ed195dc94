namespace LogisticsSystemBll.Model
{
    /// <summary>
    /// 扣费类型
    /// </summary>
    public enum UserWarnMoneyType
    {
        自提 = 17
    }

    /// <summary>
    /// 扣费金额
    /// </summary>
    public enum UserWarnMoneyAmount
    {
        /// <summary>
        /// 省内奖励
        /// </summary>
        ProvincialReward = 2
    }
}
