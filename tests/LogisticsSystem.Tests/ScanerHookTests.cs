/*
 * Checks that `ScanerHook` turns a run of key-down messages ending in Enter into one scan result.
 * The messages go straight to `PreFilterMessage`, so no real keyboard is involved.
 */
using System;
using System.Windows.Forms;
using SysWarehouse.Common;
using Xunit;

namespace LogisticsSystem.Tests
{
    public class ScanerHookTests
    {
        [Fact]
        public void QuickRunOfKeysEndedByEnterRaisesOneScan()
        {
            ScanerHook hook = new ScanerHook();
            string result = null;
            // The event handler keeps the last `Result`, so a second event would replace the
            // first.
            hook.ScanerEvent += codes => result = codes.Result;
            Assert.True(hook.Start());
            // Windows virtual-key codes for 1, 2, 3, minus, 4, 5 and Enter, each sent as
            // `WM_KEYDOWN` (0x100), which together give "123-45".
            foreach (int vk in new[] { 0x31, 0x32, 0x33, 0xBD, 0x34, 0x35, 0x0D })
            {
                Message m = Message.Create(IntPtr.Zero, 0x100, (IntPtr)vk, IntPtr.Zero);
                hook.PreFilterMessage(ref m);
            }
            Assert.True(hook.Stop());
            Assert.Equal("123-45", result);
        }
    }
}
