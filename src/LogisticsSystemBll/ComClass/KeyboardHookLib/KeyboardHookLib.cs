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
    /// 键盘监听：通过 Application.AddMessageFilter 把本程序窗口的每个 WM_KEYDOWN 交给处理方法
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
            if (m.Msg == WM_KEYDOWN)
                clientMethod(new HookStruct { vkCode = (int)m.WParam & 0xFFFF });
            return false;
        }
    }
}
