/*
 * Lets a warehouse user look up a salesperson by mobile number and list that salesperson's members
 * who still have orders with no group (GroupId null or 0). The user then shows one member's
 * orders, ticks up to seven of them and bundles them into one shipment group. The salesperson
 * found by the search is kept in adminId, adminName and mobile, and Init rebuilds the salesperson
 * and product dropdowns from it. updateCheckCount stores the tick count as text in lab_checkNum,
 * and group creation reads it back from there, so every change to the tick column must be followed
 * by updateCheckCount. After a group attempt the search is rerun to reload the member list.
 */
using pub;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LogisticsSystemBll.Helper;
using SysWarehouse.Model;
using static SysWarehouse.Socket.Common.Util;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{

    public partial class sLogisticsOrderGroup : CCWin.CCSkinMain
    {
        /// <summary>
        /// Stays 0 until a search finds a salesperson, so the queries that Init runs from the
        /// constructor filter on DistributorId 0.
        /// </summary>
        private int adminId;//业务员
        private string adminName = "";
        private string mobile = "";
        private int roleId;
        private int loginAdminId;//登录用户
        private string loginAdminName = "";
        /// <summary>
        /// These filter fields are passed unchanged to Order.OrderFilter and
        /// Order.GetOrderInfoByUserId, so the member grid and the order grid are filtered the same
        /// way.
        /// </summary>
        private string startDate = "";//下单时间
        private string endDate = "";
        private int status;//订单状态，0全部
        private string qitem = "";//产品
        private string cmbDisName = "";
        private bool startCalendarShown, stopCalendarShown;//日历是否显示
        private bool flag;//打印是否成功
        private int m_currentPageIndex;
        private List<Stream> pageStreams;

        public sLogisticsOrderGroup(int optionId, string userName, int roleId)
        {
            InitializeComponent();
            loginAdminId = optionId;
            loginAdminName = userName;
            this.roleId = roleId;
            dg_MemberList.AutoGenerateColumns = false;
            dg_OrderGroup.AutoGenerateColumns = false;
            dg_GroupRecords.AutoGenerateColumns = false;
            // Both date boxes default to today's date in yyyy-MM-dd form.
            txt_StartFDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            txt_EndFDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            // Each warehouse is added to both warehouse combos, so the two lists always hold the
            // same entries in the same order.
            foreach (sWarhour w in Warhours.GetWarhours(""))
            {
                cmbWarehouse.Items.Add(new FontSizeItem(w.WarhoursName, w.Id));
                cmbCreateWar.Items.Add(new FontSizeItem(w.WarhoursName, w.Id));
            }
            // Value 0 is the "all" choice, which matches the meaning of the status field.
            cob_OrderStatu.Items.AddRange(new object[] { new FontSizeItem("全部", 0),
                new FontSizeItem("待出库", (int)LogisticsStatus.DaiChuKu), new FontSizeItem("入仓", (int)LogisticsStatus.RuCang),
                new FontSizeItem("已入库", (int)LogisticsStatus.InStorage), new FontSizeItem("待打包", (int)LogisticsStatus.WaitPack) });
            // InitPrint runs only here; each call attaches another PrintPage handler, so calling
            // it again would draw each page once per handler.
            InitPrint();
            Init();
        }

        /// <summary>
        /// 初始化：业务员、产品下拉框，生成记录
        /// </summary>
        private void Init()
        {
            // Both salesperson combos are cleared and get back only the current salesperson, so
            // each holds at most one entry, and none before a search succeeds.
            cmbDis.Items.Clear();
            cmb_Dis.Items.Clear();
            if (adminId > 0)
            {
                cmbDis.Items.Add(new FontSizeItem(adminName, adminId));
                cmb_Dis.Items.Add(new FontSizeItem(adminName, adminId));
            }
            //业务员未打包订单的产品
            com_Qitems.Items.Clear();
            // The placeholder sits at index 0, ahead of the real product names.
            com_Qitems.Items.Add("请选择");
            // Lists each product once, taken only from this salesperson's ungrouped orders with a
            // non-null Qitems.
            foreach (DataRow dr in DBHelper.GetDataTable("select distinct Qitems from LogisticsOrder where DistributorId=@sid and isnull(GroupId,0)=0 and Qitems is not null",
                DBHelper.yjconnstr, new SqlParameter("@sid", adminId)).Rows)
                com_Qitems.Items.Add(dr["Qitems"].ToString());
            initRecord();
        }

        /// <summary>
        /// 加载业务员名下有未打包订单的会员
        /// </summary>
        private void InitMemberDG()
        {
            int sid = adminId;
            // A salesperson picked in cmbDis takes precedence over adminId.
            if (cmbDis.Items.Count > 0 && cmbDis.SelectedItem != null)
                sid = ((FontSizeItem)cmbDis.SelectedItem).Value;
            List<SqlParameter> ps = new List<SqlParameter> { new SqlParameter("@sid", sid) };
            // Grouping by UserId gives one row per member; max(GradeName) picks a single grade
            // even if that member's orders carry different ones.
            string sql = "select UserId,max(GradeName) as GradeName from LogisticsOrder where DistributorId=@sid and isnull(GroupId,0)=0";
            // The trimmed member id is sent as a parameter, not pasted into the SQL.
            if (txt_MemberId.Text.Trim() != "") { sql += " and UserId=@uid"; ps.Add(new SqlParameter("@uid", txt_MemberId.Text.Trim())); }
            sql += Order.OrderFilter(qitem, startDate, endDate, status, ps);
            dg_MemberList.DataSource = DBHelper.GetDataTable(sql + " group by UserId order by UserId", DBHelper.yjconnstr, ps.ToArray());
        }

        /// <summary>
        /// 加载会员的订单
        /// </summary>
        private void init_DG_OrderGroup(string uid, int sid)
        {
            dg_OrderGroup.DataSource = Order.GetOrderInfoByUserId(String.Empty, uid, sid, qitem,
                startDate, endDate, status, roleId, 0);
            updateCheckCount();
        }

        /// <summary>
        /// 统计勾选的订单数
        /// </summary>
        private void updateCheckCount()
        {
            int count = 0;
            for (int i = 0; i < dg_OrderGroup.Rows.Count; i++)
            {
                // Column 0 is the tick column; a value of 1 counts as ticked, and an empty cell
                // converts to 0, so it counts as unticked.
                if (Convert.ToInt32(dg_OrderGroup.Rows[i].Cells[0].Value) == 1)
                    count++;
            }
            lab_checkNum.Text = count.ToString();
        }

        private void btn_Seach_Click(object sender, EventArgs e)
        {
            dg_MemberList.DataSource = null;
            dg_OrderGroup.DataSource = null;
            btn_Seach.Enabled = false;
            try
            {
                // With an empty mobile box the lookup is skipped and the members of the current
                // salesperson are reloaded.
                if(!string.IsNullOrEmpty(txt_Mobile.Text))
                {
                    Map row = global::SysWarehouse.Socket.Common.Util.Admin.GetAdminInfo(0, txt_Mobile.Text);
                    if (row != null)
                    {
                        int id = Convert.ToInt32(row.get("Id"));
                        // If the same salesperson is found again, the dropdowns are not rebuilt
                        // and only the member grid is reloaded.
                        if (id == adminId)
                        {
                            btn_Seach.Enabled = true;
                        }
                        else
                        {
                            adminId = id;
                            mobile = (row.get("Mobile")).ToString();
                            adminName = (row.get("RealName")).ToString();
                            lab_DistName.Text = adminName;
                            txt_Mobile.Text = mobile;
                            Init();
                        }
                    }
                    else
                    {
                        // An unknown mobile returns before the member grid reloads, so both grids
                        // stay empty after the clearing above.
                        lab_DistName.Text = "无此业务员";
                        btn_Seach.Enabled = true;
                        return;
                    }
                }
                InitMemberDG();
                mc_startTime.Hide();
                startCalendarShown = false;
                mc_stopTime.Hide();
                stopCalendarShown = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on the early return and on errors too, so the button is always enabled
                // again.
                btn_Seach.Enabled = true;
            }
        }
        public void InitPrint()
        {
            orderPrinter.PrintPage += new PrintPageEventHandler(PrintPage);//通过PrintPage方法来绘制页面

            orderPrinter.PrinterSettings.PrinterName = config.orderPrinter;//指定具体的打印机

        }
     
        private void btn_All_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dg_OrderGroup.Rows.Count; i++)
            {
                dg_OrderGroup.Rows[i].Cells[0].Value = 1;
            }
            updateCheckCount();
        }

        private void btn_UnAll_Click(object sender, EventArgs e)
        {

            for (int i = 0; i < dg_OrderGroup.Rows.Count; i++)
            {
                // Flips every row: ticked rows become unticked and unticked rows become ticked,
                // rather than clearing them all.
                int val = Convert.ToInt32(dg_OrderGroup.Rows[i].Cells[0].Value);
                if (val == 0)
                    dg_OrderGroup.Rows[i].Cells[0].Value = 1;
                else
                    dg_OrderGroup.Rows[i].Cells[0].Value = 0;
            }
            updateCheckCount();
        }
        private void btn_CreateGroup_Click(object sender, EventArgs e)
        {
            pic.Show();
            try
            {
                // The count comes from the label text written by updateCheckCount, not from a
                // fresh scan of the grid.
                int cNum = Convert.ToInt32(lab_checkNum.Text);
                if (cNum <= 0)
                {
                    MessageBox.Show("请先选择一行");
                     
                    return;
                }
                if (cNum > 7)
                {
                    MessageBox.Show("同一发货单最多7条物流单");

                    return;

                }
                if (dg_MemberList.SelectedRows.Count != 1)
                {
                    MessageBox.Show("请选择一个会员");

                    return;
                }


                // The member is taken from the single selected row of the member grid; its grade
                // is read from the GradeName1 column.
                int memId = Convert.ToInt32(dg_MemberList.SelectedRows[0].Cells[0].Value);
                string GradeName = Convert.ToString(dg_MemberList.SelectedRows[0].Cells["GradeName1"].Value);
                DataGridViewRowCollection drs = dg_OrderGroup.Rows;
                if (drs.Count <= 0)
                {
                    MessageBox.Show("无订单数据");
                    
                    return;
                }
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < dg_OrderGroup.Rows.Count; i++)
                {
                    int val = Convert.ToInt32(dg_OrderGroup.Rows[i].Cells[0].Value);
                    if (val == 1)
                    {
                        // Example: if rows with LogisId 101 and 105 are ticked, sb becomes
                        // "101,105," and Trim(',') passes "101,105".
                        string logisId = dg_OrderGroup.Rows[i].Cells["LogisId"].Value.ToString();
                        sb.Append(logisId + ",");
                    }
                }

                CreateOrderGroup(memId, sb.ToString().Trim(','),GradeName);
                // Init reloads the product list, because orders that now have a group no longer
                // match the GroupId filter.
                Init();
            }
            catch(Exception exp){ throw exp; }
            finally { 
                // Also runs after every validation return, so each message is followed by a fresh
                // search, which clears the order grid and its ticks.
                btn_Seach_Click(null, null);
                pic.Hide();
            }
        }


    }
}
