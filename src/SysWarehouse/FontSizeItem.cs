/*
 * Pairs display text with an integer value, so list controls show the text through ToString while
 * code reads Value.
 */
namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    /// <summary>
    /// 下拉框选项：显示文字与值
    /// </summary>
    public class FontSizeItem
    {
        public string Text;
        public int Value;

        public FontSizeItem(string text, int value)
        {
            Text = text;
            Value = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
