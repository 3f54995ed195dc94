/*
 * Plays a sound file by passing its path to sSound.PlaySound.
 */
using SysWarehouse.Common;

namespace LogisticsSystemBll.ComClass
{
    /// <summary>
    /// 播放提示音
    /// </summary>
    public static class Sound
    {
        public static void PlaySound(string path)
        {
            sSound.PlaySound(path);
        }
    }
}
