// 代替 CSkin 皮肤库的窗体基类 CCWin.CCSkinMain：就是普通的 Form，
// 只换肤的属性只保存设定的值。
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    public class CCSkinMain : Form
    {
        /// <summary>
        /// Stored only; CSkin draws its frame from these.
        /// </summary>
        public bool BackLayout { get; set; }
        public bool ShowDrawIcon { get; set; }
        public bool CanResize { get; set; }
        public Size CloseBoxSize { get; set; }
        public Size MaxSize { get; set; }
        public Size MiniSize { get; set; }
        public Point ControlBoxOffset { get; set; }
    }
}
