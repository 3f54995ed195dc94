// 代替 ThoughtWorks.QRCode 的二维码编码器（ThoughtWorks.QRCode.Codec.QRCodeEncoder）：
// 编码交给 QRCoder，再按 QRCodeScale 画成 System.Drawing.Bitmap。
using System.Drawing;
using System.Text;
using ThoughtWorks.QRCode.Codec.Data;
using ThoughtWorks.QRCode.Codec.Util;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE
        {
            BYTE
        }

        public enum ERROR_CORRECTION
        {
            M
        }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }
        /// <summary>每个模块的像素数</summary>
        public int QRCodeScale { get; set; } = 4;
        /// <summary>0 为自动选最小的版本（QRCoder 总是这样选）</summary>
        public int QRCodeVersion { get; set; }

        /// <summary>
        /// Mode and version are ignored here; the ThoughtWorks encoder uses both when building the
        /// symbol.
        /// </summary>
        public Bitmap Encode(string content, Encoding encoding)
        {
            bool[][] modules = QRCodeSymbol.Modules(encoding.GetBytes(content), QRCodeErrorCorrect.ToString());
            return QRCodeUtility.ToBitmap(modules, QRCodeScale);
        }
    }
}
