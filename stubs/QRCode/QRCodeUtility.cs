// 代替 ThoughtWorks.QRCode 的 ThoughtWorks.QRCode.Codec.Util：把模块矩阵画成白底黑块的位图。
using System.Drawing;

namespace ThoughtWorks.QRCode.Codec.Util
{
    internal static class QRCodeUtility
    {
        public static Bitmap ToBitmap(bool[][] modules, int scale)
        {
            int size = modules.Length * scale;
            Bitmap image = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                for (int y = 0; y < modules.Length; y++)
                    for (int x = 0; x < modules.Length; x++)
                        if (modules[y][x])
                            g.FillRectangle(Brushes.Black, x * scale, y * scale, scale, scale);
            }
            return image;
        }
    }
}
