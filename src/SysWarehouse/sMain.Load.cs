/*
 * Startup, search and listing logic for the warehouse main form. Fields read once from app
 * settings at construction hold the user, platform, role and supplier that every query sends.
 * sMain_Load wires the scanner and calendar events, shapes the grids, shows or removes tabs and
 * buttons by RoleId, fills the warehouse and self-pickup lists and picks the print mode. The
 * search button turns a typed number into YinorderSorder's OrderId and Id, then does one of three
 * things: it sends "O-" numbers to UpdateWarehouse, brings an open scan-in window forward, or
 * queries Order.GetOrderByThirdPlatfrom and passes the result to GetOrderInfo. Param is reused by
 * several queries here and is cleared before each one is built.
 */
using CCWin;
using LogisticsSystemBll;
using SysWarehouse.Common;
using SysWarehouse.Model;
using static SysWarehouse.Socket.Common.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Speech.Synthesis;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Web;
using System.Data.SqlClient;
using WebSocket4Net;
using SuperSocket.ClientEngine;
using pub;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class sMain : CCSkinMain
    {
        #region 声明全局变量
        #region Socket
        /// <summary>
        /// 获当前用户代码
        /// </summary>
        public readonly String UserId = ConfigurationManager.AppSettings["UserId"] == null ? "" : ConfigurationManager.AppSettings["UserId"].ToString();

        /// <summary>
        /// 平台代码
        /// </summary>
        public readonly String ThirdPlatformId = ConfigurationManager.AppSettings["ThirdPlatformId"] == null ? "" : ConfigurationManager.AppSettings["ThirdPlatformId"].ToString();

        /// <summary>
        /// 角色代码
        /// </summary>
        public readonly Int32 RoleId = ConfigurationManager.AppSettings["RoleId"] == null ? 0 : Convert.ToInt32(ConfigurationManager.AppSettings["RoleId"]);

        /// <summary>
        ///  获当前用户供应商
        /// </summary>
        public readonly String SupplierCode = ConfigurationManager.AppSettings["SupplierCode"] == null ? "" : ConfigurationManager.AppSettings["SupplierCode"];

        /// <summary>
        /// Read once when the form is built; a missing key gives an empty string, like the other
        /// string settings above it.
        /// </summary>
        public readonly String UserName = ConfigurationManager.AppSettings["UserName"] == null ? "" : ConfigurationManager.AppSettings["UserName"];

        /// <summary>
        /// 入库：大于0代表是需要打印出库单（0代表不需要打印出库单） 
        /// </summary>
        private int intShop = string.IsNullOrEmpty(ConfigurationManager.AppSettings["intShop"]) ? 0 : Convert.ToInt32(ConfigurationManager.AppSettings["intShop"]);

        sLogisticsOrder orderBean = null;
        /// <summary>
        /// Integer field, separate from the string setting ThirdPlatformId; the search sends it as
        /// logissupplierid only when the order-type combo is at index 3.
        /// </summary>
        int ThirdPlatformID = 0;

        string ThirdPlatformName = "";
        /// <summary>
        /// Set by a successful search to the order number part kept after parsing, meaning the text
        /// before any '#' and '-'.
        /// </summary>
        string BeanOrderNo = "";
        string CytMallId = "";
        string SupplierId = "";

        #region 入仓

        int ruCang_WarCode = 2;
        string ruCang_WarName = "南海总仓";
        #endregion


        #endregion

        /// <summary>
        /// Its ScanerEvent is subscribed in sMain_Load, so scans are only handled after the form
        /// has loaded.
        /// </summary>
        private ScanerHook listener = new ScanerHook();

        LogisticsOrderBll orderBll = new LogisticsOrderBll();

        int scanCount = 0;
        #endregion

        public bool jihuo = true;//激活
        private object l_o = new object();
        private IContainer components = null;
        /// <summary>
        /// Removing the two SelectedIndexChanged handlers after InitializeComponent keeps them from
        /// firing while the combos are filled; comWarehouse gets its handler back in sMain_Load
        /// only after its list is bound.
        /// </summary>
        public sMain()
        {
            InitializeComponent();
            com_supper.SelectedIndexChanged -= com_supper_SelectedIndexChanged;
            comWarehouse.SelectedIndexChanged -= comWarehouse_SelectedIndexChanged;
            cmb_OrderNoType.SelectedIndex = 0;

            cmb_isInWar.SelectedIndex = 0;
            cmb_pageCountSelect.SelectedIndex = 0;
        }

        /// <summary>
        /// Answering Yes ends the whole process at once through Environment.Exit(0); answering No
        /// cancels the close and leaves the form open.
        /// </summary>
        private void sMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("是否退出此程序", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                System.Environment.Exit(0);
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Steps run in a fixed order: the grids are set up first, then BindSupper and RefreshData
        /// load data. After that, the role branches hide controls. Last come the date pickers, page
        /// sizes, warehouse list, self-pickup grid and print mode.
        /// </summary>
        private void sMain_Load(object sender, EventArgs e)
        {
            listener.ScanerEvent += scanerEvent;//当扫码枪有扫描执行此事件

            TabPrint.SelectedIndex = 0;
            dgRecords.RowHeadersVisible = false; //设置行表头不可见
            dgRecords.AutoGenerateColumns = false;
            dgRecords.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //设置整个datagridview居中显示

            dgRecords.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //设置整个datagridview居中显示
            btn_scannStop.Enabled = false;
            toBtn_xiang.Visible = false;

            leftDg.RowHeadersVisible = false; //设置行表头不可见
            leftDg.AutoGenerateColumns = false;
            leftDg.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //设置整个datagridview居中显示
            leftDg.AllowUserToResizeRows = false;//允许行高
            leftDg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;//允许列头行高

            rightDg.RowHeadersVisible = false; //设置行表头不可见
            rightDg.AutoGenerateColumns = false;
            rightDg.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //设置整个datagridview居中显示
            rightDg.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //设置整个datagridview居中显示
            ScannDg.AutoGenerateColumns = false;
            ScannDg.RowHeadersVisible = false;
            ScannDg.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //设置整个datagridview居中显示
            dg_ziTi.AutoGenerateColumns = false;
            dg_ziTi.RowHeadersVisible = false;
            dg_ziTi.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //设置整个datagridview居中显示

            // Only the ralledex role has the warehouse combo made visible here; for other roles it
            // keeps its designer visibility.
            if (RoleId == Convert.ToInt32(RoleInfo.ralledex))
            {
                comWarehouse.Visible = true;
            }

            BindSupper();
            RefreshData();
            // Setting a TabPage's Parent to null takes it out of its TabControl. Each role keeps a
            // different set of tabs, and the final else covers every role not named, ralledex
            // included.
            if (RoleId == Convert.ToInt32(RoleInfo.物流标签))
            {
                tabPageScann.Parent = null;
                topTool.Visible = false;
                btn_BackWar.Visible = false;
                btn_BackWarzhi.Visible = false;
                btn_print.Visible = false;
                tabBudan.Parent = null;
            }
            else if (RoleId == Convert.ToInt32(RoleInfo.收单处理))
            {
                btn_BackWar.Visible = true;
                btn_BackWarzhi.Visible = true;
                tabPageList.Parent = null;
                tabBudan.Parent = null;
            }
            else if (RoleId == Convert.ToInt32(RoleInfo.企业账号))
            {
                btn_BackWar.Visible = false;
                btn_BackWarzhi.Visible = false;
                topTool.Visible = false;
                btn_print.Visible = false;
                tabPageList.Parent = null;
                tabPatePrint.Parent = null;
                tabPageScann.Parent = null;

            }
            else
            {
                tabPageList.Parent = null;
                btn_BackWar.Visible = false;
                btn_BackWarzhi.Visible = false;
                tabBudan.Parent = null;
            }

            SacnnListDg.AutoGenerateColumns = false;

            SacnnListDg.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //设置整个datagridview居中显示
            // Both dates start at today; scannList widens them to a whole-day range from 00:00:00
            // to 23:59:59.
            txt_stopDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            txt_startDate.Text = DateTime.Now.ToString("yyyy-MM-dd");

            mc_startTime.DateChanged += new DateRangeEventHandler(monthCalendar_DateSelected);
            mc_stopTime.DateChanged += new DateRangeEventHandler(monthCalendar_DateSelected);
            txt_stopDate.Click += new EventHandler(toolStripTextBox_Leave);
            txt_startDate.Click += new EventHandler(toolStripTextBox_Leave);
            txt_stopDate.KeyPress += new KeyPressEventHandler(Time_KeyPress);
            txt_startDate.KeyPress += new KeyPressEventHandler(Time_KeyPress);
            // Page-size choices; scannList sends the selected item as pageRecord and divides by
            // comItem.Text to count pages. Every choice is positive, so that division never hits
            // zero.
            comItem.Items.Add("50");
            comItem.Items.Add("100");
            comItem.Items.Add("150");
            comItem.Items.Add("200");
            comItem.Items.Add("500");
            comItem.Items.Add("800");
            comItem.Items.Add("1000");
            comItem.SelectedIndex = 0;

            // If the warehouse list comes back empty, the combo stays unbound and its
            // SelectedIndexChanged handler is never attached again.
            if (RoleId != Convert.ToInt32(RoleInfo.物流标签))
            {
                IList<sWarhour> warhouresZhi = Warhours.GetWarhours("");
                if (warhouresZhi.Count > 0)
                {
                    comWarehouse.DataSource = warhouresZhi;
                    comWarehouse.ValueMember = "Id";
                    comWarehouse.DisplayMember = "WarhoursName";
                    comWarehouse.SelectedIndexChanged += new System.EventHandler(comWarehouse_SelectedIndexChanged);
                    comWarehouse.SelectedIndex = 0;
                }
            }

            // The self-pickup grid is filled once at load with LogisticsStatu "50" for this
            // platform and role.
            Map pm = new Map();
            pm.put("ThirdPlatformId", ThirdPlatformId);
            pm.put("RoleId", RoleId);
            pm.put("LogisticsStatu", "50");
            this.dg_ziTi.DataSource = Order.GetOrderInfo(pm);

            initRightData();
            //初始化签单方式
            var isnewprint = ConfigurationManager.AppSettings["isnewprint"];
            // Only the exact value "0" selects 快递签单 and sets IsNewPrint.IsNewP to true; a missing
            // key or any other value selects 统一签单 and sets it to false.
            if (!string.IsNullOrEmpty(isnewprint) && isnewprint == "0")
            {
                IsNewPrint.IsNewP = true;
                skinComboBox1.SelectedIndex = 0;//快递签单
            }
            else
            {
                IsNewPrint.IsNewP = false;
                skinComboBox1.SelectedIndex = 1;//统一签单
            }
        }

        /// <summary>
        /// Both calendars share this handler and are told apart by control Name. The picked date is
        /// written as yyyy-MM-dd, and the calendar closes.
        /// </summary>
        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            MonthCalendar calendar = (MonthCalendar)sender;
            if (calendar.Name == "mc_startTime")
            {
                txt_startDate.Text = calendar.SelectionStart.ToString("yyyy-MM-dd");
                mc_startTime.Visible = false;
            }
            if (calendar.Name == "mc_stopTime")
            {
                txt_stopDate.Text = calendar.SelectionStart.ToString("yyyy-MM-dd");
                mc_stopTime.Visible = false;
            }
        }

        /// <summary>
        /// Despite its name, this handler is wired to Click. It toggles the clicked box's own
        /// calendar and hides the other, so at most one calendar is open.
        /// </summary>
        private void toolStripTextBox_Leave(object sender, EventArgs e)
        {
            ToolStripTextBox textBox = (ToolStripTextBox)sender;
            if (textBox.Name == "txt_startDate")
            {
                mc_startTime.Visible = !mc_startTime.Visible;
                mc_stopTime.Visible = false;
            }
            if (textBox.Name == "txt_stopDate")
            {
                mc_stopTime.Visible = !mc_stopTime.Visible;
                mc_startTime.Visible = false;
            }
        }

        /// <summary>
        /// 日期框只允许退格
        /// </summary>
        private void Time_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key as handled blocks typing, and backspace is the only key let
            // through; a date can be erased this way or set by the calendar.
            e.Handled = true;
            if (e.KeyChar == '\b')
                e.Handled = false;
        }

        #region 查询订单 检索条件
        /// <summary>
        /// Reloads the left order grid through InitDataGrid; btn_leftSelect_Click and sMain_Load
        /// both use this.
        /// </summary>
        public void RefreshData()
        {
            this.InitDataGrid(leftDg);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void benSeach__Click(object sender, EventArgs e)
        {
            // The button is disabled and the busy picture shown while the lookup runs; the
            // branches below hide and re-enable them before returning.
            benSeach_.Enabled = false;
            pic.Show();
            if (string.IsNullOrEmpty(txt_selectValue.Text.Trim()))
            {
                MessageBox.Show("请输入订单号。。。。。。");
                pic.Hide();
                benSeach_.Enabled = true;
                return;
            }

            //判断订单号是否合法
            string tempOrderNo = txt_selectValue.Text;
            if (string.IsNullOrEmpty(tempOrderNo.Trim()))
                tempOrderNo = txt_No.Text;//如果第一个输入框无数据 则为扫描枪扫描的订单号
            if (string.IsNullOrEmpty(tempOrderNo.Trim()))
            {
                return;
            }
            // Numbers containing "O-" go to UpdateWarehouse before any parsing below.
            if (tempOrderNo.Contains("O-"))
            {
                try
                {
                    UpdateWarehouse(tempOrderNo);//更新差异
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                pic.Hide();
                benSeach_.Enabled = true;
                return;
            }
            else
            {
                // Sub-order form: only the text before the first '#' and then before the first '-'
                // is kept, so "123-4#2" gives OrderId 123 and Id 0.
                if (tempOrderNo.Contains("#")) //子单入仓
                {
                    string[] strs = tempOrderNo.Split('#')[0].Split('-');
                    tempOrderNo = strs[0];
                    YinorderSorder.Id = 0;
                    YinorderSorder.OrderId = long.TryParse(tempOrderNo, out long sOrderId) ? sOrderId : 0;
                }
                else
                {
                    // "123-45" gives OrderId 123 and Id 45. A part that is not a whole number
                    // within long range, as in a 物流单号 with letters, gives 0.
                    if (tempOrderNo.Contains("-"))
                    {
                        string[] strs = tempOrderNo.Split('-');
                        // For a number such as "123-45-6", only the first two parts are read, and
                        // "-6" is dropped.
                        YinorderSorder.Id = long.TryParse(strs[1], out long sId) ? sId : 0;
                        YinorderSorder.OrderId = long.TryParse(strs[0], out long sOrderId) ? sOrderId : 0;
                        tempOrderNo = strs[0];
                    }
                    else
                    {
                        YinorderSorder.Id = 0;
                        YinorderSorder.OrderId = long.TryParse(tempOrderNo, out long sOrderId) ? sOrderId : 0;
                    }
                }

                // When the scan-in window bGJOrder is still open, the search is sent there
                // instead. The window is raised and set to TopMost, the input box is cleared, and
                // the query below is skipped. The empty branch lets the lookup go on when no live
                // window exists.
                if (bGJOrder == null || bGJOrder.IsDisposed)
                {
                }
                else
                {
                    bGJOrder.Activate();
                    bGJOrder.TopMost = true;
                    benSeach_.Enabled = true;
                    txt_selectValue.Text = "";
                    bGJOrder.WindowState = FormWindowState.Normal;
                    bGJOrder.ShowInTaskbar = true;

                    MessageBox.Show("扫码入仓窗口已打开，请在扫码入仓处进行入仓！");
                    pic.Hide();

                    return;
                }

                // Param is cleared so that keys left from an earlier query, such as
                // logissupplierid or keyWord, are not sent. Type is the order-type combo index,
                // not its text.
                Param.Clear();
                Param.put("orderNO", tempOrderNo);
                Param.put("roleId", RoleId);
                Param.put("Type", cmb_OrderNoType.SelectedIndex);

                if (cmb_OrderNoType.SelectedIndex == 3)
                    Param.put("logissupplierid", ThirdPlatformID.ToString());

                Map order = Order.GetOrderByThirdPlatfrom(Param);

                // A reply without a "data" key is shown to the user through its errMsg. With data,
                // the parsed number is kept in BeanOrderNo before GetOrderInfo fills the form.
                if (!(order.containKey("data")))
                {
                    pic.Hide();
                    MessageBox.Show(order.get("errMsg"));
                    benSeach_.Enabled = true;
                }
                else
                {

                    BeanOrderNo = tempOrderNo;
                    GetOrderInfo(order.get("data"));
                }
                pic.Hide();
                benSeach_.Enabled = true;
            }
        }

        /// <summary>
        ///语言提示
        /// </summary>
        /// <param name="txt"></param>
        public void toyyts(String txt)
        {
            try
            {
                // Speak runs synchronously, so the caller waits until the text has been spoken.
                // The using block releases the synthesizer afterward. Any speech error is
                // swallowed, so a missing voice never stops the caller.
                using (SpeechSynthesizer synth = new SpeechSynthesizer())
                {
                    synth.Volume = 100; synth.Rate = 1;
                    synth.Speak(txt);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        private void sMain_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the detail dialog modally for the row's Id cell; the grid stays disabled until the
        /// dialog closes, so a second double-click cannot open another.
        /// </summary>
        private void leftDg_DoubleClick(object sender, EventArgs e)
        {
            if (leftDg.CurrentRow == null) return;
            leftDg.Enabled = false;
            //双击编辑订单
            sOrderDeatilHimall formOrderDeatil = new sOrderDeatilHimall(leftDg.CurrentRow.Cells["Id"].Value.ToString());

            formOrderDeatil.ShowDialog();
            leftDg.Enabled = true;
        }

        private void txt_selectValue_TextChanged(object sender, EventArgs e)
        {
            // Unless the type is 物流单号, text that is not all digits is cleared as a whole, not only
            // the bad character. For example, "12a" becomes "". Clearing fires this handler once
            // more, and the empty text just clears again.
            if (cmb_OrderNoType.SelectedItem.ToString() != "物流单号")
            {
                Regex re = new Regex(@"^\d+$");
                if (!re.IsMatch((txt_selectValue.Text)))
                {
                    txt_selectValue.Text = "";
                }
            }
        }

        /// <summary>
        /// The same digits-only rule applies to the quantity box: any non-digit input empties it.
        /// </summary>
        private void txtGoodsQty_TextChanged(object sender, EventArgs e)
        {
            Regex re = new Regex(@"^\d+$");
            if (!re.IsMatch((txtGoodsQty.Text)))
            {
                txtGoodsQty.Text = "";
            }
        }

        public void InitCtrl()
        {
            txt_selectValue.Select();
            /*订单号*/
            txt_selectValue.Text = "";
            txtGoodsQty.Text = "";
            txtReceAddress.Text = "";
        }


        /// <summary>
        /// Copies the row's order number into the search box, where it passes through
        /// txt_selectValue_TextChanged's digit filter.
        /// </summary>
        private void rightDg_DoubleClick(object sender, EventArgs e)
        {
            if (rightDg.CurrentRow == null) return;
            rightDg.Enabled = false;
            String orderno = rightDg.CurrentRow.Cells["colorderNo"].Value.ToString();
            txt_selectValue.Text = orderno;
            rightDg.Enabled = true;
        }

        #region MyRegion
        private void btn_leftSelect_Click(object sender, EventArgs e)
        {
            btn_leftSelect.Enabled = false;

            RefreshData();
            btn_leftSelect.Enabled = true;
            tolTxtValue.Focus();
        }
        #endregion

        /// <summary>
        /// SaveRecord errors are caught here and shown with the full exception text; after that the
        /// busy picture is hidden and the button enabled again.
        /// </summary>
        private void skinButton2_Click(object sender, EventArgs e)
        {
            pic.Show();
            skinButton2.Enabled = false;

            try
            {
                SaveRecord();
            }
            catch (Exception oe)
            {
                MessageBox.Show(oe.ToString());
            }
            pic.Hide();
            skinButton2.Enabled = true;
        }

        private void btn_scannSearch_Click(object sender, EventArgs e)
        {
            scannPic.Show();
        }

        /// <summary>
        /// 扫描记录
        /// </summary>
        private void scannList()
        {
            scannPic.Show();
            try
            {
                // lab_page's text is sent as rowIndex unchanged, and it is reset to "0" when a
                // query finds no rows.
                string startTime = txt_startDate.Text;
                string stopTime = txt_stopDate.Text;
                string rowIndex = lab_page.Text;
                string pageRecord = comItem.SelectedItem.ToString();
                string keyWord = this.keyWord.Text;

                Param.Clear();
                if (!string.IsNullOrEmpty(keyWord)) Param.put("keyWord", keyWord);
                Param.put("thirdPlatformId", ThirdPlatformId);
                Param.put("startDate", startTime + " 00:00:00");
                Param.put("stopDate", stopTime + " 23:59:59");
                Param.put("rowIndex", rowIndex);
                Param.put("pageRecord", pageRecord);
                sPage spage = Order.GetOrderThirdPlatform(Param);
                // A null page or an empty table resets the count, page-total and page labels to
                // "0" and unbinds the grid.
                if (spage == null || spage.dgData.Rows.Count <= 0)
                {
                    MessageBox.Show("无记录");
                    lab_sumCount.Text = "0";
                    lab_sumPage.Text = "0";
                    lab_page.Text = "0";
                    SacnnListDg.DataSource = null;
                    return;
                }
                int SumCount = spage.intCount;
                lab_sumCount.Text = SumCount.ToString();
                int showCount = Convert.ToInt32(comItem.Text);
                // Page total is rounded up. For example, 230 rows at 50 per page gives 230 % 50 =
                // 30, so 230 / 50 + 1 = 5 pages; 200 rows gives exactly 4.
                if (SumCount % showCount == 0)
                    lab_sumPage.Text = (SumCount / showCount).ToString();
                else
                    lab_sumPage.Text = (SumCount / showCount + 1).ToString();
                SacnnListDg.DataSource = spage.dgData;
                scannPic.Hide();
            }
            catch (Exception og)
            {
                scannPic.Hide();
                MessageBox.Show(og.Message);
            }
            finally
            {
                // The finally block hides the picture on every path, including the early return
                // above.
                scannPic.Hide();
            }
        }

        /// <summary>
        /// Each call opens a new WebSocket to the local service on port 50000. Open returns before
        /// anything is sent. The Opened handler sends msg, sets sent to true, then closes and
        /// disposes the socket. If the socket closes while sent is still false, the user is warned
        /// that the service is down.
        /// </summary>
        public void ToWebSocket(string msg)
        {
            try
            {
                var websocketClient = new WebSocket("ws://127.0.0.1:50000");
                bool sent = false;
                websocketClient.Opened += new EventHandler((s, args) =>
                {
                    websocketClient.Send(msg);
                    sent = true;
                    websocketClient.Close();
                    websocketClient.Dispose();
                });

                //连接响应事件
                websocketClient.MessageReceived += new EventHandler<MessageReceivedEventArgs>((s, args) =>
                    Console.WriteLine("Message received: " + args.Message)
                );
                //连接报错事件
                websocketClient.Error += new EventHandler<SuperSocket.ClientEngine.ErrorEventArgs>((s, args) =>
                    MessageBox.Show("入仓打快递服务出错了: " + args.Exception.Message)
                );
                //连接关闭（发送后本端关闭的不提示）；连不上时 Opened 不会触发，在此释放
                websocketClient.Closed += new EventHandler(
                    (s, args) => { if (!sent) { MessageBox.Show("入仓打快递服务已关闭，请启动服务"); websocketClient.Dispose(); } }
                );
                websocketClient.Open();
            }
            catch (Exception oe)
            {

                MessageBox.Show("扫码入仓打快递单发送到页面出错了" + oe);
            }

        }

        /// <summary>
        /// 绑定入仓记录
        /// </summary>
        public void BindNWarehousOrder()
        {
            //7 入仓记录
            Map m = new Map();
            // The "1" status lists orders 待揽件 for this platform and role. The row-count label uses
            // the first result and counts a null list as 0.
            m.put("ThirdPlatformId", ThirdPlatformId);
            m.put("RoleId", RoleId);
            m.put("LogisticsStatu", "1");//待揽件
            IList<sLogisticsOrder> list = Order.GetOrderInfo(m);
            this.ScannDg.DataSource = Order.GetOrderInfo(m);
            this.ScannLabCount.Text = "共" + (list == null ? 0 : list.Count) + "行";
        }
    }
}
