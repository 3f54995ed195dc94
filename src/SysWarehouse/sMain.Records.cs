/*
 * Runs the order-record tab and toolbar of the main warehouse form. It filters and pages a grid of
 * express records, converts a selected express order to distribution, and opens other order and
 * clock-in windows. Paging state lives in the form's controls: lblPage holds the current page,
 * lblTTPage holds the page count set by initRecord, and cbbPageSize holds the page size, with 50
 * used when it is empty. Every paging and search handler reads these controls and then calls
 * initRecord. The clock-in buttons share the static ShuakaUser name, which both the title label
 * and the list button depend on.
 */
using System;
using System.Windows.Forms;
using System.Data;
using pub;
using CCWin;
using static SysWarehouse.Socket.Common.Util;
using LogisticsSystemBll.Helper;
namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class sMain :CCSkinMain
    {

        #region 订单记录

        #region 绑定事件

        private void btn_RecordSeach_Click(object sender, EventArgs e)
        {
           
        }

        #endregion  

        #region 初始化数据

        /// <summary>
        /// 加载订单记录列表
        /// </summary>
        private void initRecord(int pageIndex = 1, int pageRecord = 50)
        {
            string startTime = "";
            if (!string.IsNullOrEmpty(dtpStartDate.Text.Trim()))
            {
                // The start date is passed as typed; an empty picker text leaves startTime empty.
                startTime = dtpStartDate.Text.Trim();
            }
            string endTime = "";
            if (!string.IsNullOrEmpty(dtpEndDate.Text.Trim()))
            {
                // Appending the day's last second makes records stamped during the end date itself
                // fall inside the range.
                endTime = dtpEndDate.Text + " 23:59:59";
            }
            int total = 0;
            // 获取快件转配送的记录
            int SendUserId = -1;
            // When the box is empty, -1 is passed instead. Non-numeric text makes int.Parse throw
            // here.
            if (!string.IsNullOrEmpty(txtUserId.Text.Trim()))
            {
                SendUserId = int.Parse(txtUserId.Text);
            }
            int OrderId = -1;
            if (!string.IsNullOrEmpty(txtOrderId.Text.Trim()))
            {
                OrderId = int.Parse(txtOrderId.Text);
            }

            // The query fills total by ref with the full match count, not just this page's rows.
            DataTable dt = Order.GetOrderExpressRecords(ref total, OrderId, SendUserId, startTime, endTime, pageIndex, pageRecord);
            // Ceiling division: total 101 with 50 per page gives (101 + 49) / 50 = 3 pages, while
            // total 0 gives 0.
            lblTTPage.Text = ((total + pageRecord - 1) / pageRecord).ToString();
            lblCntRecord.Text = total.ToString();
            dgRecords.DataSource = dt;
        }

        #endregion

        #region 查询

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Search reloads the page already shown in lblPage; it does not go back to page 1.
            int pageIndex = Convert.ToInt32(lblPage.Text);
            int pageRecord = string.IsNullOrEmpty(cbbPageSize.Text) ? 50 : Convert.ToInt32(cbbPageSize.Text);
            this.initRecord(pageIndex, pageRecord);
            
        }
        #endregion


        #region 转换快件到配送

        /// <summary>
        /// 转换快件到配送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChange_Click(object sender, EventArgs e)
        {
            // The selection count only decides whether to proceed; the order id is read from the
            // grid's current row.
            System.Windows.Forms.DataGridViewSelectedRowCollection rows = this.dgRecords.SelectedRows;
            if (rows.Count > 0)
            {
                int Id = Convert.ToInt32(this.dgRecords.CurrentRow.Cells["OrderId"].Value.ToString());
                
                if (MessageBox.Show("确认要转换订单号为" + Id + "的订单吗？", "确认",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    bool changed = false;
                    // The remote request is sent only after this local conversion returns true.
                    if (Order.ExpressChangeDistribution(Id, int.Parse(this.UserId), this.UserName))
                    {
                        Map parms = new Map();
                        parms.put("OrderId", Id);
                        parms.put("OperatorName", this.UserName);



                        // 发送请求
                        string url = string.Format(System.Configuration.ConfigurationManager.AppSettings[@"YJApp"], "ExpressChangeDistribution");
                        // The AppSettings entry "YJApp" is a format string whose {0} is filled
                        // with the action name. The parameters map is sent as a JSON POST body.
                        string result = HttpRequestHelp.Request(url, valueControler.GetJsonString(parms), false, "POST", "application/json;charset=UTF-8");
                        Map resultMap = valueControler.ObjectToMap(result);
                        // A reply whose Success is false gets no message or log entry of its own
                        // here; it ends as a failed conversion below.
                        if (Convert.ToBoolean(resultMap.get("Success")))
                        { 
                            // 更新成功
                            MessageBox.Show(resultMap.get("Message"));
                            // Records the order id together with the raw reply text.
                            setLog.Info("Exception", "Id=" + Id + result);
                            changed = true;
                        }
                    }
                    // The list is reloaded at the current page whether or not either step
                    // succeeded; success is reported only when both steps succeeded.
                    int pageIndex = Convert.ToInt32(lblPage.Text);
                    int pageRecord = string.IsNullOrEmpty(cbbPageSize.Text) ? 50 : Convert.ToInt32(cbbPageSize.Text);
                    this.initRecord(pageIndex, pageRecord);
                    MessageBox.Show(changed ? "转换成功!" : "转换失败!");
                }
            }
            else
            {
                MessageBox.Show("请选择行!");
            }
        }

        #endregion

        #region 分页

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            int pageIndex = Convert.ToInt32(lblPage.Text);
            int pageRecord = string.IsNullOrEmpty(cbbPageSize.Text) ? 50 : Convert.ToInt32(cbbPageSize.Text);
            // The page is lowered only while above 1, so page 1 is the floor and no reload happens
            // there.
            if (pageIndex > 1)
            {
                pageIndex--;
                lblPage.Text = pageIndex.ToString();
                this.initRecord(pageIndex, pageRecord);
            }
        }


        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            int pageIndex = Convert.ToInt32(lblPage.Text);
            int pageRecord = string.IsNullOrEmpty(cbbPageSize.Text) ? 50 : Convert.ToInt32(cbbPageSize.Text);
            int totalpage = Convert.ToInt32(lblTTPage.Text);
            // The upper bound is the count initRecord last wrote to lblTTPage; with 0 pages, Next
            // does nothing.
            if (pageIndex < totalpage)
            {
                pageIndex++;
                lblPage.Text = pageIndex.ToString();
                this.initRecord(pageIndex, pageRecord);
            }
        }

        /// <summary>
        /// 页码跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Non-numeric input gets a prompt and leaves the label as it was; no range check is
            // made against the page count.
            if (!int.TryParse(this.txtPageNum.Text, out int pageIndex))
            {
                MessageBox.Show("请输入跳转页数");
                return;
            }
            // The label is updated before loading, so later Up and Next clicks start from the
            // jumped-to page.
            this.lblPage.Text = pageIndex.ToString();
            int pageRecord = string.IsNullOrEmpty(cbbPageSize.Text) ? 50 : Convert.ToInt32(cbbPageSize.Text);
            this.initRecord(pageIndex, pageRecord);
        }

        #endregion

        #endregion

        private void but_ydh_Click(object sender, EventArgs e)
        {
            // Opened modally, so the main form waits until this window is closed.
            sYdhOrder frm = new sYdhOrder();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
                    
        }

        private void toolStripbgj_Click(object sender, EventArgs e)
        {
            // A single non-modal instance is kept in bGJOrder and recreated only when none exists
            // or the old one was closed and disposed.
            if (bGJOrder == null || bGJOrder.IsDisposed)
            {
                bGJOrder = new BGJOrder();
                bGJOrder.StartPosition = FormStartPosition.CenterParent;
                bGJOrder.Show();
            }
            else
            {
                // An existing window is brought forward, restored from minimized and kept on top
                // instead of being opened a second time.
                bGJOrder.Activate();
                bGJOrder.TopMost = true;
                bGJOrder.ShowInTaskbar = true;
                bGJOrder.WindowState = FormWindowState.Normal;
            }
        }



        private void toolDaiBanOrders_Click(object sender, EventArgs e)
        {
            sDaBanOrderLists frm = new sDaBanOrderLists();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
        }



        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Clock clock = new Clock();
            clock.ShowDialog();

            // The title is refreshed after the modal clock dialog closes, showing whatever name it
            // left in ShuakaUser.
            lab_sMainTitle.Text = @"当前用户：" + ShuakaUser.MyName;
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Clearing the name is what the list button and the title check as "not clocked in".
            ShuakaUser.MyName = "";
            ShuakaUser.Id = 0;

            lab_sMainTitle.Text = @"当前用户：";
            MessageBox.Show("成功退出打卡！");
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Without a clocked-in name, the clock dialog is shown first.
            if (string.IsNullOrWhiteSpace(ShuakaUser.MyName))
            {
                MessageBox.Show("请先打卡！");
                Clock clock = new Clock();
                clock.ShowDialog();

                lab_sMainTitle.Text = @"当前用户：" + ShuakaUser.MyName;
            }

            // The name is checked again so the list opens only if clock-in succeeded, whether it
            // was done earlier or just now.
            if (!string.IsNullOrWhiteSpace(ShuakaUser.MyName))
            {
                sTSOrderLists frm = new sTSOrderLists();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
            }
        }

        private void sMain_Click(object sender, EventArgs e)
        {

        }

        private void skinComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (!string.IsNullOrEmpty(skinComboBox1.Text))
            {
                // The printer choice sets a static flag and persists it: "新打印机" stores "0", and
                // any other non-empty choice stores "1". Empty text changes nothing.
                if (skinComboBox1.Text == "新打印机")
                {
                    global::SysWarehouse.Model.IsNewPrint.IsNewP = true;
                    XMLHelper.getInstance.WriteNode("isnewprint", "0");
                }
                else
                {
                    global::SysWarehouse.Model.IsNewPrint.IsNewP = false;
                    XMLHelper.getInstance.WriteNode("isnewprint", "1");
                }
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            // The designer-created components container is disposed only on explicit disposal,
            // before the base form releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
