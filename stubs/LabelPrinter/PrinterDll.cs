// 代替标签打印机 SDK（BPLA 指令集）：不连打印机，每条指令按调用的样子追加一行到
// PrinterDll.OutputFile（默认程序目录下的 label.txt），以便读回打出的标签。
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TALTANO.YJ.LogisticsSystem.ComClass.ComClass
{
    public static class PrinterDll
    {
        /// <summary>记录打印指令的文本文件</summary>
        public static string OutputFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "label.txt");

        public static int BPLA_Set(int a, int b, int c)
        {
            return Write("BPLA_Set", a, b, c);
        }

        public static int BPLA_SetEnd(int offset)
        {
            return Write("BPLA_SetEnd", offset);
        }

        public static int BPLA_StartArea(int a, int b, int c, int d, int e, int f, int g, int h)
        {
            return Write("BPLA_StartArea", a, b, c, d, e, f, g, h);
        }

        public static int BPLA_PrintBox(int x1, int y1, int x2, int y2, int a, int b, int c)
        {
            return Write("BPLA_PrintBox", x1, y1, x2, y2, a, b, c);
        }

        public static int BPLA_PrintLine(int x1, int y1, int x2, int y2, int width)
        {
            return Write("BPLA_PrintLine", x1, y1, x2, y2, width);
        }

        public static int BPLA_PrintQR(string data, int x, int y, int a, int b, int c, int d)
        {
            return Write("BPLA_PrintQR", data, x, y, a, b, c, d);
        }

        public static int BPLA_PrintTruetype(string text, int x, int y, string font, int size, int style)
        {
            return Write("BPLA_PrintTruetype", text, x, y, font, size, style);
        }

        public static int BPLA_PrintBarcode(string data, int x, int y, int a, int b, int c, int d, int e, string f)
        {
            return Write("BPLA_PrintBarcode", data, x, y, a, b, c, d, e, f);
        }

        public static int BPLA_Print(int a, int b, int c)
        {
            return Write("BPLA_Print", a, b, c);
        }

        public static int BPLA_CloseUsb()
        {
            return Write("BPLA_CloseUsb");
        }

        /// <summary>一条指令一行：名称(参数, ...)，字符串加引号；返回 0（成功）</summary>
        internal static int Write(string name, params object[] args)
        {
            List<string> parts = new List<string>();
            foreach (object arg in args)
                parts.Add(arg is string ? "\"" + arg + "\"" : Convert.ToString(arg));
            File.AppendAllText(OutputFile, name + "(" + string.Join(", ", parts) + ")" + Environment.NewLine, Encoding.UTF8);
            // No printer is reached and every call returns 0, so a printer error that the SDK
            // would report never shows up here.
            return 0;
        }
    }

    public static class PrintHelper
    {
        /// <summary>打开打印机（这里是指令文件）；成功返回空串，否则返回错误信息</summary>
        public static string InitPrinter()
        {
            try
            {
                PrinterDll.Write("InitPrinter");
                return "";
            }
            catch (Exception ex)
            {
                return "打印机初始化失败:" + ex.Message;
            }
        }
    }
}
