/*
 * Prints an order group's delivery sheet and handles a few form events. Print_OrderGroup loads the
 * group head and its orders, totals the amounts, shortens long text, pads the order table, picks
 * one of two embedded RDLC layouts and, for each group row, calls Export and then Print. Export
 * renders the report into EMF page streams held in pageStreams. Print checks the printer through
 * the Win32 spooler status and starts the job, and PrintPage draws one stream per page using
 * m_currentPageIndex. Print leaves its outcome in flag, which decides whether the group status is
 * updated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using pub;
using System.IO;
using Microsoft.Reporting.WinForms;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using System.Threading;
using Newtonsoft.Json;

using ThoughtWorks.QRCode.Codec;
using static SysWarehouse.Socket.Common.Util;
using static TALTANO.YJ.LogisticsSystem.ComClass.PrintOrderBll;
using LogisticsSystemBll;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class sLogisticsOrderGroup : CCWin.CCSkinMain
    {
        /// <summary>
        /// Copies the admin's RealName and Mobile into the group map under "fahuoer" and
        /// "fahuoerTel"; the lookup passes a null mobile, so only adminId selects the admin.
        /// </summary>
        private void bindFahuoer(Map group, int adminId)
        {
            Map admin = Admin.GetAdminInfo(adminId, null);
            //发货人信息/联系方式
            group.put("fahuoer", admin.get("RealName"));
            group.put("fahuoerTel", admin.get("Mobile"));
        }

        #region 打印订单组

        /// <summary>
        /// 打印订单组
        /// </summary>
        /// <param name="groupId"></param>
        public void Print_OrderGroup(int groupId)
        {
            // The returned map holds the group head under "Head" and its orders under "Body", and
            // each is turned into a DataTable for the report.
            Map map = PrintOrder.GetOrderGroupInfo(groupId);
            DataTable dtGroup = valueControler.objectToDataTable(map.get("Head"));
            DataTable dtOrders = valueControler.objectToDataTable(map.get("Body"));
            string mallIds = "";
            foreach (DataRow order in dtOrders.Rows)
            {
                mallIds += order["CytMallId"].ToString() + ",";
            }
            // mallIds is a comma list of mall ids with the trailing comma trimmed; with no orders
            // it is an empty string.
            DataTable mallPrintTable = PrintOrder.GetOrderMallInfo(mallIds.Trim(','));
            // Counts the mall rows whose QitemCode is "27". Any count above zero switches the run
            // to the OrderGroupWrd layout, fills order fields from the mall rows and keeps the
            // full address.
            int zhongtuCount = 0;
            foreach (DataRow Qitem in mallPrintTable.Rows)
            {
                if (Qitem["QitemCode"].ToString() == "27")
                    zhongtuCount++;
            }
            if (dtGroup != null && dtGroup.Rows.Count > 0 && dtOrders != null && dtOrders.Rows.Count > 0)
            {
                foreach (DataRow r in dtGroup.Rows)
                {
                    // The totals restart for each group row, so the figures written into the head
                    // always cover the whole order table.
                    decimal dSumPrice = 0;
                    decimal dPayPrice = 0;
                    decimal dUnPayPrice = 0;
                    StringBuilder outOrders = new StringBuilder();
                    // These three columns start empty and are filled only when mall rows are used,
                    // because only that layout shows size and area.
                    dtOrders.Columns.Add("width");
                    dtOrders.Columns.Add("height");
                    dtOrders.Columns.Add("pingfang");
                    for (int i = 0; i < dtOrders.Rows.Count; i++)
                    {
                        decimal OrderSumPrice = Convert.ToDecimal(dtOrders.Rows[i]["OrderSumPrice"]);
                        decimal intMustPay = Convert.ToDecimal(dtOrders.Rows[i]["intMustPay"]);
                        // The paid part is the collected money minus what is still owed; for
                        // example, CollectionMoney 100 and intMustPay 30 give paid 70 and add 30
                        // to the unpaid total.
                        decimal paid = Convert.ToDecimal(dtOrders.Rows[i]["CollectionMoney"]) - intMustPay;
                        // Gathers the Id of each order that still owes money, each followed by a
                        // comma.
                        if (intMustPay > 0)
                            outOrders.Append(dtOrders.Rows[i]["Id"] + ",");
                        dSumPrice += OrderSumPrice;
                        dPayPrice += paid;
                        dUnPayPrice += intMustPay;
                        // Cuts file names longer than 35 characters to their first 32 characters
                        // plus "...", so a 40-character name becomes 35 characters.
                        dtOrders.Rows[i]["PrintFileName"] = dtOrders.Rows[i]["PrintFileName"].ToString().Length > 35 ? dtOrders.Rows[i]["PrintFileName"].ToString().Substring(0, 32) + "..." : dtOrders.Rows[i]["PrintFileName"].ToString();
                        var Qitems = dtOrders.Rows[i]["Qitems"].ToString();
                        // Qitems longer than 8 characters keep their first 6 plus "...", so
                        // "ABCDEFGHIJ" becomes "ABCDEF...".
                        if (Qitems.Length > 8)
                        {
                            dtOrders.Rows[i]["Qitems"] = Qitems.Substring(0, 6) + "...";
                        }
                        if (zhongtuCount > 0)
                        {
                            // Select takes the id as a bare expression, so CytMallId must be
                            // numeric and every order must have a matching mall row; an empty
                            // result makes mallRows[0] throw IndexOutOfRangeException.
                            DataRow[] mallRows = mallPrintTable.Select("Id = " + dtOrders.Rows[i]["CytMallId"].ToString());
                            DataRow mall = mallRows[0];
                            // With mall rows in use, the material, quantity, width, height and
                            // area from the mall row replace the order's own values, including the
                            // Qitems text shortened just above.
                            dtOrders.Rows[i]["Qitems"] = mall["cailiao"];
                            dtOrders.Rows[i]["Goods_Qty"] = mall["Shuliang"];
                            dtOrders.Rows[i]["width"] = mall["width"];
                            dtOrders.Rows[i]["height"] = mall["height"];
                            dtOrders.Rows[i]["pingfang"] = mall["pingfang"];
                        };
                    }
                    //生成二维码
                    byte[] qrByte = GetBytesFromImg("YJ_ORDERGROUP-" + r["Id"].ToString());
                    dtGroup.Rows[0]["qrCode"] = Convert.ToBase64String(qrByte);
                    dtGroup.Rows[0]["dSumPrice"] = dSumPrice;
                    dtGroup.Rows[0]["dPayPrice"] = dPayPrice;
                    dtGroup.Rows[0]["dUnPayPrice"] = dUnPayPrice;
                    var printaddr = dtGroup.Rows[0]["Address"].ToString();
                    // The address is cut only for the standard layout: more than 35 characters
                    // become the first 34 plus "...".
                    if (printaddr.Length > 35 && zhongtuCount == 0) dtGroup.Rows[0]["Address"] = printaddr.Substring(0, 34) + "...";
                    // Prefixes the company with the customer uid and grade, giving
                    // "(uid,GradeName) Company".
                    dtGroup.Rows[0]["Company"] = "(" + dtGroup.Rows[0]["uid"] + "," + dtGroup.Rows[0]["GradeName"] + ") " + dtGroup.Rows[0]["Company"];
                    //添加空行，补足至7行，解决最后一行打印不出来的问题
                    for (int i = dtOrders.Rows.Count + 1; i <= 7; i++)
                    {
                        // Pads the table to exactly 7 rows. With 3 orders, i runs from 4 to 7 and
                        // adds 4 blank rows; with 7 or more orders nothing is added. Each index
                        // reached is at or past the end, so every blank row is appended.
                        dtOrders.Rows.InsertAt(dtOrders.NewRow(), i);
                    }
                    LocalReport report = new LocalReport();
                    report.DataSources.Clear();
                    report.EnableExternalImages = true;
                    if (zhongtuCount > 0)
                    {
                        report.ReportEmbeddedResource = "TALTANO.YJ.LogisticsSystem.rdlcFile.OrderGroupWrd.rdlc";
                    }
                    else
                    {
                        report.ReportEmbeddedResource = "TALTANO.YJ.LogisticsSystem.rdlcFile.OrderGroup.rdlc";
                    }
                    // The RDLC layouts read the orders as DataSet1 and the group head as DataSet2.
                    report.DataSources.Add(new ReportDataSource("DataSet1", dtOrders));
                    report.DataSources.Add(new ReportDataSource("DataSet2", dtGroup));
                    report.Refresh();
                    // Export must run before Print because it fills pageStreams, which
                    // Print and PrintPage read page by page.
                    Export(report);
                    Print();
                }
                //修改状态
                if (flag)
                    PrintOrder.EditOrderGroupStatu(groupId);
            }
            else
            { }
            // Waits 150 ms on every path, including when there is no head or no orders, before
            // returning.
            System.Threading.Thread.Sleep(150);
        }
        #region 打印二维码
        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="Id">二维码内容</param>
        /// <returns></returns>
        byte[] GetBytesFromImg(string Id)
        {
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream();
                // Scale 2 gives small QR modules; the bitmap is saved as JPEG into memory and the
                // stream is closed in finally.
                Bitmap bitmap = Create_QRCode(Id, 2);
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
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
        /// 生成订单二维码
        /// </summary>
        private Bitmap Create_QRCode(string codeNumber, int size)
        {
            //二维码基本设置
            QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
            //设置编码模式（默认Byte）
            qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            //设置编码测量度（值越大二维码越大，越清晰）（默认4）
            qrCodeEncoder.QRCodeScale = size;
            //设置编码版本（有残缺的话可以设置大一号点）（默认0，为自动计算）
            qrCodeEncoder.QRCodeVersion = 0;
            //设置误差校正率要求
            qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;

            // Byte mode with UTF-8, automatic version selection (0) and error correction level M;
            // the caller owns the returned bitmap and must dispose it.
            Bitmap bitMap = qrCodeEncoder.Encode(codeNumber, System.Text.Encoding.UTF8);
            return bitMap;
        }
        #endregion
        #region 打印机
        #region 初始化导出设置
        /// <summary>
        /// Render calls this once per rendered page; each page gets a new MemoryStream appended to
        /// pageStreams, so pageStreams keeps the page order.
        /// </summary>
        private System.IO.Stream OrderCreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream stream = new System.IO.MemoryStream();
            pageStreams.Add(stream);
            return stream;
        }
        //打印
        private void Export(LocalReport report)
        {
            // Each page is an EMF image of 21 cm by 14.5 cm with zero margins, matching the sheet
            // size the layouts are drawn for.
            string deviceInfo =
               @"<DeviceInfo>
                <OutputFormat>EMF</OutputFormat>
                <PageWidth>21cm</PageWidth>
                <PageHeight>14.5cm</PageHeight>
                <MarginTop>0cm</MarginTop>
                <MarginLeft>0cm</MarginLeft>
                <MarginRight>0cm</MarginRight>
                <MarginBottom>0cm</MarginBottom>
            </DeviceInfo>";
            // Replacing the list drops the pages of the previous render, so each Print call sees
            // only the current report.
            pageStreams = new List<Stream>();
            Warning[] warnings;
            report.Render("Image", deviceInfo, OrderCreateStream, out warnings);
            // Rewinds every page stream after writing, so that PrintPage can build a Metafile from
            // the start of each stream.
            foreach (Stream stream in pageStreams)
                stream.Position = 0;
        }
        //打印页面
        private void Print()
        {
            // Nothing rendered means nothing to print, and flag stays false.
            flag = false;
            if (pageStreams == null || pageStreams.Count == 0)
                return;

            //如果默认打印机不存在
            if (!orderPrinter.PrinterSettings.IsValid)
            {
                flag = false;
            }
            else
            {
                // Resets the page cursor so PrintPage starts at the first rendered page.
                m_currentPageIndex = 0;
                //判断打印机是否正确
                if (orderPrinter.PrinterSettings.IsValid)
                {
                    //获取打印机
                    string defaultPrinter = orderPrinter.PrinterSettings.PrinterName;
                    //判断打印机是否正常
                    string printerStatus = GetPrinterStatus(defaultPrinter);
                    // A printer at work (printing, processing, I/O, busy, waiting, warming up) still
                    // queues the next sheet; any other status bit, alone or combined, counts as not
                    // ready.
                    if ((GetPrinterStatusInt(defaultPrinter) & ~(int)PrinterAtWork) != 0)
                    {
                        flag = false;
                        // Hides pic before the message box opens and returns with flag false, so
                        // the group status is not updated.
                        pic.Hide();
                        MessageBox.Show("打印异常，请检查打印机，" + printerStatus);
                        return;
                    }
                    orderPrinter.DocumentName = "物流发货单";
                    // Starts the print job, which raises one PrintPage event per page; flag turns
                    // true only after Print returns without throwing.
                    orderPrinter.Print();
                    flag = true;
                }
            }
        }
        //打印页面
        private void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // Draws the page at m_currentPageIndex from its EMF stream and disposes the metafile
            // once it has been drawn.
            Metafile pageImage = new Metafile(pageStreams[m_currentPageIndex]);
            // Shifts the image back by the printer's hard margins so it starts at the paper edge;
            // a HardMarginX of 4 moves the left edge to PageBounds.Left minus 4.
            Rectangle adjustedRect = new Rectangle(ev.PageBounds.Left - (int)ev.PageSettings.HardMarginX, ev.PageBounds.Top - (int)ev.PageSettings.HardMarginY, ev.PageBounds.Width, ev.PageBounds.Height);

            ev.Graphics.DrawImage(pageImage, adjustedRect);
            pageImage.Dispose();
            m_currentPageIndex++;
            // Keeps asking for pages while pages remain; with 2 streams this is true after the
            // first page and false after the second.
            ev.HasMorePages = (m_currentPageIndex < pageStreams.Count);
        }
        /// <summary>
        /// 获取打印状态
        /// </summary>
        /// <param name="PrinterName"></param>
        /// <returns></returns>
        public static string GetPrinterStatus(string PrinterName)
        {
            // Maps the raw spooler status to a bilingual label. Only 0 or one exact flag value has
            // its own label, and any other value falls to the default.
            int intPrinterStatus = GetPrinterStatusInt(PrinterName);
            string ret = string.Empty;
            switch (intPrinterStatus)
            {
                case 0:
                    ret = "准备就绪（Ready）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_BUSY:
                    ret = "忙(Busy）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_DOOR_OPEN:
                    ret = "被打开（Printer Door Open）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_ERROR:
                    ret = "错误(Printer Error）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_INITIALIZING:
                    ret = "初始化(Initializing）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_IO_ACTIVE:
                    ret = "正在输入,输出（I/O Active）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_MANUAL_FEED:
                    ret = "手工送纸（Manual Feed）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_NO_TONER:
                    ret = "无墨粉（No Toner）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_NOT_AVAILABLE:
                    ret = "不可用（Not Available）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_OFFLINE:
                    ret = "脱机（Off Line）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_OUT_OF_MEMORY:
                    ret = "内存溢出（Out of Memory）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_OUTPUT_BIN_FULL:
                    ret = "输出口已满（Output Bin Full）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PAGE_PUNT:
                    ret = "当前页无法打印（Page Punt）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PAPER_JAM:
                    ret = "塞纸（Paper Jam）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PAPER_OUT:
                    ret = "打印纸用完（Paper Out）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PAPER_PROBLEM:
                    ret = "纸张问题（Page Problem）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PAUSED:
                    ret = "暂停（Paused）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PENDING_DELETION:
                    ret = "正在删除（Pending Deletion）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PRINTING:
                    ret = "正在打印（Printing）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_PROCESSING:
                    ret = "正在处理（Processing）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_TONER_LOW:
                    ret = "墨粉不足（Toner Low）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_USER_INTERVENTION:
                    ret = "需要用户干预（User Intervention）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_WAITING:
                    ret = "等待（Waiting）";
                    break;
                case (int)PrinterStatus.PRINTER_STATUS_WARMING_UP:
                    ret = "热机中（Warming Up）";
                    break;
                default:
                    ret = "未知状态（Unknown Status）";
                    break;
            }
            return ret;
        }
        internal static int GetPrinterStatusInt(string PrinterName)
        {
            int Status = 0;
            IntPtr hPrinter;
            // A zeroed PRINTER_DEFAULTS structure requests the default data type, devmode and
            // access.
            structPrinterDefaults defaults = new structPrinterDefaults();
            // If the printer cannot be opened, Status stays 0, the same value as a ready printer.
            if (OpenPrinter(PrinterName, out hPrinter, ref defaults))
            {
                int cbNeeded = 0;
                // The first GetPrinter call at level 2 passes no buffer and only reports the size
                // needed in cbNeeded; the second call fills a buffer of that size.
                bool Success = GetPrinter(hPrinter, 2, IntPtr.Zero, 0, out cbNeeded);
                if (cbNeeded > 0)
                {
                    IntPtr pAddr = Marshal.AllocHGlobal(cbNeeded);
                    Success = GetPrinter(hPrinter, 2, pAddr, cbNeeded, out cbNeeded);
                    if (Success)
                    {
                        // Copies the unmanaged PRINTER_INFO_2 into a managed struct and keeps only
                        // its Status bits, before the buffer is freed and the handle closed.
                        PRINTER_INFO_2 Info2 = (PRINTER_INFO_2)Marshal.PtrToStructure(pAddr, typeof(PRINTER_INFO_2));
                        Status = Convert.ToInt32(Info2.Status);
                    }
                    Marshal.FreeHGlobal(pAddr);
                }
                ClosePrinter(hPrinter);
            }
            return Status;
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// 填写手机号码触发事件
        /// </summary>
        private void txt_Mobile_KeyUp(object sender, KeyEventArgs e)
        {
            //当输入完11位电话号码的时候查询业务员信息
            //触发条件-按键弹起、电话号码输入11位
            if (txt_Mobile.Text.Length == 11)
            {
                //调用根据手机查询业务员信息方法
                Map admin = Admin.GetAdminInfo(0, txt_Mobile.Text);

                //判断获取到的业务员信息是否为空，如果为空则提示，
                //如果有值则表示此手机号码存在
                if (admin != null)
                {
                    //判断业务员Id是否不相等;如果不相等则可以触发
                    if (adminId != Convert.ToInt32(admin.get("Id")))
                    {
                        // Takes over the found admin's Id, mobile, name and role, then reloads
                        // with Init. Typing the same admin's number again changes nothing and
                        // avoids a reload.
                        adminId = Convert.ToInt32(admin.get("Id"));
                        mobile = admin.get("Mobile").ToString();
                        adminName = admin.get("RealName").ToString();
                        roleId = Convert.ToInt32(admin.get("RoleId"));
                        //赋值lab_DistName
                        lab_DistName.Text = adminName;
                        //调用加载方法
                        Init();
                    }
                }
                else
                {
                    //如果不存在则提示并页面不动
                    lab_DistName.Text = "无此业务员";
                    // An unknown number only changes the label and leaves the current admin fields
                    // as they were.
                    return;
                }
            }
            //当输入的电话号码为空的时候
            if (txt_Mobile.Text.Length == 0)
            {
                // Clearing the box resets the admin id, name and role to empty values, but mobile
                // keeps its last value.
                adminId = 0;
                adminName = "";
                roleId = 0;
                //重新赋值lab_DistName
                lab_DistName.Text = adminName;
            }
        }
        /// <summary>
        /// 页面业务员联动
        /// </summary>
        private void dg_MemberList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The one-key create button is usable only while a member row is selected.
            if (dg_MemberList.SelectedRows.Count > 0)
                btn_OneKeyCreate.Enabled = true;
            else
                btn_OneKeyCreate.Enabled = false;
        }

        private void dg_OrderGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Expects a selected row whose first cell holds 1 or 0. Clicking flips that check
            // value and then recounts the checked groups.
            int i = Convert.ToInt32(dg_OrderGroup.SelectedRows[0].Cells[0].Value);
            if (i == 1)
                dg_OrderGroup.SelectedRows[0].Cells[0].Value = 0;
            else
                dg_OrderGroup.SelectedRows[0].Cells[0].Value = 1;
            updateCheckCount();
        }

        private void sLogisticsOrderGroup_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        /// <summary>
        /// 回车查询
        /// </summary>
        private void txt_MemberId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) runs the search with the filters disabled so they cannot change
            // mid-search; the search shows its own errors and the controls are always re-enabled.
            if (e.KeyChar == 13)
            {
                cmbDis.Enabled = false;
                com_Qitems.Enabled = false;
                txt_MemberId.Enabled = false;
                try
                {
                    btn_Seach_Click(null, null);
                }
                catch (Exception)
                {
                    
                }   
                cmbDis.Enabled = true;
                com_Qitems.Enabled = true;
                txt_MemberId.Enabled = true;
                txt_MemberId.Focus();
            }
        }

        private void cmbDis_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbDis.Enabled = false;
            // The search runs only for a real choice: an empty text or the "请选择" placeholder skips
            // it, and the combo box is disabled while it runs.
            cmbDisName = cmbDis.Text.ToString();
            if (cmbDisName != "" && cmbDisName != "请选择")
                btn_Seach_Click(null, null);
            cmbDis.Enabled = true;
        }
    }
}
