/*
 * Event handlers for a form that groups orders by member and lists the groups it has created.
 * Combo boxes, calendars and date text boxes set shared filter fields (qitem, status, startDate,
 * endDate), and the main search reads them. One-key creation reads the same fields to collect each
 * selected member's orders into a new group. A paged history grid is filled by initRecord, which
 * the record search, the paging buttons and the record filter combos call with a page index and a
 * rows-per-page value taken from comItem, or 50 when comItem is empty. History rows can be opened
 * in a detail dialog or printed.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using static SysWarehouse.Socket.Common.Util;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class sLogisticsOrderGroup : CCSkinMain
    {
        private void com_Qitems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo stays disabled while the search runs. It is re-enabled only if the search
            // returns normally.
            com_Qitems.Enabled = false;
            // "请选择" is the placeholder entry and maps to an empty item filter. Choosing the
            // placeholder clears qitem without running a new search, so the grid keeps its old
            // results until the next search.
            qitem = com_Qitems.Text == "请选择" ? "" : com_Qitems.Text.ToString();
            if (qitem != String.Empty && qitem != "请选择")
                btn_Seach_Click(null, null);
            com_Qitems.Enabled = true;
        }

        private void dg_GroupRecords_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg_GroupRecords.SelectedRows.Count > 0)
            {
                // Column 1 of a history row holds the group id. Only the first selected row is
                // opened, in a modal dialog.
                int orderGroupId = Convert.ToInt32(dg_GroupRecords.SelectedRows[0].Cells[1].Value);

                sLogisticsOrderGroupDetail detail = new sLogisticsOrderGroupDetail(orderGroupId);
                detail.ShowDialog();
            }
        }

        private void dg_MemberList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The spinner is shown first and hidden in finally, so it also goes away when loading
            // throws and the exception is rethrown.
            pic.Show();
            dg_OrderGroup.DataSource = null;
            // The order grid is unbound and btn_All_Click runs before the member's plan loads.
            btn_All_Click(null, null);
            try
            {
                //初始化会员组计划
                if (dg_MemberList.SelectedRows.Count > 0)
                {
                    string uid = dg_MemberList.SelectedRows[0].Cells[0].Value.ToString();
                    // The plan is loaded for adminId unless a distributor is chosen in cmbDis, in
                    // which case that item's Value is used.
                    int sid = adminId;
                    if (cmbDis.Items.Count > 0 && cmbDis.SelectedItem != null)
                        sid = ((FontSizeItem)cmbDis.SelectedItem).Value;
                    init_DG_OrderGroup(uid, sid);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pic.Hide();
            }
        }

        private void btn_OneKeyCreate_Click(object sender, EventArgs e)
        {
            // The early return for an empty selection still passes through finally, so the spinner
            // is hidden.
            pic.Show();
            try
            {
                if (dg_MemberList.SelectedRows.Count <= 0)
                {
                    MessageBox.Show("请选择一个会员");
                    return;
                }

                if (MessageBox.Show("会员数量 " + dg_MemberList.SelectedRows.Count + " 确认生成?", "一键生成", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    DataGridViewSelectedRowCollection rows = dg_MemberList.SelectedRows;

                    // Each selected member gets its own CreateOrderGroup call, and Init runs once
                    // after all of them. For example, three selected members give three groups,
                    // then one refresh. If a call throws partway through, the groups created so
                    // far stay and Init is skipped.
                    for (int i = 0; i < rows.Count; i++)
                    {
                        string memberId = Convert.ToString(rows[i].Cells["Id"].Value);
                        string memberLevel = Convert.ToString(rows[i].Cells["GradeName1"].Value);
                        StringBuilder orderIds = new StringBuilder();
                        // The query uses the shared filter fields set by the search controls, so
                        // the current item, dates, status and role decide which orders go into
                        // each group.
                        DataTable dt = Order.GetOrderInfoByUserId(String.Empty, memberId, adminId, qitem, 
                            startDate, endDate, status, roleId, 0);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                // Produces a comma-separated id list. For ids 12, 15 and 20 this
                                // gives "12,15,20," and the Trim(',') in the call removes the
                                // trailing comma. A member with no matching orders still reaches
                                // CreateOrderGroup, with an empty string.
                                orderIds.Append(dr["Id"] + ",");
                            }
                        }
                        CreateOrderGroup(Convert.ToInt32(memberId), orderIds.ToString().Trim(','), memberLevel);
                    }
                    Init();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pic.Hide();
            }
        }

        private void btn_PrintOrderGroup_Click(object sender, EventArgs e)
        {
            pic.Show();
            try
            {
                // Column 1 of each selected row holds the group id. Groups are printed one by one
                // in the grid's selection order, and an exception stops the remaining prints.
                DataGridViewSelectedRowCollection rows = dg_GroupRecords.SelectedRows;
                if (rows.Count < 1)
                {
                    MessageBox.Show("请选择一行历史记录");
                }
                else if (MessageBox.Show("你选择了 " + rows.Count + " 条，确认打印?", "打印", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    for (int i = 0; i < rows.Count; i++)
                    {
                        int orderGroupId = Convert.ToInt32(rows[i].Cells[1].Value);
                        Print_OrderGroup(orderGroupId);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pic.Hide();
            }
        }

        /// <summary>
        /// Left empty. initRecord calls it with null arguments after each rebind, so any code added
        /// here runs on every record load and must tolerate null.
        /// </summary>
        private void dg_GroupRecords_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void pageStartDate_Click(object sender, EventArgs e)
        {
            // startCalendarShown tracks whether the start calendar is currently shown, so each click
            // flips it between shown and hidden.
            if (startCalendarShown)
            {
                mc_startTime.Hide();
                startCalendarShown = false;
            }
            else
            {
                mc_startTime.Show();
                startCalendarShown = true;
            }
        }

        private void pageStopDate_Click(object sender, EventArgs e)
        {
            // stopCalendarShown tracks whether the stop calendar is currently shown, in the same way
            // as startCalendarShown.
            if (stopCalendarShown)
            {
                mc_stopTime.Hide();
                stopCalendarShown = false;
            }
            else
            {
                mc_stopTime.Show();
                stopCalendarShown = true;
            }
        }

        /// <summary>绑定时间格式控件</summary>
        private void BindDate(int index, SkinToolStrip tool)
        {
            // Each call inserts a new picker at the index given. Calling it twice with the same
            // index leaves two pickers, and the second one sits before the first.
            DateTimePicker dateTimePicker = new DateTimePicker();//这里添加DateTimePicker类型控件

            dateTimePicker.Format = DateTimePickerFormat.Custom;//改变日期格式

            dateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";//设置格式

            dateTimePicker.Value = DateTime.Now;//调用日期控件的Value属性

            ToolStripControlHost tt = new ToolStripControlHost(dateTimePicker);//控件在工具栏条件关系

            tool.Items.Insert(index, tt);//工具栏Insert显示在Items的第index项

        }

        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // A single handler serves all four calendars and tells them apart by control name.
            // Start dates are formatted as the start of the day and end dates as 23:59:59, so the
            // chosen end day is included; the record dates hold the day only and initRecord adds
            // the time.
            if ((sender as MonthCalendar).Name == "mc_startFDate")
            {
                // The two record calendars fill text boxes with the date only. initRecord later
                // adds the start-of-day and end-of-day times.
                txt_StartFDate.Text = (sender as MonthCalendar).SelectionStart.ToString("yyyy-MM-dd");
            }
            if ((sender as MonthCalendar).Name == "mc_endFDate")
            {
                txt_EndFDate.Text = (sender as MonthCalendar).SelectionStart.ToString("yyyy-MM-dd");
                // Picking a record end date also closes the order stop calendar, so both popups
                // are not left open together.
                mc_stopTime.Visible = false;
            }
            (sender as MonthCalendar).Visible = false;
            if ((sender as MonthCalendar).Name == "mc_startTime")
            {
                pageStartDate.Text = (sender as MonthCalendar).SelectionStart.ToString("yyyy-MM-dd 00:00:00");
                // The text box and startDate are set together, so later order queries use the same
                // value the user sees.
                startDate = pageStartDate.Text;
                mc_startTime.Visible = false;
                startCalendarShown = false;
            }
            if ((sender as MonthCalendar).Name == "mc_stopTime")
            {
                pageStopDate.Text = (sender as MonthCalendar).SelectionStart.ToString("yyyy-MM-dd 23:59:59");
                endDate = pageStopDate.Text;
                mc_stopTime.Visible = false;
                stopCalendarShown = false;
            }
        }

        private void toolStripTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving a date box flips its own calendar and hides the other one, so at most one of
            // the two order calendars stays open.
            if ((sender as ToolStripTextBox).Name == "pageStartDate")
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
            if ((sender as ToolStripTextBox).Name == "pageStopDate")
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

        private void Time_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is rejected except backspace (char 8). A date can only be
            // chosen from a calendar or erased from the keyboard.
            e.Handled = true;
            if (e.KeyChar == 8) e.Handled = false;
        }

        private void dg_OrderGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg_OrderGroup.SelectedRows.Count > 0)
            {
                // Column 1 of an order row holds the order number, and that number opens the order
                // detail dialog.
                string orderNumber = dg_OrderGroup.SelectedRows[0].Cells[1].Value.ToString();

                sOrderDeatilHimall detail = new sOrderDeatilHimall(orderNumber);
                detail.ShowDialog();
            }
        }

        private void cob_OrderStatu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disables the combo for the same reason as com_Qitems. The search shows its own
            // errors; any other exception is swallowed, so the combo is always re-enabled.
            cob_OrderStatu.Enabled = false;
            try
            {
                //记录订单状态
                if (cob_OrderStatu.Items.Count > 0 && cob_OrderStatu.SelectedItem != null)
                    status = ((FontSizeItem)cob_OrderStatu.SelectedItem).Value;
                btn_Seach_Click(null, null);
            }
            catch (Exception)
            {
            }
            cob_OrderStatu.Enabled = true;
        }

        private void pageStartDate_KeyUp(object sender, KeyEventArgs e)
        {
            // After every key release, including a backspace, the text is copied into startDate.
            // Erasing the box therefore clears the start filter.
            startDate = pageStartDate.Text;
            mc_startTime.Visible = false;
        }

        private void pageStopDate_KeyUp(object sender, KeyEventArgs e)
        {
            endDate = pageStopDate.Text;
            mc_stopTime.Visible = false;
        }

        private void btn_RecordSeach_Click(object sender, EventArgs e)
        {
            // A new search always restarts at page 1, with the rows per page chosen in comItem
            // (50 when none is chosen).
            lab_page.Text = "1";
            // A non-numeric comItem text makes Convert.ToInt32 throw before any query runs.
            initRecord(1, string.IsNullOrEmpty(comItem.Text) ? 50 : Convert.ToInt32(comItem.Text));
        }

        private void txt_StartFDate_Click(object sender, EventArgs e)
        {
            // The calendar is hidden again when a date is picked or when initRecord runs.
            mc_startFDate.Visible = !mc_startFDate.Visible;
        }

        private void txt_EndFDate_Click(object sender, EventArgs e)
        {
            mc_endFDate.Visible = !mc_endFDate.Visible;
        }

        private void txt_KeyRecord_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) runs the record search, which restarts at page 1.
            if (e.KeyChar == 13)
                btn_RecordSeach_Click(null, null);
        }

        private void pageBtn_Print_Click(object sender, EventArgs e)
        {
            // Works like btn_PrintOrderGroup but asks Yes/No and shows no spinner. When no rows
            // are selected it does nothing and shows no message.
            DataGridViewSelectedRowCollection rows = dg_GroupRecords.SelectedRows;
            if (rows.Count > 0)
            {
                if (MessageBox.Show("你选择了" + rows.Count + "条", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int i = 0; i < rows.Count; i++)
                    {
                        int orderGroupId = Convert.ToInt32(rows[i].Cells[1].Value);
                        Print_OrderGroup(orderGroupId);
                    }
                }
            }
        }

        private void pageSelectAll_Click(object sender, EventArgs e)
        {
            DataGridViewRowCollection rows = dg_GroupRecords.Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                // Every row is selected, then updateCheckCount refreshes the selection count.
                rows[i].Selected = true;
            }
            updateCheckCount();
        }

        private void NoSelect_Click(object sender, EventArgs e)
        {
            DataGridViewRowCollection rows = dg_GroupRecords.Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                // Inverts each row's selection. For example, if 2 of 5 rows are selected, the
                // other 3 become selected and the first 2 are cleared.
                rows[i].Selected = !rows[i].Selected;
            }
            updateCheckCount();
        }

        private void lab_pave_Click(object sender, EventArgs e)
        {
            // lab_page holds the only record of the current page. Going back stops at page 1.
            int pageIndex = Convert.ToInt32(lab_page.Text);
            int pageRecord = string.IsNullOrEmpty(comItem.Text) ? 50 : Convert.ToInt32(comItem.Text);

            if (pageIndex > 1)
            {
                pageIndex--;
                lab_page.Text = pageIndex.ToString();
                initRecord(pageIndex, pageRecord);
            }
        }

        private void lab_next_Click(object sender, EventArgs e)
        {
            int pageIndex = Convert.ToInt32(lab_page.Text);
            int pageRecord = string.IsNullOrEmpty(comItem.Text) ? 50 : Convert.ToInt32(comItem.Text);
            int totalPage = Convert.ToInt32(lab_sumPage.Text);
            int totalRecord = Convert.ToInt32(lab_RecordNum.Text);

            // lab_RecordNum holds the number of rows on the current page, not a grand total, so
            // this moves forward only when the current page came back full. With 50 rows per page,
            // a page of 50 rows advances and a page of 37 rows stays put.
            if (pageRecord <= totalRecord)
            {
                pageIndex++;
                lab_page.Text = pageIndex.ToString();
                initRecord(pageIndex, pageRecord);
            }
        }

        private void comItem_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>初始化生成记录</summary>
        private void initRecord(int pageIndex = 1, int pageRecord = 50)
        {
            // Both record calendars are closed before every load, including page changes.
            mc_startFDate.Visible = false;
            mc_endFDate.Visible = false;

            // The start box is trimmed but the end box is not. Padding the end to the last
            // millisecond makes the whole end day count. An empty box yields a string with the
            // time part only.
            string startD = txt_StartFDate.Text.Trim() + " 00:00:00.000";
            string endD = txt_EndFDate.Text + " 23:59:59.999";

            //仓库ID
            int WHId = cmbWarehouse.SelectedItem == null ? 0 : ((FontSizeItem)cmbWarehouse.SelectedItem).Value;
            int totalPage = 0;
            int dId = -1;
            if (cmb_Dis.SelectedItem != null) dId = ((FontSizeItem)cmb_Dis.SelectedItem).Value;
            // totalPage is filled through ref and shown in lab_sumPage.
            DataTable dtGroup = Order.GetOrderGroupRecords(ref totalPage, dId,
                txt_KeyRecord.Text, startD, endD, -1, -1, com_PrintStatu.Text,
                txt_MobileRecord.Text, pageIndex, pageRecord, WHId);

            lab_sumPage.Text = totalPage.ToString();
            // This is the row count of the returned page, and lab_next_Click depends on that.
            lab_RecordNum.Text = dtGroup.Rows.Count.ToString();
            dg_GroupRecords.DataSource = dtGroup;
            dg_GroupRecords_CellClick(null, null);
        }

        private void btn_Jump_Click(object sender, EventArgs e)
        {
            // The typed number is used as given. It is not checked against lab_sumPage, and
            // non-numeric text throws.
            int page = Convert.ToInt32(txt_jumpNum.Text);
            int pageRecord = string.IsNullOrEmpty(comItem.Text) ? 50 : Convert.ToInt32(comItem.Text);
            lab_page.Text = page.ToString();
            initRecord(page, pageRecord);
        }

        private void sLogisticsOrderGroup_Load(object sender, EventArgs e)
        {
        }

        private void cmbCreateWar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing this combo reruns the main order search with the current filters.
            btn_Seach_Click(null, null);
        }

        private void cmb_Dis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Record filter changes rerun the record search, which resets to page 1.
            btn_RecordSeach_Click(null, null);
        }

        private void cmbWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            btn_RecordSeach_Click(null, null);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only during explicit disposal. The
            // base class is always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
