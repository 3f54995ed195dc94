/*
 * Runs the main form of a warehouse desk client. While the form is active, a global keyboard hook
 * collects scanner keystrokes into a barcode and sends the order to warehouse entry when Enter
 * arrives. Scan records are paged through SannList_Worker, which reads its filters from the
 * controls; the paging labels lab_page and lab_sumPage hold the paging state that the click
 * handlers and the completion handler share. Other handlers look up and save a supplementary
 * order, and record a pick-up delivery whose fee comes from configured rules, before the order is
 * updated. User id, name, role and platform id are read once from app settings when the form is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LogisticsSystemBll;
using LogisticsSystemBll.ComClass;
using LogisticsSystemBll.Model;
using System.Data.SqlClient;
using System.ComponentModel;
using SysWarehouse;
using Microsoft.VisualBasic;
using LogisticsSystemBll.ComClass.KeyboardHookLib;
using System.Configuration;

namespace TALTANO.YJ.LogisticsSystem
{
    public partial class Main : CCWin.CCSkinMain
    {
        /// <summary>
        /// Set to true by Main_Activated and to false by Main_Deactivate; KPress collects keys only
        /// while it is true, so keystrokes typed while another window is focused are dropped.
        /// </summary>
        public bool jihuo;
        /// <summary>
        /// Lock object that KPress holds for the whole callback, so reads and writes of barcode
        /// happen one at a time.
        /// </summary>
        private object l_o = new object();
        /// <summary>
        /// Characters collected since the last clear; KPress clears it while the form is inactive,
        /// and WarhoursOrder clears it before submitting.
        /// </summary>
        private string barcode = string.Empty;
        /// <summary>
        /// Installed in the constructor with KPress as its callback.
        /// </summary>
        private KeyboardHookLib hook = new KeyboardHookLib();

        LogisticsOrderBll orderBll = new LogisticsOrderBll();
        /// <summary>
        /// A second instance of the same BLL; in this form it is only used for the isZhongZhuan
        /// check in btn_TheirDelivery_Click.
        /// </summary>
        LogisticsOrderBll recordBll = new LogisticsOrderBll();
        /// <summary>
        /// Used for the address lookups that decide between local (本地) and remote (异地) handling.
        /// </summary>
        UserInfoBll bll = new UserInfoBll();

        /// <summary>
        /// Empty when the setting is missing. Several handlers call Convert.ToInt32(UserId), and
        /// those calls throw a FormatException unless the setting holds a number.
        /// </summary>
        public readonly String UserId = ConfigurationManager.AppSettings["UserId"] == null ? "" : ConfigurationManager.AppSettings["UserId"].ToString();
        public readonly String ThirdPlatformId = ConfigurationManager.AppSettings["ThirdPlatformId"] == null ? "" : ConfigurationManager.AppSettings["ThirdPlatformId"].ToString();
        /// <summary>
        /// Becomes 0 when the setting is missing or empty. A non-numeric value throws while the
        /// form is being constructed.
        /// </summary>
        public readonly Int32 RoleId = string.IsNullOrEmpty(ConfigurationManager.AppSettings["RoleId"]) ? 0 : Convert.ToInt32(ConfigurationManager.AppSettings["RoleId"]);
        public readonly String UserName = ConfigurationManager.AppSettings["UserName"] == null ? "" : ConfigurationManager.AppSettings["UserName"];
        /// <summary>
        /// Set, together with ThirdPlatformName, only by com_supper_SelectedIndexChanged.
        /// </summary>
        int ThirdPlatformID = 0;
        string ThirdPlatformName = "";

        public Main()
        {
            InitializeComponent();
            // Only the columns defined in the designer are shown when dg_buDan is bound to the
            // order list.
            dg_buDan.AutoGenerateColumns = false;
            // Gives the page-size combo a selection up front, because Sann_DoWork calls
            // SelectedItem.ToString() and Sann_CompletedWork converts comItem.Text to a number.
            comItem.SelectedIndex = 0;
            hook.InstallHook(KPress);//监听扫描枪
        }

        /// <summary>
        /// Called by the hook once per key. Codes other than Enter and 189 are cast straight to
        /// char, which matches digits and capital letters because their virtual-key codes equal
        /// their ASCII codes; for example, key A has code 65, which gives 'A'.
        /// </summary>
        private void KPress(HookStruct hookStruct)
        {
            lock(l_o)
            {
                if(!jihuo)
                {
                    barcode = string.Empty;
                    return;
                }
                int code = hookStruct.vkCode;
                // Enter submits the buffer only when something has been collected; WarhoursOrder
                // empties the buffer before it calls the BLL.
                if (hookStruct.vkCode == 13 && barcode != string.Empty)
                {
                    WarhoursOrder(barcode);
                }
                // Virtual-key code 189 is the minus key, which is mapped to "-" so order numbers
                // with dashes scan as typed.
                if (code == 189)
                {
                    barcode += "-";
                }
                else barcode += ((char)code).ToString();
            }
        }
        /// <summary>
        /// Runs inside KPress while l_o is held, so no keystroke is buffered until the call
        /// returns. The BLL reports its outcome through errMsg, which is shown in skinLabel5. An
        /// exception plays the failure sound and shows the exception message instead.
        /// </summary>
        private void WarhoursOrder(string OrderId)
        {
            try
            {
                string errMsg = "";

                // The buffer is cleared before the call, so the next scan starts empty even if the
                // entry throws.
                barcode = string.Empty;
                orderBll.WarhoursOrder(OrderId.Trim(), Convert.ToInt32(UserId), ref errMsg);
                skinLabel5.Text = errMsg;
               
            }
            catch (Exception ex)
            {
                Sound.PlaySound("sound/订单入仓失败.wav");
                skinLabel5.Text = ex.Message;
            }
        }
      
        private void Main_Activated(object sender, EventArgs e)
        {
           
            jihuo = true;
        }
        private void Main_Deactivate(object sender, EventArgs e)
        {
            jihuo = false;
        }
        #region 界面事件

        private void toBtn_xiang_Click(object sender, EventArgs e)
        {
           
            // The group form is non-modal: this form hides, and the FormClosed handler shows it
            // again.
            SysWarehouse.sLogisticsOrderGroup orderGroup = new SysWarehouse.sLogisticsOrderGroup(Convert.ToInt32(UserId), UserName, RoleId);
            orderGroup.FormClosed += (s, a) => this.Show();
            orderGroup.Show();
            this.Hide();
        }
        /// <summary>
        /// 验收退货订单入仓
        /// </summary>
        private void btn_BackWar_Click(object sender, EventArgs e)
        {
            印捷入仓.BackWarhours backWarhours = new 印捷入仓.BackWarhours();
            backWarhours.ShowDialog();
        }

        private void com_supper_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo items must be ThirdPlatform objects; any other item type throws an
            // InvalidCastException, and a null selection throws on the next line.
            LogisticsSystemBll.Model.ThirdPlatform thirdPlat = (LogisticsSystemBll.Model.ThirdPlatform)com_supper.SelectedItem;
            ThirdPlatformID = thirdPlat.Id;
            ThirdPlatformName = thirdPlat.Name;
         }

       
        private void btn_RetentionWar_Click(object sender, EventArgs e)
        {
            印捷入仓.RetentionWarhours RetentionWarh = new 印捷入仓.RetentionWarhours();
            RetentionWarh.ShowDialog();
        }


        //切换扫描记录
        private void TabPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloading when the list tab opens is skipped while a load is running; that load fills the list.
            if (TabPrint.SelectedTab.Name == "tabPageList" && !SannList_Worker.IsBusy)
            {
                // scannPic is the busy indicator; Sann_CompletedWork hides it whichever way the
                // load ends.
                scannPic.Show();
                SannList_Worker.RunWorkerAsync();
            }
        }
   #endregion

        /// <summary>
        /// 打印
        /// </summary>
        private void btn_print_Click(object sender, EventArgs e)
        {
            TALTANO.YJ.LogisticsSystem.印捷入仓.OrderPrint orderPrint = new 印捷入仓.OrderPrint();
            // The main form stays hidden while the print dialog is open, because ShowDialog blocks
            // until that dialog closes.
            this.Hide();
            orderPrint.ShowDialog();
            this.Show();
        }

        #region 查找订单
        /// <summary>
        /// 日期控件选择
        /// </summary>
        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // One handler serves both calendars and tells them apart by control Name. It writes
            // the selected day as yyyy-MM-dd into the matching box and then hides that calendar.
            if (((MonthCalendar)sender).Name == "mc_startTime")
            {
                txt_startDate.Text = ((MonthCalendar)sender).SelectionStart.ToString("yyyy-MM-dd");
                mc_startTime.Visible = false;
            }
            if (((MonthCalendar)sender).Name == "mc_stopTime")
            {
                txt_stopDate.Text = ((MonthCalendar)sender).SelectionStart.ToString("yyyy-MM-dd");
                mc_stopTime.Visible = false;
            }
        }
        /// <summary>
        /// 时间输入框事件
        /// </summary>
        private void toolStripTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving a date box toggles its own calendar and always hides the other one, so at
            // most one calendar is open at a time.
            if (((ToolStripTextBox)sender).Name == "txt_startDate")
            {
                if (mc_startTime.Visible)
                {
                    mc_startTime.Visible = false;
                }
                else
                {
                    mc_startTime.Visible = true;
                }
                mc_stopTime.Visible = false;
            }
            if (((ToolStripTextBox)sender).Name == "txt_stopDate")
            {
                if (mc_stopTime.Visible)
                {
                    mc_stopTime.Visible = false;
                }
                else
                {
                    mc_stopTime.Visible = true;
                }
                mc_startTime.Visible = false;
            }
        }

        /// <summary>
        /// 日期键盘事件 ,只允许输入退格键 
        /// </summary>
        /// <remarks>只允许输入退格键</remarks>
        private void Time_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Because every other key is swallowed, the date boxes change only through the
            // calendars or through deletion, which keeps the text in yyyy-MM-dd form or empty.
            e.Handled = true;
            if (e.KeyChar == 8) e.Handled = false;
        }
      
        /// <summary>
        /// 扫描记录--搜索
        /// </summary>
        private void btn_scannSearch_Click(object sender, EventArgs e)
        {
            if (SannList_Worker.IsBusy)
            {
                MessageBox.Show("系统繁忙中。。。。。。");
                return;
            }
            scannPic.Show();
            // A new search always starts again at page 1, and the total page count is recomputed
            // when the result arrives.
            lab_page.Text = "1";
            SannList_Worker.RunWorkerAsync();
            
        }

        #region 多线程

        //获取扫描记录
        public void Sann_DoWork(object sender, DoWorkEventArgs e)
        {
            // All control values are read on the UI thread at the start of the worker, and the query
            // uses these strings as they are.
            string start = "", stop = "", pagesize = "", page = "", orderId = "";
            // Invoke is synchronous, so every variable is filled before the query below runs.
            Invoke(new Action(() =>
            {
                start = txt_startDate.Text;
                stop = txt_stopDate.Text;
                pagesize = comItem.SelectedItem.ToString();
                page = lab_page.Text;
                orderId = keyWord.Text;
            }));
            try
            {
                // The DataSet becomes e.Result for Sann_CompletedWork; any exception from the
                // query ends up in that handler's e.Error instead.
                e.Result = orderBll.GetOrderThirdPlatform(orderId, ThirdPlatformId, start, stop, page,pagesize);
            }
            catch (Exception ex2)
            {
                throw ex2;
            }
        }

        //加载扫描记录
        public void Sann_CompletedWork(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. Table 0 holds the page rows and the first cell of Table 1
            // holds the total count. The page count is rounded up; for example, a total of 45 with
            // a page size of 20 gives 45 % 20 = 5, so 45 / 20 + 1 = 3 pages.
            if (e.Error == null)
            {
                DataSet Details = (DataSet)e.Result;
                if (Details != null && Details.Tables[0].Rows.Count > 0)
                {
                    int sum = Convert.ToInt32(Details.Tables[1].Rows[0][0]);
                    lab_sumCount.Text = sum.ToString();//获取单量总数
                    int size = Convert.ToInt32(comItem.Text);
                    if (sum % size == 0)
                        lab_sumPage.Text = (sum / size).ToString();//获取页码 数量
                    else lab_sumPage.Text = (sum / size + 1).ToString();
                    SacnnListDg.DataSource = Details.Tables[0];//向控件插入数据
                }
                else
                {
                    MessageBox.Show("无记录");
                    lab_sumCount.Text = "0";
                    lab_sumPage.Text = "0";
                    lab_page.Text = "0";
                    SacnnListDg.DataSource = null;

                }
            }
            else
            {
                MessageBox.Show(e.Error.Message);
            }
            scannPic.Hide();
        }
        #endregion

        #region 翻页

        /// <summary>
        /// 上一页
        /// </summary>
        private void lab_pave_Click(object sender, EventArgs e)
        {
            // Steps back one page and clamps at 1; for example, page 1 gives 0, which becomes 1.
            // The label and busy indicator are set before the busy check.
            int num = Convert.ToInt32(lab_page.Text);
            num = num - 1;
            if (num <= 0) num = 1;
            lab_page.Text = num.ToString();
            scannPic.Show();
            if (SannList_Worker.IsBusy)
            {
                MessageBox.Show("系统繁忙中。。。。。。");
                return;
            }
            else
                SannList_Worker.RunWorkerAsync();
        }
        /// <summary>
        /// 下一页
        /// </summary>
        private void lab_next_Click(object sender, EventArgs e)
        {

            // Steps forward and clamps at the total page count; for example, page 3 of 3 gives 4,
            // which becomes 3. When the total is 0, the page becomes 1.
            int num = Convert.ToInt32(lab_page.Text);
            num = num + 1;
            int max = Convert.ToInt32(lab_sumPage.Text);
            if (num > max)
            {
                max = max == 0 ? 1 : max;
                num = max;
            }

            lab_page.Text = num.ToString();
            if (SannList_Worker.IsBusy)
            {
                MessageBox.Show("系统繁忙中。。。。。。");
                return;
            }
            else
                SannList_Worker.RunWorkerAsync();
        }
        /// <summary>
        /// 页码跳转
        /// </summary>
        private void btn_Jump_Click(object sender, EventArgs e)
        {
            if (SannList_Worker.IsBusy)
            {
                MessageBox.Show("系统繁忙中。。。。。。");
                return;
            }
            else
            {
                string num = txt_jumpNum.Text;
                int i;
                // Non-numeric input only shows a prompt. A number above the total is rewritten to
                // the total (for example, 9 with 4 pages gives 4), and zero or a negative number
                // becomes 1. The textbox value then becomes the current page.
                if (int.TryParse(num, out i))
                {
                    if (i > 0)
                    {
                        int max = Convert.ToInt32(lab_sumPage.Text);
                        if (i > max)
                            txt_jumpNum.Text = max.ToString();
                    }
                    else
                        txt_jumpNum.Text = "1";
                    lab_page.Text = txt_jumpNum.Text;
                    SannList_Worker.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("请输入跳转页数");
                }
            }

        }

        #endregion

        #region 1.1.38 返回列表数量
        private void comItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        #endregion

        #endregion

        #region 补单
      
        /// <summary>
        /// 按地址补订单
        /// </summary>
        private void btn_seach_Click(object sender, EventArgs e)
        {
            // The busy picture is shown first and hidden again on each early exit; otherwise
            // BuDan_CompletedWork hides it.
            pic.Show();
            if (string.IsNullOrEmpty(txt_No.Text.Trim()))
            {
                MessageBox.Show("请输入订单号。。。。。。");
                pic.Hide();
            }
            else if (BuDan_Worker.IsBusy)
            {
                MessageBox.Show("系统繁忙中。。。。。。");
                pic.Hide();
            }
            else
                BuDan_Worker.RunWorkerAsync();
        }
        //补单查询
        private void BuDan_DoWork(object sender, DoWorkEventArgs e)
        {
            // The textbox is read through Invoke because DoWork runs on a worker thread.
            string no = (string)Invoke(new Func<string>(() => txt_No.Text.Trim()));
            e.Result = orderBll.GetOrderInfo(no, ThirdPlatformId, RoleId, "", "");
        }

        private void BuDan_CompletedWork(object sender, RunWorkerCompletedEventArgs e)
        {
            pic.Hide();
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            List<LogisticsOrder> list = (List<LogisticsOrder>)e.Result;
            // The grid is bound before the empty check, so a search with no results also clears
            // the previous rows.
            dg_buDan.DataSource = list;
            if (list == null || list.Count == 0)
            {
                MessageBox.Show("未找到订单");
                return;
            }
            // A found order switches the tab into edit mode: the address combos, the error label
            // and Save are shown, and Search is hidden until the save completes.
            comProvice.Visible = true;
            comCity.Visible = true;
            comArea.Visible = true;
            labError.Visible = true;
            btn_seach.Visible = false;
            btn_save.Visible = true;
        }
        //双击显示详情
        private void dg_buDan_DoubleClick(object sender, EventArgs e)
        {
            if (dg_buDan.CurrentRow != null)
            {
                // Cell 0 of the row holds the order id that the detail form is opened with.
                SysWarehouse.sOrderDeatilHimall orderDetail = new SysWarehouse.sOrderDeatilHimall(dg_buDan.CurrentRow.Cells[0].Value.ToString());
                orderDetail.ShowDialog();
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            if (dg_buDan.CurrentRow == null)
            {
                MessageBox.Show("请先选择");
            }
            else
            {
                // The order's address is cut after the first '市', inclusive. When there is no '市',
                // IndexOf returns -1 and the cut gives an empty string, which fails the non-empty
                // check and takes the remote (异地) branch.
                string OrderId = dg_buDan.CurrentRow.Cells[0].Value.ToString();
                string userAddress = bll.userAddress(UserId);
                string tAddress = bll.thirdPlatformAddress(OrderId);
                string supperTAddress = tAddress.Substring(0, tAddress.IndexOf('市') + 1);
                // The order is read again by its id so that the saved record uses its user,
                // logistics number, platform order number and total price.
                List<LogisticsOrder> list = orderBll.GetOrderInfo(OrderId, ThirdPlatformId, RoleId, "", "");
                LogisticsOrder logOrder = new LogisticsOrder();
                if (list == null || !(list.Count > 0))
                {
                    MessageBox.Show("未找到订单");
                    return;
                }
                else
                {
                    logOrder = list[0];
                    // A local (本地) supplement writes no finance record; it only restores the
                    // search view.
                    if (userAddress == supperTAddress && !string.IsNullOrEmpty(userAddress) && !string.IsNullOrEmpty(supperTAddress))
                    {
                        //本地补单
                        //1.隐藏地址控件、错误提示、编辑按钮
                        //2.显示所有按钮
                        //3.提示补单成功
                        comProvice.Visible = false;
                        comCity.Visible = false;
                        comArea.Visible = false;
                        labError.Visible = false;
                        btn_seach.Visible = true;
                        btn_save.Visible = false;
                        MessageBox.Show("补单成功");
                    }
                    else
                    {
                        //异地补单
                        //1.添加金额
                        //2.插入
                        //3.隐藏地址控件、错误提示、编辑按钮
                        //4.显示所有按钮
                        //5.提示补单成功
                        bool isSuccess = orderBll.SaveCaiWuRecord(logOrder.UserId, logOrder.LogisticsNo, Convert.ToInt32(UserId), UserName, "一键补单:异地补单", 16, logOrder.ThirdPlatformOrderNo, logOrder.Id, 3, 0, 0, 0, logOrder.OrderSumPrice);
                        if (isSuccess)
                        {
                            MessageBox.Show("补单成功");
                            comProvice.Visible = false;
                            comCity.Visible = false;
                            comArea.Visible = false;
                            labError.Visible = false;
                            btn_seach.Visible = true;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 按单号派单
        /// </summary>
        private void btn_TheirDelivery_Click(object sender, EventArgs e)
        {
            decimal pakageFee = 0;
            // The dialog opens at screen position 700,430. An empty result, including cancel, does
            // nothing.
            string InputString = Interaction.InputBox("请输入单号", "输入单号", "",700,430);
            if (!string.IsNullOrEmpty(InputString))
            {
                //查询
                List<LogisticsOrder> list = orderBll.GetOrderInfo(InputString, ThirdPlatformId, RoleId, "", "");
                int UId = Convert.ToInt32(UserId);

                string userAddress = bll.userAddress(UserId);
                // Only an input that matches exactly one order goes ahead; zero or several matches
                // show the wrong-number message.
                if (list.Count == 1)
                {
                    LogisticsOrder order = list[0];
                    if (order.Status == (int)LogisticsOrder.OrderStatus.派送完成)
                    {
                        MessageBox.Show("此订单已配送完成");
                        return;
                    }
                    string isLocal = "异地";
                    //查找订单地址
                    string orderAddress = bll.thirdPlatformAddress(order.Id.ToString());
                    //市地址
                    string orderSupperAddress = orderAddress.Substring(0, orderAddress.IndexOf('市') + 1);
                    //入仓信息  
                    string warhourUserAddress = "";
                    // When the order has a warehouse entry of type 印捷, locality compares the
                    // current user's address with that of the user who entered it. Otherwise it
                    // compares with the order's city prefix. Either comparison needs both sides
                    // non-empty to count as local (本地).
                    int warhourUserId = orderBll.GetWarhourUserId(order.Id, (int)WarhourType.印捷);
                    if (warhourUserId != 0)
                    {
                        warhourUserAddress = bll.userAddress(warhourUserId.ToString());
                        if (userAddress == warhourUserAddress && !string.IsNullOrEmpty(userAddress) && !string.IsNullOrEmpty(warhourUserAddress))
                        {
                            isLocal = "本地";
                        }
                        else
                        {
                            isLocal = "异地";
                        }
                    }
                    else
                    {
                        if (userAddress == orderSupperAddress && !string.IsNullOrEmpty(userAddress) && !string.IsNullOrEmpty(orderSupperAddress))
                        {
                            isLocal = "本地";
                        }
                        else
                        {
                            isLocal = "异地";
                        }
                    }
                    // A missing address asks for confirmation: Yes continues as remote (异地), while
                    // No or Cancel abandons the delivery before anything is saved.
                    if (string.IsNullOrEmpty(userAddress))
                    {
                        if (MessageBox.Show("当前用户所属仓库地址匹配失败，继续则将视为异地自提，或联系管理员增加相应地址！", "提示", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                        { }
                        else
                            return;
                    }

                    if (string.IsNullOrEmpty(orderSupperAddress))
                    {
                        if (MessageBox.Show("当前订单所属供应地址匹配失败，继续则将视为异地自提，或联系管理员增加相应地址！", "提示", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                        { }
                        else
                            return;
                    }

                    List<Remind> remindList = orderBll.GetRemind(isLocal, "自提");
                    //扣除金额--------
                    if (isLocal == "本地")
                    {
                        // A local fee is taken only when exactly one rule comes back; with zero or
                        // several rules the fee stays 0.
                        if (remindList.Count == 1)
                            pakageFee = remindList[0].RemindNumber + remindList[0].PriceRatioRemind;
                    }
                    else
                    {
                        //查询设置的单价区间
                        bool isExist = false;
                        // The first rule whose Symbol comparison against the order total holds
                        // adds its two amounts, and the loop stops on the next pass. Unknown
                        // symbols match nothing. For example, with rules ">= 100" and "< 100" and
                        // a total of 80, only the second rule is charged.
                        for (int i = 0; i < remindList.Count; i++)
                        {
                            if (isExist == true)
                            {
                                break;
                            }
                            switch (remindList[i].Symbol)
                            {
                                case ">":
                                    if (order.OrderSumPrice > remindList[i].PriceRatio)
                                    {
                                        pakageFee += remindList[i].RemindNumber + remindList[i].PriceRatioRemind;
                                        isExist = true;
                                    }
                                    break;
                                case ">=":
                                    if (order.OrderSumPrice >= remindList[i].PriceRatio)
                                    {
                                        pakageFee += remindList[i].RemindNumber + remindList[i].PriceRatioRemind;
                                        isExist = true;
                                    }
                                    break;
                                case "==":
                                    if (order.OrderSumPrice == remindList[i].PriceRatio)
                                    {
                                        pakageFee += remindList[i].RemindNumber + remindList[i].PriceRatioRemind;
                                        isExist = true;
                                    }
                                    break;
                                case "<=":
                                    if (order.OrderSumPrice <= remindList[i].PriceRatio)
                                    {
                                        pakageFee += remindList[i].RemindNumber + remindList[i].PriceRatioRemind;
                                        isExist = true;
                                    }
                                    break;
                                case "<":
                                    if (order.OrderSumPrice < remindList[i].PriceRatio)
                                    {
                                        pakageFee += remindList[i].RemindNumber + remindList[i].PriceRatioRemind;
                                        isExist = true;
                                    }
                                    break;
                            }
                        }
                        // Outside the isZhongZhuan case, the provincial reward is added on top of
                        // the rule fee.
                        bool isZhongZhuan = recordBll.isZhongZhuan(order.Id.ToString());
                        if (!isZhongZhuan)
                            pakageFee += Convert.ToDecimal(UserWarnMoneyAmount.ProvincialReward);
                    }
                    //记录扣费明细
                    bool saveResult = orderBll.SaveCaiWuRecord(order.UserId, order.LogisticsNo, UId, UserName, isLocal + "自提:配送完成", (int)UserWarnMoneyType.自提, order.ThirdPlatformOrderNo, order.Id, 0, 0, 0, pakageFee, order.OrderSumPrice);
                    if (saveResult)
                    {
                        string detailId = "";
                        // Builds one detail id per item as on the box labels, with a trailing
                        // comma. For example, id 57 with 2 items gives "57-001,57-002,".
                        for (int j = 1; j <= order.Goods_Qty; j++)
                            detailId += order.Id + "-" + j.ToString().PadLeft(3, '0') + ",";
                        DataTable calAndlog = null;
                        // calAndlog is an out-style table filled by the BLL; it is not read
                        // afterwards.
                        bool isupdate = orderBll.TheirDeliveryUpdate("", UId, order.Id, detailId,"",ref calAndlog);
                        if (isupdate)
                        {
                            // After the update, WeiXinCode.PeiSongOver gets the order's user id,
                            // its platform order number and today's date as yyyy-MM-dd.
                            WeiXinCode.PeiSongOver(order.UserId.ToString(), order.ThirdPlatformOrderNo.ToString(), DateTime.Now.ToString("yyyy-MM-dd"));
                            MessageBox.Show("自提成功，订单已更新!");
                        }
                    }
                }
                else
                    MessageBox.Show("请输入正确的单号");
            }

        }

        private void skinButton3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and exists only when the designer
            // added any.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
