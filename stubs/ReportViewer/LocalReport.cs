// 代替 ReportViewer（Microsoft.Reporting.WinForms）的 LocalReport：不读 .rdlc 版式，
// Render 通过 CreateStreamCallback 交出一页最小的合法 EMF（EMR_HEADER + EMR_EOF，页面大小取自 deviceInfo），
// 并把各数据源的行以文本追加到 LocalReport.OutputFile（默认程序目录下的 reports.txt），
// 以便读回一张单据上印的内容。
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class Warning
    {
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; }
        public object Value { get; }
    }

    public sealed class LocalReport
    {
        /// <summary>报表内容（数据源的行）写入的文本文件</summary>
        public static string OutputFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reports.txt");

        private readonly List<ReportDataSource> dataSources = new List<ReportDataSource>();

        public IList<ReportDataSource> DataSources
        {
            get { return dataSources; }
        }

        public string ReportEmbeddedResource { get; set; }
        public bool EnableExternalImages { get; set; }

        /// <summary>
        /// Refresh does nothing here; the real LocalReport reprocesses the report.
        /// </summary>
        public void Refresh()
        {
        }

        /// <summary>
        /// The format argument is ignored and one blank EMF page is always written; the real
        /// LocalReport renders the .rdlc layout in the requested format, calling createStream once
        /// per page.
        /// </summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(deviceInfo);
            int width = ToHundredthMm(doc.SelectSingleNode("//PageWidth"), 21000);
            int height = ToHundredthMm(doc.SelectSingleNode("//PageHeight"), 29700);

            StringBuilder text = new StringBuilder();
            text.AppendLine("== " + ReportEmbeddedResource + " " + width / 1000.0 + "cm x " + height / 1000.0 + "cm");
            foreach (ReportDataSource source in dataSources)
            {
                text.AppendLine("[" + source.Name + "]");
                // Only a DataTable works here; the real ReportDataSource also accepts other data
                // such as enumerables.
                DataTable table = (DataTable)source.Value;
                List<string> cells = new List<string>();
                foreach (DataColumn column in table.Columns)
                    cells.Add(column.ColumnName);
                text.AppendLine(string.Join("\t", cells));
                foreach (DataRow row in table.Rows)
                {
                    cells.Clear();
                    foreach (object value in row.ItemArray)
                        cells.Add(Convert.ToString(value).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' '));
                    text.AppendLine(string.Join("\t", cells));
                }
            }
            File.AppendAllText(OutputFile, text.ToString(), Encoding.UTF8);

            Stream page = createStream(ReportEmbeddedResource, "emf", null, "image/emf", true);
            byte[] emf = Emf(width, height);
            page.Write(emf, 0, emf.Length);
            warnings = new Warning[0];
        }

        /// <summary>"11cm"、"105mm"、"4in" 换算成 0.01 毫米</summary>
        private static int ToHundredthMm(XmlNode node, int defaultValue)
        {
            if (node == null)
                return defaultValue;
            string v = node.InnerText.Trim().ToLowerInvariant();
            double factor = v.EndsWith("cm") ? 1000 : v.EndsWith("mm") ? 100 : v.EndsWith("in") ? 2540 : 0;
            if (factor == 0)
                return defaultValue;
            return (int)(double.Parse(v.Substring(0, v.Length - 2), CultureInfo.InvariantCulture) * factor);
        }

        /// <summary>一页空白 EMF：EMR_HEADER（88 字节，nHandles 1）与 EMR_EOF（20 字节）</summary>
        private static byte[] Emf(int width, int height)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // 参考设备：每毫米 10 像素
            int pxW = width / 10, pxH = height / 10;
            w.Write(1); w.Write(88);                              // EMR_HEADER
            w.Write(0); w.Write(0); w.Write(pxW - 1); w.Write(pxH - 1);   // rclBounds（像素）
            w.Write(0); w.Write(0); w.Write(width - 1); w.Write(height - 1); // rclFrame（0.01 毫米）
            w.Write(0x464D4520);                                  // " EMF"
            w.Write(0x10000);                                     // nVersion
            w.Write(108);                                         // nBytes
            w.Write(2);                                           // nRecords
            w.Write((short)1); w.Write((short)0);                 // nHandles, sReserved
            w.Write(0); w.Write(0); w.Write(0);                   // nDescription, offDescription, nPalEntries
            w.Write(3200); w.Write(2400);                         // szlDevice（像素）
            w.Write(320); w.Write(240);                           // szlMillimeters
            w.Write(14); w.Write(20); w.Write(0); w.Write(16); w.Write(20); // EMR_EOF
            w.Flush();
            return ms.ToArray();
        }
    }
}
