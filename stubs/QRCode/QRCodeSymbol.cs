// 代替 ThoughtWorks.QRCode 的 ThoughtWorks.QRCode.Codec.Data：由 QRCoder 以字节模式编出二维码的模块矩阵。
using System.Collections;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec.Data
{
    internal static class QRCodeSymbol
    {
        /// <summary>去掉四周静区后的模块矩阵，true 为深色</summary>
        public static bool[][] Modules(byte[] data, string errorCorrection)
        {
            QRCodeGenerator.ECCLevel level = (QRCodeGenerator.ECCLevel)System.Enum.Parse(typeof(QRCodeGenerator.ECCLevel), errorCorrection);
            using (QRCodeData code = QRCodeGenerator.GenerateQrCode(data, level))
            {
                const int quiet = 4;
                int size = code.ModuleMatrix.Count - 2 * quiet;
                bool[][] modules = new bool[size][];
                for (int y = 0; y < size; y++)
                {
                    BitArray row = code.ModuleMatrix[y + quiet];
                    modules[y] = new bool[size];
                    for (int x = 0; x < size; x++)
                        modules[y][x] = row[x + quiet];
                }
                return modules;
            }
        }
    }
}
