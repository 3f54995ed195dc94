/*
 * Prints logistics labels and order sheets in two ways. Print, Print_Addtion and Print_PackNo send
 * drawing commands straight to a label printer through PrinterDll: each label is opened with
 * BPLA_StartArea, filled with boxes, lines, text and QR codes at fixed coordinates, and sent with
 * BPLA_Print. Print_AddtionNew and PrintSendOrderInfo instead fill an embedded RDLC LocalReport
 * and render it into EMF page streams that OrderCreateStream collects in pageStreams. Print then
 * sends those pages to the default Windows printer, and PrintPage draws one page per call. Before
 * printing, Print reads the spooler status word through the winspool imports and can refuse the
 * job.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using System.Drawing;
using pub;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using TALTANO.YJ.LogisticsSystem.ComClass.ComClass;
using LogisticsSystemBll.Model;
using SysWarehouse.Model;
using SysWarehouse.Socket.Common;


namespace TALTANO.YJ.LogisticsSystem.ComClass
{
    public partial class PrintOrderBll
    {
        
        /// <summary>
        /// Order data access used by Print and Print_Addtion. The RDLC methods load orders through
        /// Util instead.
        /// </summary>
        LogisticsSystemBll.LogisticsOrderBll bll = new LogisticsSystemBll.LogisticsOrderBll();
        /// <summary>
        /// Mirrors the Win32 PRINTER_INFO_2 record that GetPrinterStatusInt copies out of the
        /// spooler buffer. Only Status is read. Field order and types must match the native layout,
        /// because fields are read by position. A C# struct defaults to sequential layout and ANSI
        /// strings, which fits the ANSI GetPrinterA entry point.
        /// </summary>
        internal struct PRINTER_INFO_2
        {
            public string pServerName;
            public string pPrinterName;
            public string pShareName;
            public string pPortName;
            public string pDriverName;
            public string pComment;
            public string pLocation;
            public IntPtr pDevMode;
            public string pSepFile;
            public string pPrintProcessor;
            public string pDatatype;
            public string pParameters;
            public IntPtr pSecurityDescriptor;
            public uint Attributes;
            public uint Priority;
            public uint DefaultPriority;
            public uint StartTime;
            public uint UntilTime;
            public uint Status;
            public uint cJobs;
            public uint AveragePPM;
        }
        //枚举状态  
        [FlagsAttribute]
        internal enum PrinterStatus
        {
            /// <summary>
            /// Each member is a single bit of the spooler status word, so several can be set at
            /// once. GetPrinterStatus only matches a word holding exactly one of them, while Print
            /// tests the bits with a mask.
            /// </summary>
            PRINTER_STATUS_BUSY = 512,
            PRINTER_STATUS_DOOR_OPEN = 4194304,
            PRINTER_STATUS_ERROR = 2,
            PRINTER_STATUS_INITIALIZING = 32768,
            PRINTER_STATUS_IO_ACTIVE = 256,
            PRINTER_STATUS_MANUAL_FEED = 32,
            PRINTER_STATUS_NO_TONER = 262144,
            PRINTER_STATUS_NOT_AVAILABLE = 4096,
            PRINTER_STATUS_OFFLINE = 128,
            PRINTER_STATUS_OUT_OF_MEMORY = 2097152,
            PRINTER_STATUS_OUTPUT_BIN_FULL = 2048,
            PRINTER_STATUS_PAGE_PUNT = 524288,
            PRINTER_STATUS_PAPER_JAM = 8,
            PRINTER_STATUS_PAPER_OUT = 16,
            PRINTER_STATUS_PAPER_PROBLEM = 64,
            PRINTER_STATUS_PAUSED = 1,
            PRINTER_STATUS_PENDING_DELETION = 4,
            PRINTER_STATUS_PRINTING = 1024,
            PRINTER_STATUS_PROCESSING = 16384,
            PRINTER_STATUS_TONER_LOW = 131072,
            PRINTER_STATUS_USER_INTERVENTION = 1048576,
            PRINTER_STATUS_WAITING = 536870912,
            PRINTER_STATUS_WARMING_UP = 65536
        }
        /// <summary>
        /// 打印机工作中的状态位（打印、处理、传输、忙、等待、预热）：这时仍可接着打印
        /// </summary>
        internal const PrinterStatus PrinterAtWork = PrinterStatus.PRINTER_STATUS_PRINTING | PrinterStatus.PRINTER_STATUS_PROCESSING | PrinterStatus.PRINTER_STATUS_IO_ACTIVE
            | PrinterStatus.PRINTER_STATUS_BUSY | PrinterStatus.PRINTER_STATUS_WAITING | PrinterStatus.PRINTER_STATUS_WARMING_UP;
        /// <summary>
        /// Shared by all three label methods as one corner of the outer box, opposite the corner
        /// (860,560). The vertical divider at x=430 also ends at yStart.
        /// </summary>
        int xStart = 5;
        int yStart = 55;
        
        /// <summary>
        /// Passed to OpenPrinter with every field at its default: no datatype, no device mode and
        /// DesiredAccess 0.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct structPrinterDefaults
        {
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pDatatype;
            public IntPtr pDevMode;
            [MarshalAs(UnmanagedType.I4)]
            public int DesiredAccess;
        }
        
       
        /// <summary>
        /// Unicode entry point. It opens the named printer and returns a handle that must be passed
        /// to ClosePrinter.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "OpenPrinter", SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = false,
        CallingConvention = CallingConvention.StdCall),SuppressUnmanagedCodeSecurityAttribute()]
        internal static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPTStr)] string printerName, out IntPtr phPrinter, ref structPrinterDefaults pd);
        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, CharSet = CharSet.Unicode, ExactSpelling = false,
            CallingConvention = CallingConvention.StdCall), SuppressUnmanagedCodeSecurityAttribute()]
        internal static extern bool ClosePrinter(IntPtr phPrinter);
        /// <summary>
        /// The ANSI GetPrinterA is bound by exact name. GetPrinterStatusInt calls it twice: once
        /// with no buffer to learn the size, then with a buffer of that size.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "GetPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true,
        CallingConvention = CallingConvention.StdCall)]
        internal static extern bool GetPrinter(IntPtr hPrinter, Int32 dwLevel, IntPtr pPrinter, Int32 dwBuf, out Int32 dwNeeded);
        /// <summary>
        /// Loads the order matching id, platform id and route id, then prints one label per box, so
        /// Goods_Qty sets the number of labels. Each label carries "Id-NNN". For example, Id 1234
        /// with Goods_Qty 3 gives 1234-001, 1234-002 and 1234-003. No match, or a null first row,
        /// prints nothing.
        /// </summary>
        public void Print(string id, string ThirdPlatformId, int RouleId)
        {
            try
            {
                List<LogisticsOrder> list = bll.GetOrderInfo("", ThirdPlatformId, RouleId, id, "");
                if (list == null || list.Count == 0)
                    return;
                // Only the first returned order is used, even when several match.
                LogisticsOrder model = list[0];
                if (model == null)
                    return;

                #region
                // InitPrinter reports failure as a non-empty message. It is raised before any
                // label command is sent.
                string errorMessge = PrintHelper.InitPrinter();
                if (!string.IsNullOrEmpty(errorMessge)) throw new Exception(errorMessge);
               
                // A zero or negative box count leaves the loop body unrun, so no label is printed.
                for (int i = 0; i < model.Goods_Qty; i++)
                {
                // textY is reset to 500 for every label and moves down as each text line is
                // placed. Each line step is lineGap plus a small extra.
                int lineGap = 30;
                int textY = 500;
                // The box number is padded to three digits, so box 7 becomes "007". From box 1000
                // the suffix grows to four digits.
                string queueOutOrderNo = model.Id.ToString() + "-" + (i + 1).ToString().PadLeft(3, '0');
               
                // The start offsets only need setting before the first label. Later labels in the
                // same run use the continuous-mode offset given to BPLA_SetEnd.
                if (i == 0)
                {
                    //设置首张小票起始位置偏移量,正数右扩/负数左缩进;
                    PrinterDll.BPLA_Set(0, 0, 1);
                    PrinterDll.BPLA_SetEnd(300);//后续小票起始位置偏移量（只在连续模式使用）,正数右扩/负数左缩进(默认120);
                }
                //启动打印区域
                int n1 = PrinterDll.BPLA_StartArea(1, 920, 0, 0, 0, 0, 0, 0);
               

                //打印外框
                n1 = PrinterDll.BPLA_PrintBox(xStart, yStart, 860, 560, 3, 3, 0);
                //条码水平线
                n1 = PrinterDll.BPLA_PrintLine(xStart, 540, 860, 540, 3);
                // These lines split the outer box into a header band and a lower band. The
                // vertical line at x=660 separates the QR area at the right from the address text.
                n1 = PrinterDll.BPLA_PrintLine(xStart, 150, 860, 150, 3);
                n1 = PrinterDll.BPLA_PrintLine(430, 150, 430, yStart, 3);
                n1 = PrinterDll.BPLA_PrintLine(660, 540, 660, 280, 3);
                //打印二维码
                string QRoutOrderNo = "QA," + queueOutOrderNo.PadRight(32, ' ');
                // The QR payload is "QA," followed by the label number padded with spaces to 32
                // characters. For example, "1234-008" (8 chars) gets 24 spaces, giving a
                // 35-character payload. A longer number is not cut.
                PrinterDll.BPLA_PrintQR(QRoutOrderNo, 670, 340, 5, 2, 0, 35);
               
                // Large label number at the top left. The platform order number goes to the right
                // of it on the same row.
                n1 = PrinterDll.BPLA_PrintTruetype(queueOutOrderNo, 70, 550, "黑体", 40, 0);

                n1 = PrinterDll.BPLA_PrintTruetype("订单编号:" + model.ThirdPlatformOrderNo, 540, 550, "黑体", 30, 0);
                //打印收件人
                int receiveNameLenh = 14;
                // Ceiling division into 14-character lines. For example, a 30-character name gives
                // 30 % 14 = 2, so 30 / 14 + 1 = 3 lines of 14, 14 and 2. An empty name gives 0
                // lines and no recipient text, and textY stays at 500.
                int nameCount = model.ReceiveName.Length % receiveNameLenh == 0 ? model.ReceiveName.Length / receiveNameLenh : model.ReceiveName.Length / receiveNameLenh + 1;

                string txtName = "";
                for (int xb = 0; xb < nameCount; xb++)
                {
                    // The length is the smaller of the characters left and 14, so the last piece
                    // never reads past the end of the name.
                    string txtreceive = model.ReceiveName.Substring(xb * receiveNameLenh, (model.ReceiveName.Length - xb * receiveNameLenh <= receiveNameLenh ? model.ReceiveName.Length - xb * receiveNameLenh : receiveNameLenh));

                        // Only the first line carries the recipient label. Later lines are
                        // indented with spaces so the name text lines up under it.
                        if (xb == 0)
                        {
                            txtName = "收件人： ";
                        }
                        else
                        {
                            txtName = "      ";
                        }
                    
                    n1 = PrinterDll.BPLA_PrintTruetype(txtName + txtreceive, 28, textY, "黑体", 26, 0);
                    // Each name line moves textY down by 40 (lineGap 30 plus 10). The phone line
                    // below uses the same step.
                    textY = textY - lineGap - 10;
                }

                n1 = PrinterDll.BPLA_PrintTruetype("联系电话： " + model.ReceiveTelePhone, 28, textY, "黑体", 30, 0);
                textY = textY - lineGap - 10;
                //打印收件人地址
                int addressLength = model.ReceiveAddress.Length;
                int addressLineChars = 16;
                int addressFontSize = 26;
                // Starts at 16 characters per line at font 26. An empty address gives 0 lines, and
                // the block below is skipped.
                int addressLineCount = Convert.ToInt32(Math.Ceiling((double)addressLength / (double)addressLineChars));//一行全拆分后行数
                // While the address needs more than four lines, the font drops by 5 and the line
                // widens by 7 characters. For example, 70 characters need ceil(70/16) = 5 lines;
                // one pass gives font 21 with 23 characters, and ceil(70/23) = 4, so the loop
                // ends. A 200-character address goes 13, 9, 7, then 6 lines at font 11 and 37
                // characters. The next pass sets font 6 and breaks.
                while (addressLineCount > 4)
                {
                    addressFontSize = addressFontSize - 5;
                    // The font has already been lowered before this test. The break therefore
                    // leaves it at the reduced value (for example 6) and leaves the line width and
                    // count from the previous pass.
                    if (addressFontSize <= 10)
                    {
                        break;
                    }
                    addressLineChars = addressLineChars + 7;
                    addressLineCount = Convert.ToInt32(Math.Ceiling((double)addressLength / (double)addressLineChars));//一行全拆分后行数
                }

                if (addressLength > 0)
                {
                    for (int xb = 0; xb < addressLineCount; xb++)
                    {
                        // At most four address lines are drawn. In the 200-character example, only
                        // 4 × 37 = 148 characters appear.
                        if (xb >= 4)
                        {
                            break;
                        }
                        // The length is the smaller of the remaining characters and
                        // addressLineChars, so the final piece holds the leftover characters.
                        string txtreceiveaddress = model.ReceiveAddress.Substring(xb * addressLineChars, (addressLength - xb * addressLineChars <= addressLineChars ? addressLength - xb * addressLineChars : addressLineChars));
                        if (xb == 0)
                        {
                            n1 = PrinterDll.BPLA_PrintTruetype("地址：" + txtreceiveaddress, 28, textY, "黑体", addressFontSize, 0);
                        }
                        else
                        {
                            n1 = PrinterDll.BPLA_PrintTruetype("      " + txtreceiveaddress, 28, textY, "黑体", addressFontSize, 0);
                        }
                        // Address lines step by lineGap alone, 30, tighter than the 40 used for
                        // the name and phone lines.
                        textY -= lineGap;
                    }
                }
                // Divides the recipient block from the sender/route block drawn below it.
                n1 = PrinterDll.BPLA_PrintLine(xStart, 280, 860, 280, 3);
                textY -= lineGap;
                //发货商的地址
                //原订单号，发货商和出货仓库
                int senderLineChars = 20;
                int senderLength = model.UserIdAndFahuotype.Length;
                // Same shrink rule as the address, but it starts at 20 characters per line and
                // font 30. For example, 90 characters need 5 lines; one pass gives font 25 with 27
                // characters and 4 lines.
                int senderFontSize = 30;
                int senderLineCount = Convert.ToInt32(Math.Ceiling((double)senderLength / (double)senderLineChars));//一行全拆分后行数
                while (senderLineCount > 4)
                {
                    senderFontSize = senderFontSize - 5;
                    if (senderFontSize <= 10)
                    {
                        break;
                    }
                    senderLineChars = senderLineChars + 7;
                    senderLineCount = Convert.ToInt32(Math.Ceiling((double)senderLength / (double)senderLineChars));//一行全拆分后行数
                }

                // The sender block always starts at y=240, whatever textY reached above, so it
                // sits just under the line at y=280.
                textY = 240;
                if (senderLength > 0)
                {
                    for (int xb = 0; xb < senderLineCount; xb++)
                    {
                        // Only three sender lines are drawn, even though the shrink loop allows up
                        // to four. A fourth line is dropped.
                        if (xb == 3)
                        {
                            break;
                        }
                        string txtreceiveaddress = model.UserIdAndFahuotype.Substring(xb * senderLineChars, (senderLength - xb * senderLineChars <= senderLineChars ? senderLength - xb * senderLineChars : senderLineChars));
                        if (xb == 0)
                        {
                            // Only the first sender line carries the original-route label. Later
                            // lines start at the same x with no indent.
                            n1 = PrinterDll.BPLA_PrintTruetype("原路线：" + txtreceiveaddress, 28, textY, "黑体", senderFontSize, 0);
                        }
                        else
                        {
                            n1 = PrinterDll.BPLA_PrintTruetype(txtreceiveaddress, 28, textY, "黑体", senderFontSize, 0);
                        }
                        // Sender lines step by 35 (lineGap plus 5).
                        textY = textY - lineGap - 5;
                    }
                }
               
                // A sender text containing the self-pickup phrase prints a large pickup mark in
                // the bottom band. Otherwise that band shows the route and warehouse names on two
                // rows.
                if (model.UserIdAndFahuotype.Contains("来厂自取"))
                {
                    n1 = PrinterDll.BPLA_PrintTruetype("自取", 48, 65, "黑体", 40, 0);
                }
                else
                {
                    //发货线路
                    n1 = PrinterDll.BPLA_PrintTruetype("线路：" + model.RouteName, 28, 110, "黑体", 30, 0);
                    n1 = PrinterDll.BPLA_PrintTruetype("仓库：" + model.WarhoursName, 28, 75, "黑体", 30, 0);
                   
                }
                // The box count is printed on every label in the header band at x=440, whatever
                // the route case.
                n1 = PrinterDll.BPLA_PrintTruetype("箱数：" + model.Goods_Qty, 440, 110, "黑体", 30, 0);
                //print 
                n1 = PrinterDll.BPLA_Print(1, 0, 1);
                // Waits one second after each label before the next one is built.
                Thread.Sleep(1000);
            }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
}

        /// <summary>
        /// Prints one label for an existing logistics number. The layout is the same as Print, but
        /// logisNO is used as both the printed number and the QR content, and there is no loop over
        /// boxes. A missing order prints nothing.
        /// </summary>
        public void Print_Addtion(string logisNO)
        {
            try
            {
                LogisticsOrder model = bll.GetOrder_ListPrint(logisNO);
                if (model == null)
                    return;
                // The printer is checked before any label command, so a failure here sends
                // nothing.
                string errorMessge = PrintHelper.InitPrinter();
                if (!string.IsNullOrEmpty(errorMessge)) throw new Exception(errorMessge);

                int lineGap = 30;
                int textY = 500;
                // The logistics number is used as given, with no box suffix.
                string queueOutOrderNo = logisNO;
                {
                    //设置首张小票起始位置偏移量,正数右扩/负数左缩进;
                    PrinterDll.BPLA_Set(0, 0, 1);
                    // These offsets are set every time, since each call prints a single label.
                    PrinterDll.BPLA_SetEnd(300);//后续小票起始位置偏移量（只在连续模式使用）,正数右扩/负数左缩进(默认120);
                }
                //启动打印区域
                int n1 = PrinterDll.BPLA_StartArea(1, 920, 0, 0, 0, 0, 0, 0);
               

                //打印外框
                n1 = PrinterDll.BPLA_PrintBox(xStart, yStart, 860, 560, 3, 3, 0);
                //条码水平线
                n1 = PrinterDll.BPLA_PrintLine(xStart, 540, 860, 540, 3);
                n1 = PrinterDll.BPLA_PrintLine(xStart, 150, 860, 150, 3);
                n1 = PrinterDll.BPLA_PrintLine(430, 150, 430, yStart, 3);
                n1 = PrinterDll.BPLA_PrintLine(660, 540, 660, 280, 3);
                //打印二维码
                string QRoutOrderNo = "QA," + queueOutOrderNo.PadRight(32, ' ');
                // Payload "QA," plus logisNO padded to 32 characters, as in Print.
                PrinterDll.BPLA_PrintQR(QRoutOrderNo, 670, 340, 5, 2, 0, 35);
               
                n1 = PrinterDll.BPLA_PrintTruetype(queueOutOrderNo, 70, 550, "黑体", 40, 0);

                n1 = PrinterDll.BPLA_PrintTruetype("订单编号:" + model.ThirdPlatformOrderNo, 540, 550, "黑体", 30, 0);
                //打印收件人
                int receiveNameLenh = 14;
                // Same 14-character name split as in Print. For example, a 20-character name gives
                // 2 lines of 14 and 6.
                int nameCount = model.ReceiveName.Length % receiveNameLenh == 0 ? model.ReceiveName.Length / receiveNameLenh : model.ReceiveName.Length / receiveNameLenh + 1;

                string txtName = "";
                for (int xb = 0; xb < nameCount; xb++)
                {
                    string txtreceive = model.ReceiveName.Substring(xb * receiveNameLenh, (model.ReceiveName.Length - xb * receiveNameLenh <= receiveNameLenh ? model.ReceiveName.Length - xb * receiveNameLenh : receiveNameLenh));

                        if (xb == 0)
                        {
                            txtName = "收件人： ";
                        }
                        else
                        {
                            txtName = "      ";
                        }
                    
                    n1 = PrinterDll.BPLA_PrintTruetype(txtName + txtreceive, 28, textY, "黑体", 26, 0);
                    textY = textY - lineGap - 10;
                }

                n1 = PrinterDll.BPLA_PrintTruetype("联系电话： " + model.ReceiveTelePhone, 28, textY, "黑体", 30, 0);
                textY = textY - lineGap - 10;
                //打印收件人地址
                int addressLength = model.ReceiveAddress.Length;
                int addressLineChars = 16;
                int addressFontSize = 26;
                // Same shrink rule as in Print: 16 characters at font 26, widening by 7 and
                // shrinking by 5 while more than four lines are needed.
                int addressLineCount = Convert.ToInt32(Math.Ceiling((double)addressLength / (double)addressLineChars));//一行全拆分后行数
                while (addressLineCount > 4)
                {
                    addressFontSize = addressFontSize - 5;
                    if (addressFontSize <= 10)
                    {
                        break;
                    }
                    addressLineChars = addressLineChars + 7;
                    addressLineCount = Convert.ToInt32(Math.Ceiling((double)addressLength / (double)addressLineChars));//一行全拆分后行数
                }

                if (addressLength > 0)
                {
                    // Every computed address line is drawn here, and the first line uses the route
                    // label rather than the address label.
                    for (int xb = 0; xb < addressLineCount; xb++)
                    {
                        string txtreceiveaddress = model.ReceiveAddress.Substring(xb * addressLineChars, (addressLength - xb * addressLineChars <= addressLineChars ? addressLength - xb * addressLineChars : addressLineChars));
                        if (xb == 0)
                        {
                            n1 = PrinterDll.BPLA_PrintTruetype("路线：" + txtreceiveaddress, 28, textY, "黑体", addressFontSize, 0);
                        }
                        else
                        {
                            n1 = PrinterDll.BPLA_PrintTruetype("      " + txtreceiveaddress, 28, textY, "黑体", addressFontSize, 0);
                        }
                        textY -= lineGap;
                    }
                }
                n1 = PrinterDll.BPLA_PrintLine(xStart, 280, 860, 280, 3);
                textY -= lineGap;
                //发货商的地址
                //原订单号，发货商和出货仓库
                int senderLineChars = 20;
                int senderLength = model.UserIdAndFahuotype.Length;
                int senderFontSize = 30;
                int senderLineCount = Convert.ToInt32(Math.Ceiling((double)senderLength / (double)senderLineChars));//一行全拆分后行数
                while (senderLineCount > 4)
                {
                    senderFontSize = senderFontSize - 5;
                    if (senderFontSize <= 10)
                    {
                        break;
                    }
                    senderLineChars = senderLineChars + 7;
                    senderLineCount = Convert.ToInt32(Math.Ceiling((double)senderLength / (double)senderLineChars));//一行全拆分后行数
                }

                // The sender block restarts at y=240 below the divider at 280, as in Print.
                textY = 240;
                if (senderLength > 0)
                {
                    for (int xb = 0; xb < senderLineCount; xb++)
                    {
                        // At most three sender lines are drawn.
                        if (xb == 3)
                        {
                            break;
                        }
                        string txtreceiveaddress = model.UserIdAndFahuotype.Substring(xb * senderLineChars, (senderLength - xb * senderLineChars <= senderLineChars ? senderLength - xb * senderLineChars : senderLineChars));
                        if (xb == 0)
                        {
                            n1 = PrinterDll.BPLA_PrintTruetype("原路线：" + txtreceiveaddress, 28, textY, "黑体", senderFontSize, 0);
                        }
                        else
                        {
                            n1 = PrinterDll.BPLA_PrintTruetype(txtreceiveaddress, 28, textY, "黑体", senderFontSize, 0);
                        }
                        textY = textY - lineGap - 5;
                    }
                }
               
                // The self-pickup phrase swaps the route and warehouse rows for a large pickup
                // mark, as in Print.
                if (model.UserIdAndFahuotype.Contains("来厂自取"))
                {
                    n1 = PrinterDll.BPLA_PrintTruetype("自取", 48, 65, "黑体", 40, 0);
                }
                else
                {
                    //发货线路
                    n1 = PrinterDll.BPLA_PrintTruetype("线路：" + model.RouteName, 28, 110, "黑体", 30, 0);
                    n1 = PrinterDll.BPLA_PrintTruetype("仓库：" + model.WarhoursName, 28, 75, "黑体", 30, 0);
                   
                }
                n1 = PrinterDll.BPLA_PrintTruetype("箱数：" + model.Goods_Qty, 440, 110, "黑体", 30, 0);
                //print 
                n1 = PrinterDll.BPLA_Print(1, 0, 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Prints one pack label per row of dt. Each row must have PackId, CreateDate and
        /// WarhoursName columns. The label shows the pack id in large type, the warehouse, the
        /// creation time, a barcode and a QR code.
        /// </summary>
        public void Print_PackNo(DataTable dt)
        {
            // This check is outside the try. A failing printer raises its own message and skips
            // the finally block, so BPLA_CloseUsb is not called.
            string txtInfo = PrintHelper.InitPrinter();
            if (!string.IsNullOrEmpty(txtInfo)) throw new Exception(txtInfo);
            string id = string.Empty,
                createDate= string.Empty,
                warhousename= string.Empty;

            try
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    // The offsets are set only before the first row; the later labels rely on the
                    // printer's continuous-mode offset from BPLA_SetEnd.
                    if (i == 0)
                    {
                        PrinterDll.BPLA_Set(0, 0, 1);
                        PrinterDll.BPLA_SetEnd(300);//后续小票起始位置偏移量（只在连续模式使用）,正数右扩/负数左缩进(默认120);
                    }
                    // Values come from the current row only. The three locals are overwritten for
                    // every row.
                    DataRow dr = dt.Rows[i];
                    id = dr["PackId"].ToString();
                    // The time is printed as "yyyy-MM-dd HH:mm:ss". A value that
                    // Convert.ToDateTime cannot read throws, and the catch below wraps the error.
                    createDate= Convert.ToDateTime(dr["CreateDate"]).ToString("yyyy-MM-dd HH:mm:ss");
                    warhousename = dr["WarhoursName"].ToString();
                    // Fixed offsets. The warehouse line lands at (45, 325) and the time at (45,
                    // 125).
                    int xOffest = 45;
                    int yOffest = 35;

                    int n1 = PrinterDll.BPLA_StartArea(1, 920, 0, 0, 0, 0, 0, 0);
                    n1 = PrinterDll.BPLA_PrintBox(xStart, yStart, 860, 560, 3, 3, 0);

                    n1 = PrinterDll.BPLA_PrintTruetype(id, 70, 520, "黑体", 65, 0);

                    n1 = PrinterDll.BPLA_PrintTruetype("仓库:" + warhousename, 0 + xOffest, 0 + yOffest + 290, "黑体", 40, 0);

                    n1 = PrinterDll.BPLA_PrintTruetype("时间:" + createDate, 0 + xOffest, 0 + yOffest + 90, "黑体", 30, 0);

                    // The barcode at the lower right encodes the same pack id that is printed at
                    // the left.
                    n1 = PrinterDll.BPLA_PrintBarcode(id, 580, 520, 1, 24, 65, 1, 2, "000");

                    // The pack QR pads the id to 42 characters, so the payload is 45 characters
                    // long. It is drawn larger than the order labels' QR, at size 8.
                    string QRoutOrderNo = "QA," + id.PadRight(42, ' ');
                    PrinterDll.BPLA_PrintQR(QRoutOrderNo, 550, 180, 8, 2, 0, 35);
                    n1 = PrinterDll.BPLA_Print(1, 0, 1);
                    // A 300 ms pause between pack labels.
                    Thread.Sleep(300);
                }
            }
            catch (Exception ex)
            {
                // Any failure during the rows is raised again as a new exception. Its message is a
                // fixed prefix followed by the original message.
                txtInfo = "打印过程出现异常:" + ex.Message;
                throw new Exception(txtInfo);
            }
            finally
            {
                // The USB connection is closed after the last row, and also when a row throws.
                PrinterDll.BPLA_CloseUsb();
            }
        }

        /// <summary>
        /// Builds and prints an A-size order sheet for one logistics number through the RDLC
        /// report. It fills in the distributor name and route text, derives the warehouse label and
        /// loads the order group. Then it renders one report per head row of that group and prints
        /// it.
        /// </summary>
        public void Print_AddtionNew(string logisNO)
        {
            try
            {
                sLogisticsOrder model = Util.Order.GetOrder_ListPrint(logisNO);
                // A missing order, or one without an Id, ends the call with nothing printed.
                if (model == null || model.Id == null)
                    return;

                // DistributorName can hold a DBNull value. Only then is the distributor looked up
                // from the delivery address and user id. RealName is used when the result has it,
                // and an empty string otherwise.
                if (model.DistributorName.GetType().Name == "DBNull")
                {
                    Map map = Util.Delivery.AddressByDelivery(model.ReceiveAddress, model.UserId.ToString());
                    if (map.containKey("RealName"))
                    {
                        if (model.DistributorName.GetType().Name == "DBNull")
                        {
                            model.DistributorName = map.containKey("RealName") ? map.get("RealName").ToString() : "";
                        }
                    }
                    else {
                        model.DistributorName = "";
                    }
                }
                // ReceiveAddress is split on spaces. An address of one or two parts is used whole.
                // With 3 parts, parts 1 and 2 are used. Otherwise parts 2 and 3 are used, and part 0
                // (and part 1 when there are 4 or more) is skipped.
                string[] jgAddress = model.ReceiveAddress.Split(' ');
                if (jgAddress.Length < 3)
                {
                    // For example, "Prov City" (2 parts) gives "UserId Prov City  (Name)". "Prov
                    // City Dist Street" gives "UserId Dist Street  (Name)".
                    model.UserIdAndFahuotype = string.Format("{0} {1}  ({2})", model.UserId, model.ReceiveAddress, model.DistributorName);//新增代发物流
                }
                else if (jgAddress.Length < 4)
                {
                    model.UserIdAndFahuotype = string.Format("{0} {1} {2}  ({3})", model.UserId, jgAddress[1], jgAddress[2], model.DistributorName);//新增代发物流
                }
                else
                {
                    model.UserIdAndFahuotype = string.Format("{0} {1} {2}  ({3})", model.UserId, jgAddress[2], jgAddress[3], model.DistributorName);//新增代发物流
                }

                // Maps the reminder type to a fixed warehouse label. Types 1 and 4 each get their
                // own label. Type 2 gets a label chosen by the user id. Any other value, or a null
                // or DBNull type, keeps WareHouseName as loaded.
                if (model.RemindType != null && model.RemindType.GetType().Name != "DBNull")//七星印的类型
                {
                    if (model.RemindType == 1)  //内部推送
                    {
                        model.WareHouseName = "代发快递";
                    }
                    else if (model.RemindType == 2)  //厂家指派
                    {
                        if (model.UserId == 69274)
                            model.WareHouseName = "lorvivio";
                        else
                            model.WareHouseName = "客户自取";
                    }
                    else if (model.RemindType == 4)
                    {
                        model.WareHouseName = "代发物流";
                    }
                }

                // The order group returns a Head and a Body collection, converted to tables.
                // Unless both have rows, nothing is rendered or printed, but the 150 ms pause
                // still runs.
                Map groupInfo = Util.PrintOrder.GetOrderGroupInfo(Convert.ToInt32(model.GroupId));
                DataTable dtHead = valueControler.objectToDataTable(groupInfo.get("Head"));
                DataTable dtBody = valueControler.objectToDataTable(groupInfo.get("Body"));
                if (dtHead != null && dtHead.Rows.Count > 0 && dtBody != null && dtBody.Rows.Count > 0)
                {
                    // One report is rendered and printed per head row. The totals are reset for
                    // each head row but summed over every body row.
                    foreach (DataRow headRow in dtHead.Rows)
                    {
                        decimal sumPrice = 0;
                        decimal payPrice = 0;
                        decimal unPayPrice = 0;
                        for (int i = 0; i < dtBody.Rows.Count; i++)
                        {
                            decimal orderSumPrice = Convert.ToDecimal(dtBody.Rows[i]["OrderSumPrice"]);
                            decimal mustPay = Convert.ToDecimal(dtBody.Rows[i]["intMustPay"]);
                            // The paid amount is the collected amount minus what is still due. For
                            // example, OrderSumPrice 100, CollectionMoney 100 and intMustPay 30
                            // give sum 100, paid 70 and unpaid 30.
                            decimal paid = Convert.ToDecimal(dtBody.Rows[i]["CollectionMoney"]) - mustPay;
                            sumPrice += orderSumPrice;
                            payPrice += paid;
                            unPayPrice += mustPay;
                            string printFileName = dtBody.Rows[i]["PrintFileName"].ToString();
                            // File names longer than 35 characters are cut to 32 plus "...", 35
                            // characters in all. For example, a 40-character name shows its first
                            // 32 characters.
                            dtBody.Rows[i]["PrintFileName"] = printFileName.Length > 35 ? printFileName.Substring(0, 32) + "..." : printFileName;
                            // Item texts longer than 6 characters keep only their first 4,
                            // followed by "...".
                            string qitems = dtBody.Rows[i]["Qitems"].ToString();
                            if (qitems.Length > 6)
                                dtBody.Rows[i]["Qitems"] = qitems.Substring(0, 4) + "...";
                        }
                        // The group QR encodes the fixed prefix plus the head row's Id. The head
                        // values are written into the first head row, which is the row the report
                        // binds.
                        byte[] groupQrCode = GetBytesFromImg("YJ_ORDERGROUP-" + headRow["Id"].ToString());
                        dtHead.Rows[0]["qrCode"] = Convert.ToBase64String(groupQrCode);
                        dtHead.Rows[0]["dSumPrice"] = sumPrice;
                        dtHead.Rows[0]["dPayPrice"] = payPrice;
                        dtHead.Rows[0]["dUnPayPrice"] = unPayPrice;
                        string address = dtHead.Rows[0]["Address"].ToString();
                        // An address longer than 35 characters keeps 34 characters plus "...".
                        if (address.Length > 35)
                            dtHead.Rows[0]["Address"] = address.Substring(0, 34) + "...";
                        // Company is shown as "(uid,GradeName) Company".
                        dtHead.Rows[0]["Company"] = "(" + dtHead.Rows[0]["uid"] + "," + dtHead.Rows[0]["GradeName"] + ") " + dtHead.Rows[0]["Company"];
                        //明细不足三行时补空行
                        for (int j = dtBody.Rows.Count + 1; j <= 3; j++)
                        {
                            // Pads the body to three rows. For example, 1 row gets blank rows at j
                            // = 2 and 3; an index past the end appends at the end, so the table
                            // reaches 3 rows. Three or more rows get no padding.
                            dtBody.Rows.InsertAt(dtBody.NewRow(), j);
                        }

                        // The order object is flattened into a one-row table. A QrCode column is
                        // then added, holding the Base64 JPEG of a QR code for logisNO.
                        DataTable dt = valueControler.objectToDataTable(valueControler.ObjectToMap(model));
                        dt.Columns.Add("QrCode");
                        byte[] orderQrCode = GetBytesFromImg(logisNO);
                        dt.Rows[0]["QrCode"] = Convert.ToBase64String(orderQrCode);

                        LocalReport m_report = new LocalReport();
                        m_report.DataSources.Clear();
                        m_report.EnableExternalImages = true;
                        // The report is taken from the assembly's embedded resources. The names
                        // DataSet1 to DataSet3 must match the datasets the report definition
                        // declares.
                        m_report.ReportEmbeddedResource = "TALTANO.YJ.LogisticsSystem.rdlcFile.YJOutOrder.rdlc";
                        m_report.DataSources.Add(new ReportDataSource("DataSet1", dtBody));//绑定数据源
                        m_report.DataSources.Add(new ReportDataSource("DataSet2", dtHead));
                        m_report.DataSources.Add(new ReportDataSource("DataSet3", dt));
                        //局部刷新 
                        m_report.Refresh();

                        // Export refills pageStreams with this report's pages, and Print sends
                        // them. The order matters, because Print reads whatever pageStreams holds.
                        Export(m_report);
                        Print();
                    }
                }
                Thread.Sleep(150);
            }
            catch (Exception ex)
            {
                throw ex;
            }
}

        /// <summary>
        /// Prints a small shipping slip for one logistics number through the RDLC report. The
        /// model's own fields are filled out, flattened to one row, rendered into page streams and
        /// printed.
        /// </summary>
        public void PrintSendOrderInfo(string logisNO)
        {
            try
            {
                sLogisticsOrder model = Util.Order.GetOrder_ListPrint(logisNO);
                if (model == null || model.Id == null)
                    return;

                // The user's company name is appended to the existing Company text.
                Map userInfo = Util.User.GetUserInfo(Convert.ToInt32(model.UserId));
                model.Company = model.Company + userInfo.get("companyName");

                // File names longer than 52 characters become their first 50 characters plus
                // "...". A DBNull value is left as it is.
                if (model.PrintFileName.GetType().Name != "DBNull")
                {
                    string printname = model.PrintFileName;
                    if (printname.Length > 52)
                        model.PrintFileName = printname.Substring(0, 50) + "...";
                }

                // Same distributor lookup as in Print_AddtionNew: RealName when found, otherwise
                // an empty string, but only when the stored name is DBNull.
                if (model.DistributorName.GetType().Name == "DBNull")
                {
                    Map delivery = Util.Delivery.AddressByDelivery(model.ReceiveAddress, model.UserId.ToString());

                    if (delivery.containKey("RealName"))
                    {
                        if (model.DistributorName.GetType().Name == "DBNull")
                        {
                            model.DistributorName = delivery.containKey("RealName") ? delivery.get("RealName").ToString() : "";
                        }
                    }
                    else {
                        model.DistributorName = "";
                    }                            
                }

                // Same reminder-type mapping to a warehouse label as in Print_AddtionNew.
                if (model.RemindType != null && model.RemindType.GetType().Name != "DBNull")//七星印的类型
                {
                    if (model.RemindType == 1)  //内部推送
                    {
                        model.WareHouseName = "代发快递";
                    }
                    else if (model.RemindType == 2)  //厂家指派
                    {
                        if (model.UserId == 69274)
                            model.WareHouseName = "lorvivio";
                        else
                            model.WareHouseName = "客户自取";
                    }
                    else if (model.RemindType == 4)
                    {
                        model.WareHouseName = "代发物流";
                    }
                }


                DataTable dt = valueControler.objectToDataTable(valueControler.ObjectToMap(model));

                LocalReport m_report = new LocalReport();
                m_report.DataSources.Clear();
                m_report.EnableExternalImages = true;
                m_report.ReportEmbeddedResource = "TALTANO.YJ.LogisticsSystem.rdlcFile.SendOrderInfo.rdlc";
                m_report.DataSources.Add(new ReportDataSource("DataSet1", dt));//绑定数据源
                //局部刷新 
                m_report.Refresh();

                // Slip page of 10.5 × 6.8 cm with zero margins. It is rendered to EMF so that
                // PrintPage can load each page as a Metafile.
                string deviceInfo = @"<DeviceInfo>
                <OutputFormat>EMF</OutputFormat>
                <PageWidth>10.5cm</PageWidth>
                <PageHeight>6.8cm</PageHeight>
                <MarginTop>0cm</MarginTop>
                <MarginLeft>0cm</MarginLeft>
                <MarginRight>0cm</MarginRight>
                <MarginBottom>0cm</MarginBottom>
            </DeviceInfo>";
                Warning[] warnings;
                // A fresh list is set before Render, so OrderCreateStream collects only this
                // slip's pages.
                pageStreams = new List<Stream>();
                m_report.Render("Image", deviceInfo, OrderCreateStream, out warnings);
                // Streams are rewound after rendering so the Metafile in PrintPage reads each page
                // from its start.
                foreach (Stream stream in pageStreams)
                    stream.Position = 0;
               
                Print();
                Thread.Sleep(150);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="Id">二维码内容</param>
        /// <returns>二维码图片的字节</returns>
        private byte[] GetBytesFromImg(string Id)
{
            // Encodes Id as a QR bitmap at scale 2 and saves it as JPEG into memory, then returns
            // the bytes. Callers store them as Base64 in report fields. The stream is closed in
            // finally, after the bytes are copied out.
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream();
                System.Drawing.Bitmap bitmap = Create_QRCode(Id, 2);
                bitmap.Save(ms, ImageFormat.Jpeg);
                bitmap.Dispose();
                byte[] bytes = ms.ToArray();
                return bytes;

            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
            finally
            {
                ms.Close();
            }
        }
        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="codeNumber">二维码内容;</param>
        /// <param name="size">二维码的缩放比例;</param>
        /// <returns></returns>
        private System.Drawing.Bitmap Create_QRCode(string codeNumber, int size)
        {
            // Byte-mode QR with error-correction level M. The content is encoded as UTF-8, so
            // non-ASCII text is carried as multi-byte sequences.
            ThoughtWorks.QRCode.Codec.QRCodeEncoder qrcodeEncoder = new ThoughtWorks.QRCode.Codec.QRCodeEncoder();
            qrcodeEncoder.QRCodeEncodeMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE;
            qrcodeEncoder.QRCodeScale = size;
            qrcodeEncoder.QRCodeVersion = 0;
            qrcodeEncoder.QRCodeErrorCorrect = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.M;
            System.Drawing.Bitmap image = qrcodeEncoder.Encode(codeNumber, Encoding.UTF8);
            return image;

        }
        /// <summary>
        /// This is the stream factory RDLC calls once per rendered page. Every stream it creates is
        /// kept in pageStreams for printing, in page order.
        /// </summary>
        private Stream OrderCreateStream(string name, string fileNameExtension, Encoding encoding,
          string mimeType, bool willSeek)
        {
            // Each page gets its own MemoryStream. The list must already be set, so callers assign
            // a new pageStreams before calling Render.
            Stream stream = new MemoryStream();
            pageStreams.Add(stream);
            return stream;
        }

        /// <summary>
        /// Renders the order-sheet report as EMF pages of 11 × 16 cm with zero margins into a fresh
        /// pageStreams list. It then rewinds every stream for Print.
        /// </summary>
        private void Export(LocalReport report)
        {
            string deviceInfo = @"<DeviceInfo>
                <OutputFormat>EMF</OutputFormat>
                <PageWidth>11cm</PageWidth>
                <PageHeight>16cm</PageHeight>
                <MarginTop>0cm</MarginTop>
                <MarginLeft>0cm</MarginLeft>
                <MarginRight>0cm</MarginRight>
                <MarginBottom>0cm</MarginBottom>
            </DeviceInfo>";
            Warning[] warnings;
            pageStreams = new List<Stream>();
            // Render calls OrderCreateStream once per page, so the list ends up holding the pages
            // in order.
            report.Render("Image", deviceInfo, OrderCreateStream, out warnings);
            foreach (Stream stream in pageStreams)
                stream.Position = 0;
        }

        /// <summary>
        /// Written by Export and PrintSendOrderInfo, and read by Print and PrintPage. Each render
        /// replaces the list, so a print always uses the latest render.
        /// </summary>
        private IList<Stream> pageStreams;

        /// <summary>
        /// Set to 0 by Print before a job, and advanced by PrintPage after each page is drawn.
        /// </summary>
        private int m_currentPageIndex;
        /// <summary>
        /// One PrintDocument is reused for every job. Its page handler and printer name are set
        /// again on each Print call.
        /// </summary>
        System.Drawing.Printing.PrintDocument orderPrinter = new System.Drawing.Printing.PrintDocument();
        private bool flag = false;
        /// <summary>
        /// 打印文档
        /// </summary>
        private void Print()
        {
            // With no rendered pages there is nothing to print, and the call returns quietly.
            if (pageStreams == null || pageStreams.Count == 0)
                return;
            if (!orderPrinter.PrinterSettings.IsValid)
            {
                flag = false;
            }
            else
            {

                m_currentPageIndex = 0;

                if (orderPrinter.PrinterSettings.IsValid)
                {
                    // A new PrintDocument starts with the system default printer, so its name
                    // gives the current default. That name is used both for the status check and
                    // as the print target.
                    string defaultPrinter = new System.Drawing.Printing.PrintDocument().PrinterSettings.PrinterName;

                    //判断打印机是否正常  
                    string errorMeg = PrintOrderBll.GetPrinterStatus(defaultPrinter);
                    // A printer at work (printing, processing, I/O, busy, waiting, warming up) still
                    // queues the job, so only the other status bits, alone or combined, block the
                    // print with a message box and no exception.
                    if ((GetPrinterStatusInt(defaultPrinter) & ~(int)PrinterAtWork) != 0)
                    {
                        // For example, an offline status (128) survives the mask and blocks the
                        // job. Busy plus printing (512 | 1024 = 1536) masks to 0 and is allowed.
                        // The message text comes from GetPrinterStatus, which only names
                        // single-bit values.
                        flag = false;
                        MessageBox.Show("打印异常，请检查打印机，" + errorMeg);
                        return;
                    }

                    // Removing the handler before adding it keeps exactly one subscription on the
                    // reused PrintDocument. Without it, each call would add another handler and
                    // draw every page more than once.
                    orderPrinter.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(PrintPage);
                    orderPrinter.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintPage);
                    // Sets the target to the printer whose status was just checked.
                    orderPrinter.PrinterSettings.PrinterName = defaultPrinter;
                    orderPrinter.DocumentName = "物流发货单";

                    //直接打印
                    orderPrinter.Print();
                }
            }
        }

        /// <summary>
        ///  打印时需要执行的操作。
        /// </summary>
        private void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // Loads the current page's EMF stream, which must already be rewound to position 0.
            Metafile pageImage = new Metafile(pageStreams[m_currentPageIndex]);
            // The rectangle is shifted left and up by the hard margins so that the image origin
            // falls on the physical page corner. The page is stretched to the full page size.
            Rectangle adjustedRect = new Rectangle(
                ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX,
                ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY,
                ev.PageBounds.Width,
                ev.PageBounds.Height);

            // Draw the report content      
            ev.Graphics.DrawImage(pageImage, adjustedRect);
            // The metafile is disposed right after drawing. The stream stays in pageStreams.
            pageImage.Dispose();

            // Prepare for the next page. Make sure we haven't hit the end.
            m_currentPageIndex++;
            // For example, with 2 pages the first call moves the index from 0 to 1 and asks for
            // another page. The second call moves it from 1 to 2 and ends the job.
            ev.HasMorePages = m_currentPageIndex < pageStreams.Count;
        }
        //获取打印机的状态  
        internal static int GetPrinterStatusInt(string PrinterName)
        {
            // Stays 0 when the printer cannot be opened or reports no data, the same value a ready
            // printer gives.
            int nStatus = 0;
            IntPtr hPrinter;
            structPrinterDefaults defaults = new structPrinterDefaults();
            if (OpenPrinter(PrinterName, out hPrinter, ref defaults))
            {
                Int32 dwNeeded = 0;
                // The first call passes no buffer and only fills dwNeeded with the size level 2
                // data needs.
                bool bSuccess = GetPrinter(hPrinter, 2, IntPtr.Zero, 0, out dwNeeded);

                if (dwNeeded > 0)
                {
                    // Unmanaged memory of the reported size. It is freed below whether or not the
                    // second call succeeds.
                    IntPtr pAddr = System.Runtime.InteropServices.Marshal.AllocHGlobal(dwNeeded);
                    bSuccess = GetPrinter(hPrinter, 2, pAddr, dwNeeded, out dwNeeded);

                    if (bSuccess)
                    {
                        // Copies the buffer into PRINTER_INFO_2. Only the Status word is kept.
                        PRINTER_INFO_2 pInfo2 = (PRINTER_INFO_2)System.Runtime.InteropServices.Marshal.PtrToStructure(pAddr, typeof(PRINTER_INFO_2));
                        nStatus = Convert.ToInt32(pInfo2.Status);
                    }
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pAddr);
                }
                // The handle is closed whenever OpenPrinter succeeded, including when no data was
                // read.
                ClosePrinter(hPrinter);
            }
            return nStatus;
        }
        //获取打印机的状态，并返回文字提示信息  
        public static string GetPrinterStatus(string PrinterName)
        {
            // Turns the status word into a message. It is used in Print's error box.
            int nStatus = GetPrinterStatusInt(PrinterName);
            string Status = string.Empty;
            // Matches the whole word against single values. A word with several bits set, such as
            // 1536 (busy and printing), falls through to the unknown-status text.
            switch (nStatus)
            {
                // Zero, no bits set, reads as ready. This is also what GetPrinterStatusInt returns
                // when it could not query the printer.
                case 0:             //准备就绪   
                    Status = "准备就绪（Ready）"; break;
                case (int)PrinterStatus.PRINTER_STATUS_BUSY:
                    Status = "忙(Busy）";//打印机忙：可能正在自检或清洗   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_DOOR_OPEN:
                    Status = "被打开（Printer Door Open）";//打印机门被打开   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_ERROR:
                    Status = "错误(Printer Error）";//打印机错误   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_INITIALIZING:
                    Status = "初始化(Initializing）";//打印机正在初始化，可能在进行初始化、自检。   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_IO_ACTIVE:
                    Status = "正在输入,输出（I/O Active）";//打印机正在进行输出输出   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_MANUAL_FEED:
                    Status = "手工送纸（Manual Feed）";//打印机处于手工退稿模式（需要手工干预送稿）而不是自动进稿模式。   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_NO_TONER:
                    Status = "无墨粉（No Toner）";//打印机墨粉用完   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_NOT_AVAILABLE:
                    Status = "不可用（Not Available）";//打印机不可用   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_OFFLINE:
                    Status = "脱机（Off Line）";//打印机脱机   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_OUT_OF_MEMORY:
                    Status = "内存溢出（Out of Memory）";//打印机内存溢出   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_OUTPUT_BIN_FULL:
                    Status = "输出口已满（Output Bin Full）";//打印机输出口已满   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PAGE_PUNT:
                    Status = "当前页无法打印（Page Punt）";//打印机无法打印当前页   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PAPER_JAM:
                    Status = "塞纸（Paper Jam）";//打印机纸张塞住   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PAPER_OUT:
                    Status = "打印纸用完（Paper Out）";//打印机无纸   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PAPER_PROBLEM:
                    Status = "纸张问题（Page Problem）";//打印机纸张不正确或者塞纸   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PAUSED:
                    Status = "暂停（Paused）";//打印机处于暂停状态   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PENDING_DELETION:
                    Status = "正在删除（Pending Deletion）";//打印机打印队列中有等待被删除的打印任务   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PRINTING:
                    Status = "正在打印（Printing）";//打印机正在打印   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PROCESSING:
                    Status = "正在处理（Processing）";//打印机正在处理打印任务   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_TONER_LOW:
                    Status = "墨粉不足（Toner Low）";//打印机墨粉少   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_USER_INTERVENTION:
                    Status = "需要用户干预（User Intervention）";//打印机出现错误需要用户干预   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_WAITING:
                    Status = "等待（Waiting）";//打印机处于等待模式   
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_WARMING_UP:
                    Status = "热机中（Warming Up）";//打印机处于热启动过程中（可能需要一些时间才能好，不用重新开打印机）   
                    break;
                // Any other value, combined or unlisted, gets the unknown-status text.
                default:
                    Status = "未知状态（Unknown Status）";
                    break;
            }
            return Status;
        }
    }
}
