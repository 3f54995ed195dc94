/*
 * Hands each key-down to one handler while the handler's own form is the active one, using an
 * application-wide message filter.
 */
using System.Windows.Forms;

namespace LogisticsSystemBll.ComClass.KeyboardHookLib
{
    /// <summary>
    /// 按键信息
    /// </summary>
    public struct HookStruct
    {
        public int vkCode;
    }

    /// <summary>
    /// 键盘监听：通过 Application.AddMessageFilter 把处理方法所在窗体里按下的每个 WM_KEYDOWN 交给处理方法
    /// （即只在该窗体为活动窗口时；Mono 下窗体打开对话框时收不到 Deactivate）
    /// </summary>
    public class KeyboardHookLib : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;

        public delegate void ProcessKeyHandle(HookStruct hookStruct);

        private ProcessKeyHandle clientMethod;

        public void InstallHook(ProcessKeyHandle clientMethod)
        {
            this.clientMethod = clientMethod;
            Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            Control target = Control.FromHandle(m.HWnd);
            // The handler fires only when the form of the keyed control is the delegate's Target,
            // so it must be an instance method of that form. Returning false lets the key still
            // reach the control.
            if (m.Msg == WM_KEYDOWN && target != null && target.FindForm() == clientMethod.Target)
                clientMethod(new HookStruct { vkCode = (int)m.WParam & 0xFFFF });
            return false;
        }
    }
}
