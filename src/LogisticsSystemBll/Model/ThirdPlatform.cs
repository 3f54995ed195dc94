/*
 * Holds a supply platform's id and name.
 */
namespace LogisticsSystemBll.Model
{
    /// <summary>
    /// 供应平台
    /// </summary>
    public class ThirdPlatform
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
