/*
 * Same box-label warehouse entry as BackWarhours; only the form name and title change after the
 * base constructor builds the controls.
 */
namespace TALTANO.YJ.LogisticsSystem.印捷入仓
{
    /// <summary>
    /// 滞留订单入仓
    /// </summary>
    public class RetentionWarhours : BackWarhours
    {
        public RetentionWarhours()
        {
            this.Name = "RetentionWarhours";
            this.Text = "滞留订单入仓";
        }
    }
}
