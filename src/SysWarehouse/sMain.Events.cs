/*
 * Handles the main warehouse form's events: warehouse entry by scanner or typed number, customer
 * pickup, return counts, and paging over the scanned list and the waybill list. Scans flow from
 * the keyboard hook into scanerEvent, which runs under the l_o lock and only while jihuo is true,
 * then into WarhoursOrder. WarhoursOrder sends "O-" ids to UpdateWarehouse and other numbers to
 * Order.WarhoursOrder. The selected warehouse (ruCang_WarCode, ruCang_WarName) and platform
 * (ThirdPlatformName, ThirdPlatformID) are shared fields set by the combo handlers and read at
 * scan time. The paging handlers keep the current page as label text and reload through scannList
 * or initRightData.
 */
using System;
using System.Windows.Forms;
using SysWarehouse.Model;
using CCWin;
using SysWarehouse.Common;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using pub;
using static SysWarehouse.Socket.Common.Util;
namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class sMain : CCSkinMain
    {
        #region 平台账号切换
        /// <summary>
        /// Assumes every item in com_supper is an sThirdPlatform. The stored Id is later sent as
        /// logissupplierid when the order-number type index is 3.
        /// </summary>
        private void com_supper_SelectedIndexChanged(object sender, EventArgs e)
        {
            sThirdPlatform thirdPlatForm = (sThirdPlatform)com_supper.SelectedItem;
            ThirdPlatformName = thirdPlatForm.Name;
            ThirdPlatformID = thirdPlatForm.Id;
        }
        #endregion
        #region  订单出库
        /// <summary>
        /// 订单出库
        /// </summary>
        /// <param name="OrderId">标号</param>
        private void WarhoursOrder(string OrderId)
        {
            try
            {
                // On the "O-" path orderNo stays empty, so the status label shows only the count.
                string orderNo = "";
                // With no warehouse chosen (code 0), a scan does nothing at all: no entry, no
                // count, no sound, no message.
                if (ruCang_WarCode != 0)
                {
                    if (OrderId.Contains("O-"))
                    {
                        UpdateWarehouse(OrderId);
                    } 
                    else
                        Order.WarhoursOrder(OrderId.Trim(), Convert.ToInt32(UserId), RoleId, ruCang_WarCode, ruCang_WarName, out orderNo);
                    // Reached only when the entry call did not throw, so scanCount counts
                    // successful entries only.
                    scanCount++;
                    // Placeholder {1} is the order number and {0} the count. For example, order
                    // "A1" on the third success shows "A1" followed by the count 3.
                    skinLabel5.Text = string.Format("{1} 入仓 扫描次数{0}", scanCount, orderNo);
                }
            }
            catch (Exception ex)
            {
                // The whole ex.ToString() is searched, which includes inner exception text, so a
                // nested "already scanned" message still picks the matching sound.
                if (ex.ToString().Contains("订单扫描过"))
                    sSound.PlaySound("sound/订单扫描过.wav");
                else
                    sSound.PlaySound("sound/订单入仓失败.wav");
                skinLabel5.Text = ex.Message;
            }
        }


        #endregion

        #region  打印标签
        /// <summary>
        /// jihuo follows window activation, and scanerEvent checks it, so codes scanned while
        /// another window has focus are dropped.
        /// </summary>
        private void sMain_Activated(object sender, EventArgs e)
        {
            jihuo = true;
        }
        private void sMain_Deactivate(object sender, EventArgs e)
        {
            jihuo = false;
        }
        /// <summary>
        /// tabPageChangeEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab is chosen by its designer Name. The scan tab needs no work, the printed list
            // reloads, and the pickup tab puts the cursor in its number box.
            switch (this.TabPrint.SelectedTab.Name)
            {
                case "tabPageScann"://扫描单
                    break;
                case "tabPageList"://扫描单已打印
                    scannList();
                    break;
                case "tabZiTi":
                    this.txt_ziTi_No.Focus();
                    break;
            }
        }
        #region 扫描单已入仓
        /// <summary>
        /// Example: page 3 of 3 becomes 4, which is above the total, so it stays 3 and still
        /// reloads. With a total of 0 the page becomes 1. Convert.ToInt32 throws if either label
        /// holds non-numeric text.
        /// </summary>
        private void lab_next_Click_1(object sender, EventArgs e)
        {
            int page = Convert.ToInt32(this.lab_page.Text);
            page++;
            int topPage = Convert.ToInt32(this.lab_sumPage.Text);
            if (page > topPage)
            {
                topPage = topPage == 0 ? 1 : topPage;
                page = topPage;
            }
            this.lab_page.Text = page.ToString();
            scannList();
        }
        /// <summary>
        /// On page 1 the decremented 0 is reset to 1 locally, but the label is left alone and
        /// nothing reloads. Other pages show the spinner and reload.
        /// </summary>
        private void lab_pave_Click_1(object sender, EventArgs e)
        {
            int page = Convert.ToInt32(this.lab_page.Text);
            page--;
            if (page <= 0)
                page = 1;
            else
            {
                this.lab_page.Text = page.ToString();
                this.scannPic.Show();
                scannList();
            }
        }

        /// <summary>
        /// A new search always restarts from page 1.
        /// </summary>
        private void btn_scannSearch_Click_1(object sender, EventArgs e)
        {
            this.scannPic.Show();
            this.lab_page.Text = "1";
            scannList();
        }
        private void btn_Jump_Click_1(object sender, EventArgs e)
        {
            string pageNumText = this.txt_jumpNum.Text;
            if (int.TryParse(pageNumText, out int pageNum))
            {
                // Empty or non-numeric input gets the prompt below. A page above the total is
                // clamped to the total, and zero or less becomes 1. The clamped text box value
                // becomes the current page.
                if (pageNum > 0)
                {
                    int topPage = Convert.ToInt32(this.lab_sumPage.Text);
                    if (pageNum > topPage)
                        this.txt_jumpNum.Text = topPage.ToString();
                }
                else
                    this.txt_jumpNum.Text = "1";
                this.lab_page.Text = this.txt_jumpNum.Text;
                scannList();
            }
            else
                MessageBox.Show("请输入跳转页数");
        }
        #endregion
        #region 扫描111
        /// <summary>
        /// 开始扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_scannStart_Click(object sender, EventArgs e)
        {
            // Warehousekeepers cannot change warehouse while scanning, so ruCang_WarCode stays
            // fixed for the run. The stop button is enabled even when the hook fails to start.
            this.ScannRefush.Enabled = false;
            btn_scannStart.Enabled = false;
            if (RoleId == (int)RoleInfo.Warehousekeeper)
                comWarehouse.Enabled = false;
            bool b = listener.Start();
            if (!b)
                MessageBox.Show("钩子按钮点击启动失败，请重新再试试");
            btn_scannStop.Enabled = true;
            // Set directly because the form has focus when its own button is clicked.
            jihuo = true;
        }
        //扫码后入仓
        private void scanerEvent(ScanerHook.ScanerCodes codes)
        {
            // The lock makes each scan finish its entry and count check before the next one
            // starts.
            lock (l_o)
            {
                if (!jihuo)//没激活跳出返回
                {
                    return;
                }
                // Snapshot used to tell whether this scan advanced scanCount.
                int counted = scanCount;
                WarhoursOrder(codes.Result);
                // Every tenth counted scan, the keyboard hook is stopped and started again, up to
                // three attempts. The message box only appears if all three stops fail. scanCount
                // only advances after a successful entry, so a failed or skipped scan neither
                // brings the restart closer nor restarts the hook.
                if (scanCount != counted && scanCount % 10 == 0)
                {
                    if (listener.Stop()) //先stop
                        listener.Start();//再重启
                    else
                    {
                        if (listener.Stop())
                            listener.Start();
                        else
                        {
                            if (listener.Stop())
                                listener.Start();
                            else
                            {
                                MessageBox.Show("钩子自动启动失败");
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 停止扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_scannStop_Click(object sender, EventArgs e)
        {
            // Reverses btn_scannStart_Click. Clearing jihuo stops scans from being handled even
            // though the form stays active.
            this.ScannRefush.Enabled = true;
            btn_scannStart.Enabled = true;
            if (RoleId == (int)RoleInfo.Warehousekeeper)
                comWarehouse.Enabled = true;
            listener.Stop();
            jihuo = false;
            skinLabel5.Text = "";
            btn_scannStop.Enabled = false;
        }
        private void ScannRefush_Click(object sender, EventArgs e)
        {
            // Disabled while BindNWarehousOrder runs on the UI thread, so repeat clicks cannot
            // start a second load.
            this.ScannRefush.Enabled = false;
            BindNWarehousOrder();
            this.ScannRefush.Enabled = true;
        }
        private void btn_print_Click(object sender, EventArgs e)
        {
            // Modal. The main form stays hidden until the print dialog closes.
            sOrderPrint orderPrint = new sOrderPrint();
            this.Hide();
            orderPrint.ShowDialog();
            this.Show();
        }
        #endregion
        #endregion

        #region 扫单入仓
        private void txt_selectValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The spinner is hidden again on each exit below that shows a message or finishes
                // a lookup.
                this.pic.Show();
                if (string.IsNullOrEmpty(txt_selectValue.Text.Trim()))
                {
                    MessageBox.Show("请输入订单号。。。。。。");
                    this.pic.Hide();
                    return;
                }
                string orderNo = txt_selectValue.Text;
                // "O-" ids go straight to UpdateWarehouse. This skips the order-number type and
                // platform filter.
                if (orderNo.Contains("O-"))
                {
                    try
                    {
                        UpdateWarehouse(orderNo);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    this.pic.Hide();
                    return;
                }
                if (string.IsNullOrEmpty(orderNo.Trim()))
                    orderNo = txt_No.Text;
                if (string.IsNullOrEmpty(orderNo.Trim()))
                {
                    return;
                }
                // Param is a shared map, so it is cleared first to drop keys left by other
                // queries. Type is the combo index as text, and index 3 also adds the platform
                // chosen in com_supper.
                Param.Clear();
                Param.put("orderNO", orderNo);
                Param.put("roleId", RoleId);
                Param.put("Type", cmb_OrderNoType.SelectedIndex.ToString());
                if (cmb_OrderNoType.SelectedIndex == 3)//三方单号
                    Param.put("logissupplierid", ThirdPlatformID.ToString());
                // The lookup counts as a success only when the returned map has a "data" key.
                // Otherwise its "errMsg" is shown.
                Map map = Order.GetOrderByThirdPlatfrom(Param);
                if (!map.containKey("data"))
                {
                    this.pic.Hide();
                    MessageBox.Show(map.get("errMsg"));
                    return;
                }
                // The typed number is kept in BeanOrderNo before GetOrderInfo processes the
                // returned data.
                BeanOrderNo = orderNo;
                GetOrderInfo(map.get("data"));
                this.pic.Hide();
            }
        }

        private void UpdateWarehouse(string orderNo)
        {
            // Logistics-supplier accounts may not use internal "O-" ids. The refusal is thrown like
            // any other failure, so a scan is not counted and the search box shows the message.
            if (RoleId == (int)RoleInfo.LogisticsSupplier)
            {
                throw new Exception("输入有误");
            }
            // Every "O-" is removed and the rest is parsed as an int: "O-123" becomes 123. A
            // non-numeric remainder makes Convert.ToInt32 throw a FormatException, which reaches
            // the caller's catch.
            orderNo = orderNo.Replace("O-", "");
            Order.UpdateOrder(Convert.ToInt32(orderNo), Convert.ToInt32(UserId), "扫描入仓(省内预计次日到达,省外预计2~3日到达)");
        }
        #endregion

        #region 自提
        private void btn_ziTi_Click(object sender, EventArgs e)
        {
            ziTi();
        }

        private void txt_ziTi_No_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ziTi();
            }
        }
        private void ziTi()
        {
            // The previous tip is cleared first. An empty box only refocuses it.
            lab_ziTiTip.Text = "";
            string noLogisticsNo = txt_ziTi_No.Text;
            if (!string.IsNullOrEmpty(noLogisticsNo))
            {
                IList<sLogisticsOrder> list = null;

                Param.Clear();
                // For a number with a hyphen, the part before the first hyphen is the key:
                // "12345-2" is looked up as "12345". Other input is sent as a keyword search.
                if (noLogisticsNo.Contains("-"))
                    Param.put("LogisticsNo_PKey", noLogisticsNo.Split('-')[0]);
                else
                    Param.put("KeyWord", noLogisticsNo);
                Param.put("ThirdPlatformId", ThirdPlatformId);
                Param.put("RoleId", RoleId);
                list = Order.GetOrderInfo(Param);
                int optionId = Convert.ToInt32(UserId);
                // Only exactly one match is acted on. No match or several matches both show the
                // "enter a correct number" prompt.
                if (list != null && list.Count == 1)
                {
                    sLogisticsOrder tmp = list[0];
                    // Status 50 counts as already delivered. The tip is shown, the box is cleared,
                    // and no update is sent.
                    if (tmp.Status == 50)
                    {
                        lab_ziTiTip.Text = noLogisticsNo + " 已配送完成";
                        txt_ziTi_No.Text = "";
                        return;
                    }
                    // Only after the pickup update succeeds is sWeiXinCode.PeiSongOver called,
                    // with the customer id, the platform order number and today's date as
                    // yyyy-MM-dd.
                    if (Order.TheirDeliveryUpdate(optionId, Convert.ToInt32(tmp.Id)))//自提成功
                    {
                        sWeiXinCode.PeiSongOver(tmp.UserId.ToString(), tmp.ThirdPlatformOrderNo, DateTime.Now.ToString("yyyy-MM-dd"));
                        MessageBox.Show("自提成功，订单已更新!");
                    }
                    else
                    {
                        MessageBox.Show("自提失败！");
                    }
                }
                else
                    MessageBox.Show("请输入正确的单号");
            }
            // Refocused on every path except the status-50 return, so the next number can be typed
            // at once.
            this.txt_ziTi_No.Focus();
        }
        #endregion

        #region 管理员退回仓库
        private void txt_ziTi_No_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtGoodsQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Blank or non-integer text stops here with a prompt, before any save.
                if (!int.TryParse(this.txtGoodsQty.Text.Trim(), out int goodsQty))
                {
                    MessageBox.Show("请输入件数!");
                    return;
                }
                // A count of 100 is accepted, 101 is refused. InitCtrl runs even when saving
                // throws, so the inputs are reset after a failure too.
                if (goodsQty > 100)
                {
                    MessageBox.Show("件数不能超过100!");
                    return;
                }
                pic.Show();
                try
                {
                    SaveRecord();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                InitCtrl();
                pic.Hide();
            }
        }
        #endregion
        #region 仓库调换
        /// <summary>
        /// These two fields are read by WarhoursOrder on every scan. Convert.ToInt32 turns a null
        /// SelectedValue into 0, which makes scans do nothing.
        /// </summary>
        private void comWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            ruCang_WarCode = Convert.ToInt32(comWarehouse.SelectedValue);
            ruCang_WarName = ((sWarhour)comWarehouse.SelectedItem).WarhoursName;
        }
        #endregion
        #region 刷新界面
        private void tolTxtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter with non-empty text reloads. The box is disabled during RefreshData to block
            // typing, then re-enabled and refocused.
            if (e.KeyChar == '\r')
                if (!string.IsNullOrEmpty(this.tolTxtValue.Text))
                {
                    this.tolTxtValue.Enabled = false;
                    RefreshData();
                    this.tolTxtValue.Enabled = true;
                    this.tolTxtValue.Focus();
                }
        }
        #endregion
        #region 订单分段
        /// <summary>
        /// 订单分段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_orderGroup_Click(object sender, EventArgs e)
        {
            // Without a user id, the login dialog is shown and the handler returns, so the group
            // window opens only on a later click.
            if (string.IsNullOrEmpty(UserId))
            {
                MessageBox.Show("获取用户信息失败，请重新登录");
                sLogin l = new sLogin();
                this.Hide();
                l.ShowDialog();
                this.Show();
                return;
            }
            int optionId = Convert.ToInt32(UserId);
            // The group window gets the operator id, name and role and runs modally while this
            // form is hidden.
            sLogisticsOrderGroup orderGroup = new sLogisticsOrderGroup(optionId, UserName, RoleId);
            this.Hide();
            orderGroup.ShowDialog();
            this.Show();
        }
        #endregion
        #region 运单管理
        /// <summary>
        /// Same clamping as lab_next_Click_1, but for the waybill list. A total of 0 gives page 1.
        /// </summary>
        private void page_Dn_Click(object sender, EventArgs e)
        {
            int page = Convert.ToInt32(this.lab_pageMain.Text);
            page++;
            int topPage = Convert.ToInt32(this.lab_sumPageMain.Text);
            if (page > topPage)
            {
                topPage = topPage == 0 ? 1 : topPage;
                page = topPage;
            }
            this.lab_pageMain.Text = page.ToString();
            initRightData();
        }

        /// <summary>
        /// Unlike lab_pave_Click_1, this writes the page and reloads even when already on page 1.
        /// </summary>
        private void page_Up_Click(object sender, EventArgs e)
        {
            int page = Convert.ToInt32(this.lab_pageMain.Text);
            page--;
            if (page <= 0)
                page = 1;
            this.lab_pageMain.Text = page.ToString();
            initRightData();
        }

        private void btn_Query_Click(object sender, EventArgs e)
        {
            this.lab_pageMain.Text = "1";
            initRightData();
        }

        /// <summary>
        /// Same rules as btn_Jump_Click_1: a page above the total is clamped to the total, and zero
        /// or less becomes 1.
        /// </summary>
        private void txt_Jump_Click(object sender, EventArgs e)
        {
            string pageNumText = this.txt_jumpNumMain.Text;
            if (int.TryParse(pageNumText, out int pageNum))
            {
                if (pageNum > 0)
                {
                    int topPage = Convert.ToInt32(this.lab_sumPageMain.Text);
                    if (pageNum > topPage)
                        this.txt_jumpNumMain.Text = topPage.ToString();
                }
                else
                    this.txt_jumpNumMain.Text = "1";
                this.lab_pageMain.Text = this.txt_jumpNumMain.Text;
                initRightData();
            }
            else
                MessageBox.Show("请输入跳转页数");
        }
        #endregion
        #region 运单查询
        private void txt_ThoNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter in any of the search boxes reruns the query from page 1. The handler
                // ignores its arguments, so null is passed.
                btn_Query_Click(null, null);
            }
        }

        private void txt_newUserId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btn_Query_Click(null, null);
            }
        }

        private void txt_DriverMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btn_Query_Click(null, null);
            }
        }

        private void cmb_isInWar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens while the page-size combo has no text. Otherwise the query reruns
            // from page 1.
            if (!string.IsNullOrEmpty(this.cmb_pageCountSelect.Text))
                btn_Query_Click(null, null);
        }
        #endregion
    }
}
