/*
 * Turns a barcode scanner's keyboard-style input into whole codes. Once Start adds this object as
 * an application message filter, each WM_KEYDOWN seen while started is mapped to a character and
 * buffered. A gap of more than 100 ms since the previous key clears the buffer, so slow hand
 * typing does not join a scan. Enter with a non-empty buffer raises ScanerEvent with the text and
 * clears the buffer. Stop only lowers a flag, so the filter stays registered and later Start calls
 * reuse it. Keys are never consumed, so windows still receive them.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SysWarehouse.Common
{
    /// <summary>
    /// 扫码枪监听：扫码枪按键盘输入，快速连续的按键以回车结束即为一次扫码。
    /// 通过 Application.AddMessageFilter 接收本程序窗口的 WM_KEYDOWN（WParam 为虚拟键码）。
    /// </summary>
    public class ScanerHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        /// <summary>
        /// 两次按键的最大间隔（毫秒），超过则重新开始
        /// </summary>
        private const int MaxKeyInterval = 100;

        public delegate void ScanerDelegate(ScanerCodes codes);

        public event ScanerDelegate ScanerEvent;

        public class ScanerCodes
        {
            public string Result { get; set; }
        }

        private bool isAdded;
        private bool isStart;
        private readonly StringBuilder keys = new StringBuilder();
        private DateTime lastKey = DateTime.MinValue;

        /// <summary>
        /// 开始监听（过滤器只加一次，停止后不移除，避免在消息处理中修改过滤器列表）
        /// </summary>
        public bool Start()
        {
            if (!isAdded)
            {
                Application.AddMessageFilter(this);
                isAdded = true;
            }
            keys.Clear();
            isStart = true;
            return true;
        }

        public bool Stop()
        {
            isStart = false;
            keys.Clear();
            return true;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (!isStart || m.Msg != WM_KEYDOWN)
                return false;
            // Letter keys map to their uppercase codes, so 'a' and 'A' both append 'A', and
            // digit-row codes equal their ASCII digits.
            int vk = (int)m.WParam & 0xFFFF;
            DateTime now = DateTime.Now;
            // Keys at 0, 40 and 90 ms stay in one code, while a key at 250 ms starts a new one.
            if ((now - lastKey).TotalMilliseconds > MaxKeyInterval)
                keys.Clear();
            lastKey = now;
            if (vk == (int)Keys.Enter)
            {
                if (keys.Length > 0)
                {
                    ScanerCodes codes = new ScanerCodes { Result = keys.ToString() };
                    keys.Clear();
                    if (ScanerEvent != null)
                        ScanerEvent(codes);
                }
            }
            else if (vk == (int)Keys.OemMinus || vk == (int)Keys.Subtract)
                keys.Append('-');
            else if (vk >= (int)Keys.NumPad0 && vk <= (int)Keys.NumPad9)
                keys.Append((char)('0' + vk - (int)Keys.NumPad0));
            else if ((vk >= (int)Keys.D0 && vk <= (int)Keys.D9) || (vk >= (int)Keys.A && vk <= (int)Keys.Z))
                keys.Append((char)vk);
            return false;
        }
    }
}
