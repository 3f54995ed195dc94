namespace LogisticsSystemBll.Model
{
    /// <summary>
    /// 扣费规则
    /// </summary>
    public class Remind
    {
        /// <summary>
        /// 固定金额
        /// </summary>
        public decimal RemindNumber { get; set; }

        /// <summary>
        /// 单价区间对应金额
        /// </summary>
        public decimal PriceRatioRemind { get; set; }

        /// <summary>
        /// 比较符号（&gt; &gt;= == &lt;= &lt;）
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// 单价区间
        /// </summary>
        public decimal PriceRatio { get; set; }
    }
}
