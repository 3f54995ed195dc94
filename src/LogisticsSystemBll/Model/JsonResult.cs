/*
 * Holds an interface call's result as an integer status and a text message.
 */
namespace LogisticsSystemBll.Model
{
    /// <summary>
    /// 接口返回结果（Statue 0 为成功）
    /// </summary>
    public class JsonResult
    {
        public int Statue { get; set; }

        public string Msg { get; set; }
    }
}
