/*
 * Plays the wave file at a path asynchronously, creating a new player for each call.
 */
using System.Media;

namespace SysWarehouse.Common
{
    /// <summary>
    /// 播放提示音
    /// </summary>
    public static class sSound
    {
        public static void PlaySound(string path)
        {
            new SoundPlayer(path).Play();
        }
    }
}
