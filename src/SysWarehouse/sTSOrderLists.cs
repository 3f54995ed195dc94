/*
 * Shows after-processing records with a required step, optionally filtered, in a paged grid, and
 * from that grid advances or completes steps and then books the order into the warehouse. Load
 * runs InitData, which fills the page-size and status combos and then calls GetDaBanOdeerList;
 * search, paging, jump and the scanner hook all re-run that same query, with the paging state held
 * as text in lab_page and lab_sumPage. Clicking the link column writes step progress to the
 * database, then calls query, which fetches the order over the socket layer and passes it to
 * GetOrderInfo. GetOrderInfo checks the order and builds orderBean, and
 * SaveOrderAndPrint/SaveRecord save and print that bean. SQL is built as strings, with values
 * passed through SqlText (text) or SqlNumber (numbers).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CCWin;
using System.Configuration;
using SocketUtil = SysWarehouse.Socket.Common.Util;
using Helper = LogisticsSystemBll.Helper;
using SysWarehouse.Model;
using SysWarehouse.Socket;
using SysWarehouse.Common;
using Newtonsoft.Json;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class sTSOrderLists : CCSkinMain
    {
        /// <summary>
        /// Read once when the form is constructed; Convert.ToInt32 turns a missing key into 0. It
        /// sets the stored status and the save remark in GetOrderInfo and SaveRecord, and it is
        /// sent to the socket order calls.
        /// </summary>
        private int RoleId =  Convert.ToInt32(ConfigurationManager.AppSettings["RoleId"]);
        /// <summary>
        /// Kept as text: SaveRecord skips printing when it equals "2", and it is also passed to the
        /// print calls and to sPromptBox.
        /// </summary>
        private string ThirdPlatformId = ConfigurationManager.AppSettings["ThirdPlatformId"];
        /// <summary>
        /// Passed to sAddOrder and used in the remark for the BackWayBillCodeRole role; this class
        /// never assigns it anything but the empty string.
        /// </summary>
        private string ThirdPlatformName = "";
        /// <summary>
        /// Cleared for every order built in GetOrderInfo, then set from HeXuanOid when that value
        /// is present.
        /// </summary>
        private String SupplierId = "";
        /// <summary>
        /// Used as the platform id when the fetched order's shopId is 0; this class leaves it at 0.
        /// </summary>
        private int ThirdPlatformID = 0;

        /// <summary>
        /// Business layer used for operation logs, board-state lookups, board bookkeeping and the
        /// order's style count and memo.
        /// </summary>
        LogisticsSystemBll.LogisticsOrderBll orderBll = new LogisticsSystemBll.LogisticsOrderBll();
        public readonly string UserName = ConfigurationManager.AppSettings["UserName"] == null ? "" : ConfigurationManager.AppSettings["UserName"];
        /// <summary>
        /// Built fresh by GetOrderInfo and read by SaveRecord; SaveRecord refuses to run while this
        /// is still null.
        /// </summary>
        private global::SysWarehouse.Model.sLogisticsOrder orderBean;
        /// <summary>
        /// Kept as text and converted with Convert.ToInt32 at each save call, so a non-numeric
        /// setting fails only at save time.
        /// </summary>
        private string UserId = ConfigurationManager.AppSettings["UserId"];

        /// <summary>
        /// Scanner hook: started in the Load handler, restarted after each scan in scanerEvent, and
        /// stopped when the form closes.
        /// </summary>
        global::SysWarehouse.Common.ScanerHook listener = new global::SysWarehouse.Common.ScanerHook();
        /// <summary>
        /// Lock object that lets only one scan at a time set the keyword and re-run the query.
        /// </summary>
        private object l_o = new object();
        public sTSOrderLists()
        {
            InitializeComponent();
        }

        private void pagetBtn_search_Click(object sender, EventArgs e)
        {
            GetDaBanOdeerList();
        }
        /// <summary>
        /// Runs two queries against the cyt connection: a count that sets the total-records and
        /// total-pages labels, then a ROW_NUMBER window that returns only the rows of the current
        /// page. Both queries must carry the same filters, or the page count would not match the
        /// rows shown. Page size comes from comItem and the page number from lab_page, so InitData
        /// must have filled the combos first.
        /// </summary>
        public void GetDaBanOdeerList()
        {
            // The busy picture is hidden again on the success path and in the catch, so it does
            // not stay on screen after a failure.
            pagePic.Show();
            // SelectedItem is null until InitData selects index 0, so this method needs InitData
            // to have run first.
            string pageSize = comItem.SelectedItem.ToString();//条数
            string page = lab_page.Text;//页数
            // Single quotes are doubled so the keyword stays inside the LIKE string literals
            // below.
            string daBanNo = pagetxt_keyWord.Text.Replace("'", "''");
            // Only the exact text of the unfinished option selects unfinished rows; any other
            // text, an empty one included, selects rows whose steps are all done.
            string oflag = toolStripComboBox1.Text;
            try
            {
                // The count uses the same base filter as the page query below: records that need a
                // step, with a positive step total and a fixed make-date cutoff.
                string sql = "SELECT count(1)   FROM [afterprocess] [af] WHERE  isrequire=1 and allprocessflag is not null and allprocessflag>0 and makedate>'2025-02-01' ";
                // A record is unfinished while its current step number (processflag) differs from
                // its step total (allprocessflag).
                if (oflag == "未完成工序") { sql += " and allprocessflag!= processflag "; }
                else
                { sql += " and allprocessflag= processflag "; }

                // One keyword matches either the board number or the order id as a substring, so a
                // scanned order id and a typed board number both work.
                if (!string.IsNullOrWhiteSpace(daBanNo))
                {
                    sql += " and  (daBanNo like'%" + daBanNo + "%' or OrderId like'%" + daBanNo + "%' ) ";
                }
                int num = Helper.DBHelper.ExecuteScalar(sql, Helper.DBHelper.cytconnstr);
                int allnum = num;
                lab_sumCount.Text = allnum.ToString();
                // The same page size as pageSize above, read from the combo's text instead of its
                // selected item.
                int pageSizeNum = Convert.ToInt32(comItem.Text);
                // Rounds up: 123 records at 50 per page gives 123 / 50 = 2 with a remainder, so 3
                // pages are shown; 100 records gives exactly 2.
                if (allnum % pageSizeNum == 0)
                    lab_sumPage.Text = (allnum / pageSizeNum).ToString();
                else
                    lab_sumPage.Text = (allnum / pageSizeNum + 1).ToString();
                if (allnum > 0)
                {
                    // A page of 0 (set after an empty result) counts as page 1. With page 2 and
                    // size 50, numEndPos is 100 and numPos is "51 AND 100".
                    int numEndPos = Convert.ToInt32(pageSize) * (Convert.ToInt32(page) == 0 ? 1 : Convert.ToInt32(page));
                    string numPos = (numEndPos - Convert.ToInt32(pageSize) + 1) + " AND " + numEndPos;
                    // The inner SELECT numbers rows newest-first by MakeDate and takes TOP
                    // numEndPos. The outer SELECT, closed further down, keeps only the rows
                    // numbered within numPos. The join to yinorder supplies cytmallid for the
                    // grid.
                    string sql2 = string.Format(@"select * FROM (SELECT TOP {0} ROW_NUMBER() OVER(ORDER BY MakeDate desc) AS [RowNum], af.id,daBanNo BanNo,af.uid,orderid,Qitems,
                    '尺寸:'+af.size+'款数:'+CONVERT(nvarchar(50),af.kuans)+'数量:'+CONVERT(nvarchar(50),af.shuliang)+'价格:'+CONVERT(nvarchar(50),af.price) as oinfo,
                    af.Remark,MakePeople,MakeDate,processlist,nowprocess,processflag,yo.cytmallid
                    FROM [afterprocess] [af] inner join yinorder yo on af.orderid=yo.id WHERE isrequire=1 and allprocessflag is not null and allprocessflag>0 and [af].makedate>'2025-02-01'  ", numEndPos);
                    // The filters are added while the inner query is still open, so they apply
                    // before numbering and TOP, the same way as in the count.
                    if (!string.IsNullOrWhiteSpace(daBanNo))
                    {
                        sql2 += " and  (daBanNo like'%" + daBanNo + "%' or OrderId like'%" + daBanNo + "%' ) ";
                    }
                    if (oflag == "未完成工序") { sql2 += " and allprocessflag!= processflag "; }
                    else
                    { sql2 += " and allprocessflag= processflag "; }
                    // Closes the derived table and cuts the numbered rows down to the current page
                    // window.
                    sql2 = sql2 + ") as bt where bt.RowNum BETWEEN " + numPos;
                    DataTable dt = Helper.DBHelper.GetDataTable(sql2, Helper.DBHelper.cytconnstr);
                    if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
                    {
                        // AutoGenerateColumns is off, so the data reaches the designed columns
                        // through their DataPropertyName; extra fields such as RowNum do not
                        // appear.
                        pageDg.DataSource = dt;
                        // Mono 的链接列不显示空值的 NullValue，也不响应点击，所以把“下一步工序”写进单元格
                        foreach (DataGridViewRow row in pageDg.Rows) row.Cells[13].Value = 操作.DefaultCellStyle.NullValue;
                    }
                    else
                    {
                        // Also reached when the count is positive but the page window holds no
                        // rows. The labels are reset to 0 and the grid is cleared; page 0 is later
                        // read as page 1.
                        MessageBox.Show("无记录");
                        lab_sumCount.Text = "0";
                        lab_sumPage.Text = "0";
                        lab_page.Text = "0";
                        pageDg.DataSource = null;
                    }
                }
                else
                {
                    MessageBox.Show("无记录");
                    lab_sumCount.Text = "0";
                    lab_sumPage.Text = "0";
                    lab_page.Text = "0";
                    pageDg.DataSource = null;
                }
                // Hidden here only after all UI updates have succeeded; the catch below covers the
                // failure path.
                pagePic.Hide();
            }
            catch (Exception ex)
            {

                pagePic.Hide();
                // The exception is rethrown after the picture is hidden, so callers such as the
                // Load and click handlers still see the failure.
                throw ex;
            }
        }
        #region 初始化
        /// <summary>
        /// Order matters: the combos must have items and a selection before GetDaBanOdeerList runs,
        /// because it reads them directly.
        /// </summary>
        private void InitData()
        {
            comItem.Items.Add("50");
            comItem.Items.Add("100");
            comItem.Items.Add("200");
            comItem.SelectedIndex = 0;
            toolStripComboBox1.Items.Add("未完成工序");
            toolStripComboBox1.Items.Add("已完成工序");
            toolStripComboBox1.SelectedIndex = 0;
            // Overrides the designer's left alignment with centered rows at runtime.
            this.pageDg.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Switched off so the DataTable's extra fields do not add columns; the index-based
            // reads in the click handler depend on the designed column order.
            pageDg.AutoGenerateColumns = false;
            pageDg.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            pageDg.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than its creator's, so scanerEvent can write to the keyword box and the grid
            // directly.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            // Fills the grid once at startup with page 1 and the first page size.
            GetDaBanOdeerList();
        }
        #endregion
        private void sTSOrderLists_Load(object sender, EventArgs e)
        {
            // InitData runs before the hook is started, so a scan cannot reach GetDaBanOdeerList
            // before the combos are filled.
            InitData();
            // 注册事件。
            listener.ScanerEvent += new ScanerHook.ScanerDelegate(scanerEvent);
            listener.Start();
        }
        /// <summary>
        /// Handles one completed scan: the scanned text replaces the keyword and the list is
        /// queried again. The hook is then restarted; Start is called only after a successful Stop,
        /// and Stop is tried up to three times before the user is told the restart failed.
        /// </summary>
        private void scanerEvent(ScanerHook.ScanerCodes codes)
        {
            // Scans are serialized so that two results cannot overwrite the keyword and query at
            // the same time.
            lock (l_o)
            {
                pagetxt_keyWord.Text = codes.Result;
                GetDaBanOdeerList();
                // Each level tries one Stop; the first Stop that returns true is followed by
                // Start, and a false result moves on to the next attempt.
                if (listener.Stop())
                    listener.Start();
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

        #region 分页
        /// <summary>
        /// Moves back one page and re-queries. Going below 1 stays at 1, so page "1" or "0" both
        /// give 1. A page above the total is clamped to the total, and to 1 when the total is 0.
        /// </summary>
        private void lab_pave_Click(object sender, EventArgs e)
        {
            int num = Convert.ToInt32(lab_page.Text);
            num--;
            if (num < 1)
            {
                num = 1;
                lab_page.Text = num.ToString();
            }
            else
            {
                // Covers a page label that is higher than the total, for example after a new
                // search reduced the number of pages.
                int allpage = Convert.ToInt32(lab_sumPage.Text);
                if (num > allpage)
                {
                    allpage = allpage == 0 ? 1 : allpage;
                    num = allpage;
                }
                lab_page.Text = num.ToString();
            }
            GetDaBanOdeerList();
        }

        /// <summary>
        /// Moves forward one page and re-queries, clamped to the total: with 3 pages, page 3 stays
        /// at 3. With 0 pages the result is 1, because of the substitution below.
        /// </summary>
        private void lab_next_Click(object sender, EventArgs e)
        {
            int num = Convert.ToInt32(lab_page.Text);
            num++;
            int allpage = Convert.ToInt32(lab_sumPage.Text);
            if (num > allpage)
            {
                allpage = allpage == 0 ? 1 : allpage;
                num = allpage;
            }
            lab_page.Text = num.ToString();
            GetDaBanOdeerList();
        }
        #endregion

        /// <summary>
        /// Jumps to the typed page. int.Parse throws on non-numeric text. Values above the total
        /// are replaced by the total and values of 0 or less by "1", and the corrected text is
        /// written back into the box before it becomes the page.
        /// </summary>
        private void btn_Jump_Click(object sender, EventArgs e)
        {
            String jumpNum = txt_jumpNum.Text;
            if (jumpNum != "")
            {
                int jump = int.Parse(jumpNum);
                if (jump > 0)
                {
                    int allpage = Convert.ToInt32(lab_sumPage.Text);
                    // With a total of 0, a jump of 5 becomes "0", which the query then reads as
                    // page 1.
                    if (jump > allpage)
                        txt_jumpNum.Text = allpage.ToString();
                }
                else
                    txt_jumpNum.Text = "1";
                lab_page.Text = txt_jumpNum.Text;
                GetDaBanOdeerList();
            }
            else
                MessageBox.Show("请输入跳转页数");
        }

        /// <summary>
        /// Link-column click: it needs a clocked-in user and the unfinished list mode. It then
        /// either advances the record by one step or completes all of its steps, and in both cases
        /// goes on to warehouse the order and refresh the list.
        /// </summary>
        private void pageDg_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click (row -1) has no order to act on.
            if (e.RowIndex < 0) return;
            // If no user name is set, the clock-in dialog opens; the check below runs again
            // afterwards, so closing the dialog without clocking in does nothing.
            if (string.IsNullOrWhiteSpace(ShuakaUser.MyName))
            {
                MessageBox.Show("请先打卡！");
                Clock c = new Clock();
                c.ShowDialog();
            }
            if (!string.IsNullOrWhiteSpace(ShuakaUser.MyName))
            {
                int index = e.ColumnIndex;
                // Column 13 is the link column. The indexes below (0 id, 1 processflag, 4
                // cytmallid, 5 orderid, 11 processlist) follow the designer's column order and
                // have to change with it.
                if (index == 13)
                {
                    // Actions run only in the unfinished mode; in the finished mode a click just
                    // shows that the order's steps are complete.
                    string oflag = toolStripComboBox1.Text;
                    string cytOrderId = pageDg[5, e.RowIndex].Value.ToString();
                    string cytmallid= pageDg[4, e.RowIndex].Value.ToString();
                    string processlist = pageDg[11, e.RowIndex].Value.ToString();
                    int isxzcp = 0;
                    if (oflag == "未完成工序")
                    {
                        string id = pageDg[0, e.RowIndex].Value.ToString();
                        // The record's current step number; the single-step paths below add 1 to
                        // it.
                        int flag=Convert.ToInt32(pageDg[1, e.RowIndex].Value.ToString());
                        if (MessageBox.Show("订单【" + cytOrderId + "】是否完成当前工序？要执行下一步工序吗？", "下一步工序提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Finds this order's required records whose step list names one of the
                            // listed special steps and that have no receive_haogong row yet.
                            // Orders are also filtered by status, creation date, after-sales note
                            // and category. A hit means the goods were never received, and a miss
                            // sends the flow to the already-received branch below.
                            string sql2 = @"select af.orderid,af.processlist,af.allprocessflag,af.id,isnull(af.printcount,0) printcount,af.Qitems
                 from [Lanrarel_System].[dbo].[Afterprocess] af 
                inner join yinorder yo on af.orderid=yo.id
                left join receive_haogong hg on hg.AfterprocessId=af.id
                where isrequire=1 and hg.id is null and allprocessflag is not null and allprocessflag>0 and (af.processlist like '%粘盒%' or af.processlist like '%粘牙签%'
                or af.processlist like '%对裱%' or af.processlist like '%贴刮刮膜%' or af.processlist like '%插牙签%' or af.processlist like '%打孔%'or af.processlist like '%切圆角%'
                or af.processlist like '%压痕%' or af.processlist like '%贴PVC%'or af.processlist like '%打码%' or af.processlist LIKE '%穿绳%' or af.processlist LIKE '%贴双面胶%' 
                 or af.processlist LIKE '%压点线%' or af.processlist LIKE '%压针孔线%' or (af.processlist LIKE '%排废%' and (af.Qitems = '彩色拼版不干胶' or af.Qitems = '彩色专版不干胶')))   and  (hg.isallok=0 or  hg.isallok is null)  and yo.flag!=26 and yo.CreateDate>'2025-05-01 00:00:00'
                and (yo.payquestion not like '%售后%' or yo.payquestion is null) and yo.qid not in (70,71,72,185,200,201)   and yo.id=" + SqlNumber(cytOrderId);
                            DataTable dt = Helper.DBHelper.GetDataTable(sql2, Helper.DBHelper.cytconnstr);
                            // Rows here take the not-received path; none takes the else branch,
                            // which looks for received but unfinished work.
                            if (dt.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dt.Rows)
                                {
                                    string processlist2 = dr["processlist"].ToString();

                                    string Qitems = dr["Qitems"].ToString();
                                    // A waste-stripping step on a ganged-plate or dedicated-plate
                                    // item only records a special label time, sets isxzcp and
                                    // leaves the loop; the one-step advance then happens after the
                                    // branches.
                                    if (processlist2.Contains("排废") && (Qitems.Contains("拼版") || Qitems.Contains("专版")))
                                    {
                                        string sql = string.Format("INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) \r\n                                                            Values({0},'{1}','{2}',getdate(),'贴特殊后工标签')", dr["id"].ToString(), SqlText(ShuakaUser.IDNo), SqlText(ShuakaUser.MyName));
                                        Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.cytconnstr);
                                        isxzcp = 1;
                                            break;
                                    }
                                    // Every card number except the one written here is offered a
                                    // one-step receive-and-complete confirmation; for that card
                                    // nothing else happens to this row.
                                    if (ShuakaUser.IDNo != "7157625")
                                    {
                                        DialogResult dr2 = CustomMessageBox.Show("订单【" + cytOrderId + "】已打过特殊后工标签了，但未打领取货物卡，是否一步完成自动领取、自动完成所有工序？", "确认是否一键领取及完成所有工序提示", 30);
                                        if(dr2== DialogResult.OK)
                                        {
                                            orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-选择是一步领取完成所有工序-特殊后工列表操作，生产订单号：" + cytOrderId);

                                            // Records the automatic receipt before the per-step
                                            // times, so the time rows are in the order receive,
                                            // each step, then completion.
                                            string sql = string.Format("INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) \r\n                            Values({0},'{1}','{2}',getdate(),'入仓自动领取货件')", dr["id"].ToString(), SqlText(ShuakaUser.IDNo), SqlText(ShuakaUser.MyName));
                                        Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.cytconnstr);
                                        string okstr = "";
                                        // Total step count; the loop below writes one time row per
                                        // step and builds okstr. With 3 steps okstr becomes
                                        // "1,2,3,".
                                        int allprocessflag = int.Parse(dr["allprocessflag"].ToString());
                                        //先插入每个工序时间明细
                                        for (int f = 1; f <= allprocessflag; f++)
                                        {
                                            okstr += f.ToString() + ",";
                                            // Looks up the name of step f for this order; a
                                            // missing row gives null, which Convert.ToString turns
                                            // into an empty name.
                                            sql = string.Format("select processname from AfterprocessSeq where OrderId={0} and createdate>'2025-02-01'  and processflag=", SqlNumber(cytOrderId)) + f.ToString();
                                            object obj = Helper.DBHelper.ExecuteScalar2(sql, Helper.DBHelper.cytconnstr);
                                            // A step number without an AfterprocessSeq row is
                                            // written with an empty name, so the record is still
                                            // completed.
                                            string pnames = Convert.ToString(obj);
                                            sql = "INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) \r\n                            Values(" + dr["id"] + ",'" + SqlText(ShuakaUser.IDNo) + "','" + SqlText(ShuakaUser.MyName) + "',getdate(),'" + SqlText(pnames) + "')";
                                            Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.cytconnstr);
                                        }
                                        sql = "INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) \r\n                             Values(" + dr["id"] + ",'" + SqlText(ShuakaUser.IDNo) + "','" + SqlText(ShuakaUser.MyName) + "',getdate(),'入仓自动完成所有工序')";
                                        Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.cytconnstr);
                                        // Creates the receipt row already marked fully done
                                        // (isallok 1), with the full step list as the finished
                                        // steps and okstr as the finished step numbers.
                                        sql = string.Format("INSERT INTO[dbo].[receive_haogong]([OrderId],[CreateDate],[ManagerId],[ManagerName], AfterprocessId, UserCardID,memo,OkHaoGong,OkDate,isallok,okprocessflag) \r\n                    Values({0}, getdate(),{1},'{2}',{3}, '{4}','入仓自动完成所有工序','{5}',getdate(),1,'{6}')", SqlNumber(cytOrderId), ShuakaUser.Id, SqlText(ShuakaUser.MyName), dr["id"].ToString(), SqlText(ShuakaUser.IDNo), SqlText(processlist2), SqlText(okstr));
                                        Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.cytconnstr);
                                        //更新工序表流程步骤
                                        string[] shuzu = processlist2.Split('.');
                                        // nowprocess becomes the text after the last '.'. For
                                        // "1.粘盒,2.打孔", the split gives "1", "粘盒,2", "打孔", so the
                                        // last step's name "打孔" is stored, and processflag is set
                                        // to the total.
                                        sql = string.Format("update Afterprocess set processflag={0},nowprocess='{1}',updatedate=getdate(),isrequire=1 where id={2}", allprocessflag, SqlText(shuzu[shuzu.Length - 1]),  dr["id"]);
                                        Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.cytconnstr);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Not-received check failed, so this looks for receipts of this
                                // order that exist but have no finished-steps value yet, which
                                // means the goods were received but not finished.
                                string sql = string.Format(@"SELECT TOP 1000 rh.[id] ,rh.[OrderId] ,rh.[CreateDate] ,rh.[ManagerId] ,rh.[ManagerName] ,rh.[OkHaoGong]
      ,rh.[OkDate] ,rh.[AfterprocessId]  ,rh.[UserCardID] ,rh.[isallok] ,rh.[okprocessflag]
      ,rh.[hjgcostprice],af.processlist,af.allprocessflag,af.nowprocess,af.processflag
  FROM [Lanrarel_System].[dbo].[receive_haogong] rh inner join [Afterprocess] af on rh.AfterprocessId=af.id where af.orderid={0} and rh.[OkHaoGong] is null ", SqlNumber(cytOrderId));
                                DataTable dt2 = Helper.DBHelper.GetDataTable(sql, Helper.DBHelper.cytconnstr);
                                // Received but unfinished work is completed in full, the same way
                                // as the confirmation path above but without asking, and it
                                // updates the existing receipt row instead of inserting one. The
                                // same card number is again left out.
                                if (dt2.Rows.Count > 0 && ShuakaUser.IDNo != "7157625") //领取过了
                                {
                                    foreach (DataRow dr in dt2.Rows)
                                    {
                                        string okstr = "";
                                        int allprocessflag = int.Parse(dr["allprocessflag"].ToString());
                                        //先插入每个工序时间明细
                                        for (int f = 1; f <= allprocessflag; f++)
                                        {
                                            okstr += f.ToString() + ",";
                                            sql = string.Format("select processname from AfterprocessSeq where OrderId={0} and createdate>'2025-02-01'  and processflag=", SqlNumber(cytOrderId)) + f.ToString();
                                            object obj = Helper.DBHelper.ExecuteScalar2(sql, Helper.DBHelper.cytconnstr);
                                            string pnames = Convert.ToString(obj);
                                            sql = "INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) \r\n                                    Values(" + dr["AfterprocessId"] + ",'" + SqlText(ShuakaUser.IDNo) + "','" + SqlText(ShuakaUser.MyName) + "',getdate(),'" + SqlText(pnames) + "')";
                                            Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.cytconnstr);
                                        }
                                        sql = "INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) \r\n                             Values(" + dr["AfterprocessId"] + ",'" + SqlText(ShuakaUser.IDNo) + "','" + SqlText(ShuakaUser.MyName) + "',getdate(),'入仓自动完成所有工序')";
                                        Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.cytconnstr);
                                        //完成所有工序
                                        string processlist2 = dr["processlist"].ToString();
                                        // Marks the existing receipt as finished, with the full
                                        // step list and the okstr step numbers built above.
                                        sql = string.Format("update receive_haogong set memo='入仓自动完成所有工序',[OkHaoGong]='{0}',OkDate=getdate(),[isallok]=1,okprocessflag='{1}' where id={2}", SqlText(processlist2), SqlText(okstr), dr["id"]);
                                        Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.cytconnstr);
                                        //更新工序表流程步骤
                                        string[] shuzu = processlist2.Split('.');
                                        sql = string.Format("update Afterprocess set processflag={0},nowprocess='{1}',updatedate=getdate(),isrequire=1 where id={2}", allprocessflag, SqlText(shuzu[shuzu.Length - 1]), dr["AfterprocessId"]);
                                        Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.cytconnstr);
                                    }

                                }
                                else
                                {
                                    // Single-step path: the next step number is looked up by name.
                                    // Here a missing AfterprocessSeq row leaves obj22 null and
                                    // ToString throws, which ends the handler before any write.
                                    flag++;
                                    string sql22 = "select processname from AfterprocessSeq where OrderId=" + SqlNumber(cytOrderId) + " and createdate>'2025-02-01'  and processflag=" + flag;
                                    object obj22 = Helper.DBHelper.ExecuteScalar2(sql22, Helper.DBHelper.cytconnstr);
                                    string pnames22 = obj22.ToString();

                                    // Updates only the clicked record, identified by the grid's
                                    // hidden id column.
                                    sql22 = "update Afterprocess set processflag=" + flag + ",nowprocess='" + SqlText(pnames22) + "',UpdateDate=getdate()  Where  makedate>'2025-02-01' and   id=" + SqlNumber(id);
                                    Helper.DBHelper.ExcuteNonQuery(sql22, Helper.DBHelper.cytconnstr);
                                    sql22 = " INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName)\r\n                                            Values(" + SqlNumber(id) + ",'" + SqlText(ShuakaUser.IDNo) + "','" + SqlText(ShuakaUser.MyName) + "',getdate(),'" + SqlText(pnames22) + "')";
                                    Helper.DBHelper.ExcuteNonQuery(sql22, Helper.DBHelper.cytconnstr);
                                }
                            }

                            // Set only by the waste-stripping case above; it then advances the
                            // clicked record by exactly one step, the same as the single-step
                            // branch.
                            if (isxzcp ==1)
                            {
                                flag++;
                                string sql202 = "select processname from AfterprocessSeq where OrderId=" + SqlNumber(cytOrderId) + " and createdate>'2025-02-01'  and processflag=" + flag;
                                object obj202 = Helper.DBHelper.ExecuteScalar2(sql202, Helper.DBHelper.cytconnstr);
                                string pnames202 = obj202.ToString();

                                sql202 = "update Afterprocess set processflag=" + flag + ",nowprocess='" + SqlText(pnames202) + "',UpdateDate=getdate()  Where  makedate>'2025-02-01' and   id=" + SqlNumber(id);
                                Helper.DBHelper.ExcuteNonQuery(sql202, Helper.DBHelper.cytconnstr);
                                sql202 = " INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName)\r\n                                            Values(" + SqlNumber(id) + ",'" + SqlText(ShuakaUser.IDNo) + "','" + SqlText(ShuakaUser.MyName) + "',getdate(),'" + SqlText(pnames202) + "')";
                                Helper.DBHelper.ExcuteNonQuery(sql202, Helper.DBHelper.cytconnstr);

                            }
                            // Runs after every confirmed action, so the warehousing check in
                            // GetOrderInfo sees the steps just written; the list is refreshed
                            // after it.
                            query(cytmallid);

                            GetDaBanOdeerList();
                        }
                    }
                    else
                    {
                        MessageBox.Show("当前订单【" + cytOrderId + "】工序已完成！");
                    }
                }

            }
        }
        //查询
        private void query(string cytmallid)
        {
            // The parameter map is accessed through the type and shared, so it is cleared before
            // this call's keys are added.
            SocketUtil.Param.Clear();
            SocketUtil.Param.put("orderNO", cytmallid);
            SocketUtil.Param.put("roleId", RoleId);
            SocketUtil.Param.put("Type", 0);
            // The reply counts as found only when it has a "data" key; otherwise its errMsg is
            // shown and nothing else happens.
            pub.Map map = SocketUtil.Order.GetOrderByThirdPlatfrom(SocketUtil.Param);
            if (!map.containKey("data"))
            {
                MessageBox.Show(map.get("errMsg"));
                return;
            }
            GetOrderInfo(map.get("data"));

        }

        /// <summary>
        /// Books one fetched order into the warehouse. It checks unfinished steps first, then the
        /// board state, then whether the order is already booked, and only then builds orderBean
        /// and saves it. Any exception in these steps is caught below and shown as a message.
        /// </summary>
        private void GetOrderInfo(string data)
        {
            // New orders are stored as in storage, or as waiting to be packed when the configured
            // role is the board warehousing role.
            int currentState = Convert.ToInt32(LogisticsStatus.InStorage);
            if (RoleId == Convert.ToInt32(RoleInfo.DaBanRuCangRole))
            {
                currentState = Convert.ToInt32(LogisticsStatus.WaitPack);
            }
            try
            {
                //数据对象转换
                global::SysWarehouse.Model.sMainData sdata = JsonConvert.DeserializeObject<global::SysWarehouse.Model.sMainData>(data);
                // For these sticker product titles a non-zero YinorderSorder.Id is reset to 0;
                // that shared value is later passed to the print calls.
                if ((sdata.QitemTitle.Contains("新数码不干胶") || sdata.QitemTitle.Contains("平张不干胶") || sdata.QitemTitle.Contains("精品不干胶") || sdata.QitemTitle.Contains("定制水标")) && YinorderSorder.Id != 0)
                {
                    YinorderSorder.Id = 0;
                }

                // A fresh bean per order, so fields from an earlier order are not carried over.
                orderBean = new global::SysWarehouse.Model.sLogisticsOrder();
                int isshowhjg = 1;
                orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-查询订单-特殊后工列表操作，订单号："+ sdata.CytMallId + ",生产订单号："+ sdata.ThirdPlatformOrderNo);
              //没处理完工序不能入仓
              bool isallokwc = true;
                // All after-process rows for the production order, with nulls read as 0 so the
                // Convert calls below do not fail.
                string sql = string.Format(@"SELECT  nowprocess,processlist,isnull([allprocessflag],0) allprocessflag,isnull([processflag],0) processflag ,
            isnull([isrequire],0) isrequire FROM [Lanrarel_System].[dbo].[Afterprocess] where    makedate>'2025-02-01' and [OrderId] = {0}", SqlNumber(sdata.ThirdPlatformOrderNo));
                DataTable dtprocess = Helper.DBHelper.GetDataTable(sql, Helper.DBHelper.cytconnstr);
                string msg = "";
                foreach (DataRow dr in dtprocess.Rows)
                {
                    string processlist = Convert.ToString(dr["processlist"]);
                    int allprocessflag = Convert.ToInt32(dr["allprocessflag"]);
                    int processflag = Convert.ToInt32(dr["processflag"]);
                    int isrequire = Convert.ToInt32(dr["isrequire"]);
                    string nextstr = "";

                    // Only required rows whose current step differs from the total block
                    // warehousing.
                    if (isrequire == 1 && allprocessflag != processflag)
                    {
                        msg += "总工序【" + processlist + "】;";
                        // The step list is comma-separated "n.name" entries. With processflag 1,
                        // the code looks for the entry containing "2.", for example "2.打孔", which
                        // is the next step to do.
                        string[] sarr = processlist.Split(',');
                        foreach (string s in sarr)
                        {
                            string ss = (processflag + 1) + ".";
                            if (s.Contains(ss))
                            {
                                // The hjg list is searched for an entry containing the next step's
                                // Chinese characters. The regex removes everything else, so "2.打孔"
                                // becomes "打孔"; when several entries match, the last one is kept.
                                string[] hjgs = string.IsNullOrWhiteSpace(sdata.Hjg)? "".Split(','):sdata.Hjg.Split(',');
                                string hjg = "";
                                foreach (string s1 in hjgs)
                                {
                                    //提取汉字票据
                                    string pattern = "[^\\u4e00-\\u9fa5]";
                                    string repstr = System.Text.RegularExpressions.Regex.Replace(s, pattern, "");//去除非汉字
                                    if (s1.Contains(repstr))
                                    {
                                        hjg = s1;
                                    }
                                }
                                    nextstr = s;
                                // A match adds "next step X, cannot warehouse" to the front of the
                                // message; the accumulated full-step text stays after it.
                                isallokwc = false;
                                msg = "未完成下一步工序【" + nextstr + (hjg == "" ? "" : hjg) + "】暂不能入仓！"+msg;
                                break;
                            }
                            // The flag is also cleared for entries that do not match, so an
                            // unfinished required row blocks even when no next-step entry is
                            // found.
                            isallokwc = false;
                        }
                    }
                }
                // A print file name containing "不用粘盒" allows warehousing even when steps are
                // unfinished.
                if (!string.IsNullOrWhiteSpace(sdata.PrintFileName) && sdata.PrintFileName.IndexOf("不用粘盒") > -1)
                {
                    isallokwc = true;
                }
                // Blocked orders get an abnormal note on yinorder and a packing slip printed with
                // the message, then a log entry, and the method returns without saving.
                if (!isallokwc)
                {
                    string usql = string.Format("update yinorder set UnusualStatus='异常备注',UnusualUser='{0}',UnusualRemark='入仓软件自动识别添加:{1}' where CytMallId={2}", SqlText(UserName), SqlText(msg), SqlNumber(sdata.CytMallId));
                    Helper.DBHelper.ExcuteNonQuery(usql, Helper.DBHelper.cytconnstr);
                    //保存到装箱单
                    if (IsNewPrint.IsNewP)
                    {
                        SocketUtil.PrintOrder.PrintProNew(Convert.ToString(sdata.ThirdPlatformOrderNo), Convert.ToString(sdata.UserId), Convert.ToString(sdata.CytMallId), msg, sdata.QitemTitle, Convert.ToString(sdata.PrintFileName), Convert.ToString(sdata.CountAndItem), 0, sdata.StartDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        SocketUtil.PrintOrder.PrintPro(Convert.ToString(sdata.ThirdPlatformOrderNo), Convert.ToString(sdata.UserId), Convert.ToString(sdata.CytMallId), msg, sdata.QitemTitle, Convert.ToString(sdata.PrintFileName), Convert.ToString(sdata.CountAndItem), 0, sdata.StartDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-异常备注-特殊后工列表操作，订单号：" + sdata.CytMallId + ",生产订单号：" + sdata.ThirdPlatformOrderNo +"备注："+ msg);
                    return;
                }

            //判断大版是否已经下单和切成品
            bool isDiaoPaiBan = false;
            // A board state of 0 means no regular board; the order is then handled as a tuned
            // board and its state is read from the tuned-board lookup.
            int banflag = orderBll.getbanflag(sdata.CytMallId, 0);
            if (banflag == 0)
            {
                isDiaoPaiBan = true;
                banflag = orderBll.getdiaopaibanflag(sdata.CytMallId, 0);
            }
            if (!isDiaoPaiBan)
            {
                int hjgflag = orderBll.getbanhjg(sdata.CytMallId, 0);
                // Boards with hjgflag 1 need state 13: below it blocks, exactly 13 records the
                // board info, and above it continues without recording again.
                if (hjgflag == 1)
                {
                    if (banflag < 13)
                    {
                        MessageBox.Show("当前大版未到【已经切成品】状态，暂时不能打标签！");
                        return;
                    }
                    else if (banflag == 13)
                    {
                        if (!orderBll.Savedabaninfo(sdata.CytMallId, ShuakaUser.Id, ShuakaUser.MyName, UserName, 0))
                        {
                            MessageBox.Show("订单入仓失败请联系管理员");
                            return;
                        }
                    }
                }
                else
                {
                    // Other regular boards use 11 the same way: below blocks, 11 records, above
                    // continues.
                    if (banflag < 11)
                    {
                        MessageBox.Show("当前大版未到【已经啤异型】状态，暂时不能打标签！");
                        return;
                    }
                    else if (banflag == 11)
                    {
                        if (!orderBll.Savedabaninfo(sdata.CytMallId, ShuakaUser.Id, ShuakaUser.MyName, UserName, 0))
                        {
                            MessageBox.Show("订单入仓失败请联系管理员");
                            return;
                        }
                    }
                }
            }
            else
            {
                //调拍大版
                if (banflag < 3)
                {
                    MessageBox.Show("当前大版未到【已拼大版】状态，暂时不能打标签！");
                    return;
                }
                // Tuned boards at state 3 or above always record board info, and any failure stops
                // the flow.
                if (!orderBll.SaveDzdabaninfo(sdata.CytMallId, ShuakaUser.Id, ShuakaUser.MyName, UserName, 0))
                {
                    MessageBox.Show("订单入仓失败请联系管理员");
                    return;
                }
                //更新调拍大版生产时间
                string sqld = string.Format("select top 1 timeid from DzDaBanTime where gsid=9 and banid=(select top 1 banid from DzDaBan where banid=(select dabanid from yinorder where cytmallid={0}))", SqlNumber(sdata.CytMallId));
                // Closes the open timing row for this board only when one is found, storing the
                // minutes used as the difference between start and now.
                object timeidobj = Helper.DBHelper.ExecuteScalar2(sqld, Helper.DBHelper.cytconnstr);
                if (timeidobj != null)
                {
                    long timeid = long.Parse(timeidobj.ToString());
                    sqld = string.Format("update DzDaBanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", timeid);
                    Helper.DBHelper.ExcuteNonQuery(sqld, Helper.DBHelper.cytconnstr);
                }
            }
            int kuans = 0;
            string memo = "";
            // getordermsg fills kuans and memo by ref; orders with more than one style show the
            // delivery memo before continuing.
            orderBll.getordermsg(sdata.CytMallId, ref kuans, ref memo);
            if (kuans > 1)
            {
                MessageBox.Show("当前订单  " + kuans + "  款, 发货备注：" + memo);
            }

                // 订单存在则自动入仓
                if (SocketUtil.Order.ExistsBySql(sdata.CytMallId))
                {
                    pub.Map rmap = new pub.Map();
                    rmap.put("LanrarelMallId", sdata.CytMallId);
                    rmap.put("RoleId", RoleId);
                    IList<sLogisticsOrder> rData = SocketUtil.Order.GetOrderInfo(rmap);
                    // The first returned record is taken as the existing booking; the call expects
                    // at least one record.
                    sLogisticsOrder RDateBean = rData[0];
                    // Stock is added to the existing booking when its platform is neither TypeA
                    // nor contained in the TypeContainTS-Q9 setting (a substring test on the
                    // setting's text), or when the item is a business card; otherwise the
                    // add-order dialog opens.
                    if (((!RDateBean.ThirdPlatformId.ToString().Equals(ConfigurationManager.AppSettings["TypeA"]))
                       && (!ConfigurationManager.AppSettings["TypeContainTS-Q9"].Contains(RDateBean.ThirdPlatformId.ToString()))) || RDateBean.Qitems.Contains("名片"))
                    {
                        string remark = "手工入仓：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        String errmsg = "";
                        // currentState is passed both as the state to match and as the new state;
                        // on failure errmsg holds the reason shown below.
                        if (SocketUtil.Order.AdditionGoodsQtyByYC(currentState, Convert.ToInt32(UserId), Convert.ToInt32(RDateBean.Id), currentState, Convert.ToInt32(RDateBean.Goods_Qty), remark, "", out errmsg))//入仓
                        {
                            try
                            {

                                // Print and mall-info failures are shown but do not stop the log
                                // entry that follows.
                                SocketUtil.PrintOrder.Print_Addtion(RDateBean.Id + "-001");
                                SocketUtil.Order.SoveYdhInfo(sdata.CytMallId);
                            }
                            catch (Exception error)
                            {
                                MessageBox.Show(error.Message.ToString(), "错误");
                            }
                            orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-追加入仓-特殊后工列表操作，订单号：" + sdata.CytMallId + ",生产订单号：" + sdata.ThirdPlatformOrderNo);
                        }
                        else
                        {
                            MessageBox.Show(errmsg, "错误");
                        }
                    }
                    else
                    {
                        sAddOrder addOrder = new sAddOrder(sdata.CytMallId, RoleId, currentState, ThirdPlatformName);
                        addOrder.StartPosition = FormStartPosition.CenterParent;//设置弹出窗体在父窗体中间 add by 2016-08-30
                        addOrder.ShowDialog();
                    }
                    // An existing booking ends the flow here, so no new order is built or saved.
                    return;
                }

                //代发货类型设置
                sdata.UserIdAndFahuoType = SocketUtil.Order.GetFaHuoType(sdata.UserId.ToString());
                //全行国际代发货
                if (sdata.RemindType != null)
                {
                    // Remind type 1 marks the order as a single express item.
                    if (sdata.RemindType == 1)
                    {
                        orderBean.IsExpressSingle = true;
                    }
                }
                // The courier role may only book orders whose product title contains "不干胶".
                if (RoleId == Convert.ToInt32(RoleInfo.KuaiDiRole))//快递角色下快递类型创建订单，只能入大仓包装
                {
                    if (!sdata.QitemTitle.Contains("不干胶"))
                    {
                        MessageBox.Show("此订单不是不干胶,请确认！");
                        return;
                    }
                }

                // The service's CanStored flag must be true; otherwise the order is refused before
                // the bean is filled.
                if (!sdata.CanStored)
                {
                    MessageBox.Show("订单未到此工序，无法入仓！");
                    return;
                }
                if ((String.IsNullOrEmpty(sdata.CytMallId) || sdata.CytMallId.Equals("0")) || (sdata.CytMallId == null || sdata.CytMallId.Equals("0")))
                {
                    MessageBox.Show("订单信息有误");
                    return;
                }

                //封装订单类
                orderBean.UserId = sdata.UserId;
                orderBean.CreateId = ShuakaUser.Id;
                orderBean.CreateName = ShuakaUser.MyName;
                orderBean.ContactName = sdata.Sender;
                orderBean.ContactAddress = sdata.SenderAddress;
                orderBean.ContactTelePhone = sdata.SenderTel;
                // The company is appended in parentheses; when it is empty, "()" is still added.
                orderBean.ReceiveName = sdata.ReceName +"(" +sdata.Company+ ")";
                orderBean.ReceiveAddress = sdata.Address + ((sdata.RemindType == 2) ? "(客户自提)" : "");
                orderBean.ShopId = sdata.shopId;
                orderBean.ReceiveTelePhone = sdata.UserTel;
                // The configured platform id (0 here) is used when shopId is 0; otherwise shopId
                // is the platform.
                orderBean.ThirdPlatformId = ((byte?)sdata.shopId == 0) ? ThirdPlatformID : sdata.shopId;
                orderBean.StartDate = sdata.StartDate.ToString("yyyy-MM-dd HH:mm:ss.fff");
                orderBean.GradeName = sdata.GradeName;
                SupplierId = "";
                if (sdata.HeXuanOid != null)
                {
                    SupplierId = sdata.HeXuanOid.ToString();
                }
                //分销类型
                orderBean.Remind = sdata.Remind;
                orderBean.RemindPrice = sdata.RemindPrice;
                orderBean.RemindLogId = sdata.RemindLogId;
                orderBean.RemindType = sdata.RemindType;
                orderBean.UserIdAndFahuotype = sdata.UserIdAndFahuoType;
                //物流商Id
                orderBean.CarrierCompanyId = 0;
                orderBean.IsCollection = Convert.ToBoolean(sdata.IsCollect);//货到付款
                // Newprice wins when it is positive. With Newprice 0, Price 100 and an online
                // discount of 5, the total is 95.
                orderBean.OrderSumPrice = Convert.ToDecimal((Convert.ToDecimal(sdata.Newprice) > 0 ? sdata.Newprice : sdata.Price)) - sdata.OnlinePaymentDiscounts;
                decimal collectionMoney = Convert.ToDecimal(sdata.CollectionMoney);
                orderBean.CollectionMoney = collectionMoney;
                // Collected money is recorded as paid only when the order is already paid;
                // otherwise the paid part is 0.
                if (sdata.Ispay)
                    orderBean.PayCollectionMoney = collectionMoney;
                else
                    orderBean.PayCollectionMoney = 0;
                orderBean.NeedingAttention = sdata.NeedingAttention;
                orderBean.Status = currentState;
                orderBean.OrderForm = (int)OrderFrom.Platform;
                //有便利店自提单
                if (sdata.shopId == 2)
                {
                    orderBean.ThirdPlatformId = sdata.shopId;
                }
                // Every record carries its order numbers: ExistsBySql above finds a booked order
                // by its mall id.
                orderBean.ThirdPlatformOrderNo = sdata.ThirdPlatformOrderNo;
                orderBean.CytMallId = sdata.CytMallId;
                orderBean.LocalName = sdata.LocalName;
                orderBean.PrintFileName = sdata.PrintFileName;
                // Overwrites the value set above with "UserId type", or an empty string when the
                // service gave no delivery type.
                orderBean.UserIdAndFahuotype = sdata.UserIdAndFahuoType == null ? "" : sdata.UserId + " " + sdata.UserIdAndFahuoType;
                orderBean.Qitems = sdata.QitemTitle;
                orderBean.OrderNum = sdata.CountAndItem;
                orderBean.Goods_Qty = 1;
                orderBean.SupplierId = SupplierId;//代送类型 
                orderBean.MergeOrderIdInfos = sdata.MergeOrderIdInfos;//合并订单号
                orderBean.MergeOrderIds = sdata.MergeOrderIds;//合并订单号
                // Delivery-to-store orders (remind type 3) also carry the distributor and
                // warehouse details.
                if (sdata.RemindType != null && sdata.RemindType == 3 )//代送到门店
                {
                    orderBean.DistributorId = sdata.SupplierId;
                    orderBean.DistributorName = sdata.DeliverName;
                    orderBean.DistributorTelePhone = sdata.DeliverPhone;
                    orderBean.WarhoursCode = sdata.WareHouseId;
                    orderBean.WareHouseName = sdata.WareHouseName;
                }

                SaveOrderAndPrint(isshowhjg);
            }

            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }

        }

        /// <summary>
        /// Any exception from SaveRecord is shown with its full text, so the caller's catch never
        /// sees it.
        /// </summary>
        private void SaveOrderAndPrint(int isshowhjg)
        {
            try
            {
                SaveRecord(isshowhjg);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.ToString());
            }

        }
        /// <summary>
        /// Saves orderBean over the socket layer. If the order belongs to a merge group, the save
        /// is followed by merge bookkeeping; otherwise it is printed directly. The merge path
        /// prints only when today's merge already exists and opens the prompt box in every other
        /// case.
        /// </summary>
        public void SaveRecord(int isshowhjg)
        {
            if (orderBean == null)
            {
                MessageBox.Show("请先查询订单信息!");
                return;
            }
            // Forced to 1 whatever GetOrderInfo set, so each order is stored as one whole
            // shipment.
            orderBean.Goods_Qty = 1;//新模式都是整单入仓add by 2016-09-14
            //非默认的市处理
            if (orderBean.ReceiveRegionId == null || Convert.ToInt32(orderBean.ReceiveRegionId) == 0)
            {
                //当地址含有香港是修改地区ID为52994//当地址含有澳门修改地区ID为52995
                if (orderBean.ReceiveAddress.Contains("香港"))
                {
                    orderBean.ReceiveRegionId = "52994";
                }
                else if (orderBean.ReceiveAddress.Contains("澳门"))
                {
                    orderBean.ReceiveRegionId = "52995";
                }
                else
                {
                    // Any other address without a region id is stored with region "0".
                    orderBean.ReceiveRegionId = "0";
                }
            }

            int resultFlag = 0;
            // Default remark for a stored order; the BackWayBillCodeRole role uses an
            // order-generated remark with the platform name instead.
            String remark = "订单入仓:南海总仓(省内预计次日到达,省外预计2~3日到达)";
            if(RoleId == Convert.ToInt32(RoleInfo.BackWayBillCodeRole))
            {
                remark ="订单生成:"+ ThirdPlatformName;
            }
            // A non-empty result means the order belongs to a merge group; its first entry
            // supplies the ids and address for the prompt box.
            var list = SocketUtil.Order.GetOrderByHP(Convert.ToString(orderBean.CytMallId));
            if (list != null&&list.Count>0)
            {            
                // Merge fields from the service are cleared before saving, because the merge data
                // is rewritten below from the warehouse's own records.
                orderBean.MergeOrderIdInfos = "";
                orderBean.MergeOrderIds = "";
                // On success resultFlag holds the new warehouse record id, which the log, the
                // print calls and the prompt box use.
                bool result = SocketUtil.Order.SaveOrderBySql(orderBean, ref resultFlag, Convert.ToInt32(UserId), remark, ShuakaUser.MyName + "-打卡扫码入仓", ShuakaUser.MyName);
                if (result)
                {
                    #region 保存印捷入仓自动
                    try
                    {
                        orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-保存入仓-特殊后工列表操作，订单号：" + orderBean.CytMallId + ",生产订单号：" + orderBean.ThirdPlatformOrderNo + ",入仓ID：" + resultFlag);

                        // The newest automatic merge that lists this mall id as one of its
                        // comma-separated ids comes first.
                        string sql = string.Format(@"SELECT CytMallId,MergeOrderIds,CreateDate FROM [NORVIVIA_YJ].[dbo].[LogisticsOrder] where MergeOrderIds is not null 
                        and MergeOrderIds!='' and ','+MergeOrderIds+',' like '%,{0},%'  and isauto=1 order by CreateDate desc", SqlText(orderBean.CytMallId));
                        // The ids are wrapped in commas so only whole ids match: for "11,22" the
                        // text ",11,22," matches ",22," but not ",2,".
                        DataTable dtfh = Helper.DBHelper.GetDataTable(sql, Helper.DBHelper.yjconnstr);
                        if (dtfh != null && dtfh.Rows != null && dtfh.Rows.Count > 0)
                        {
                            #region 已经有合并订单
                            string mergeOrderIds = "";
                            bool isToday = true;

                            // Only the newest merge row is inspected, since both branches break:
                            // its date, compared with today's short date, decides between reusing
                            // it and starting a new merge.
                            foreach (DataRow dr in dtfh.Rows)
                            {
                                string createdate = Convert.ToDateTime(dr["CreateDate"]).ToShortDateString();
                                if (createdate == DateTime.Now.ToShortDateString())
                                {
                                    isToday = true;
                                    mergeOrderIds = Convert.ToString(dr["MergeOrderIds"]);
                                    break;
                                }
                                else
                                {
                                    isToday = false;
                                    mergeOrderIds = Convert.ToString(dr["MergeOrderIds"]);
                                    break;
                                }
                            }
                            string ids = "";//新的合并单号
                            // The new merge list is made of the CytMallIds of every matched merge
                            // row, with the trailing comma removed.
                            foreach (DataRow dr in dtfh.Rows)
                            {
                                string cymid = Convert.ToString(dr["CytMallId"]);
                                ids += cymid + ",";
                            }
                            ids = ids.TrimEnd(',');
                            if (isToday)
                            {
                                //更新最新的合并订单
                                sql = string.Format("update LogisticsOrder set isauto=1,MergeOrderIds='{0}',MergeOrderIdInfos='{1}' where cytmallid in ({2})", SqlText(mergeOrderIds), SqlText(mergeOrderIds), SqlNumberList(mergeOrderIds));
                                Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.yjconnstr);
                                //非平台2时打印最新的
                                if (ThirdPlatformId != "2")
                                {
                                    if (IsNewPrint.IsNewP)
                                    {
                                        SocketUtil.PrintOrder.PrintNew(resultFlag.ToString(), this.ThirdPlatformId, YinorderSorder.Id, isshowhjg);
                                    }
                                    else
                                    {
                                        SocketUtil.PrintOrder.Print(resultFlag.ToString(), this.ThirdPlatformId, YinorderSorder.Id, isshowhjg);
                                    }
                                    SocketUtil.Order.SoveYdhInfo(orderBean.CytMallId);
                                }
                            }
                            else
                            {
                                //更新最新的合并订单
                                sql = string.Format("update LogisticsOrder set isauto=1,MergeOrderIds='{0}',MergeOrderIdInfos='{1}' where MergeOrderIds='{2}'", SqlText(ids), SqlText(ids), SqlText(mergeOrderIds));
                                Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.yjconnstr);
                                string mergeMemo = "印捷合并订单【" + ids + "】一起发货；";

                                // The old merge memo is removed from the delivery memo and the new
                                // one appended, so repeated merges do not pile up memo text.
                                sql = string.Format("update Himall_orders set  MergeOrderIds='{0}',DeliveryMemo=REPLACE(DeliveryMemo,'印捷合并订单【{1}】一起发货；','')+'{2}' where MergeOrderIds='{3}'", SqlText(ids), SqlText(mergeOrderIds), SqlText(mergeMemo), SqlText(mergeOrderIds));
                                Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.kiyconnstr);
                                // Writes one mall operation log per merged id; an empty user name
                                // is logged with the default operator text.
                                foreach (string s in ids.Split(','))
                                {
                                    string username = string.IsNullOrWhiteSpace(UserName) ? "印捷入仓" : UserName;
                                    sql = string.Format(@"INSERT INTO Himall_OrderOperationLogs ([OrderId] ,[Operator]  ,[OperateDate]  ,[OperateContent]) 
                                            VALUES ({0} ,'{1}',getdate(),'{2}') ", SqlNumber(s), SqlText(username), SqlText(mergeMemo));
                                    Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.kiyconnstr);
                                }
                                // The ids of the group returned by GetOrderByHP lose their merge
                                // link and memo, and each gets a cancellation log.
                                foreach (string s in list[0].ids.Split(','))
                                {
                                    string cancelMemo = "印捷合并订单【" + ids + "】一起发货；";
                                    sql = string.Format("update Himall_orders set  MergeOrderIds='',DeliveryMemo=REPLACE(DeliveryMemo,'{0}','') where id='{1}'", SqlText(cancelMemo), SqlText(s));
                                    Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.kiyconnstr);
                                    string username = string.IsNullOrWhiteSpace(UserName) ? "印捷入仓" : UserName;
                                    sql = string.Format(@"INSERT INTO Himall_OrderOperationLogs ([OrderId] ,[Operator]  ,[OperateDate]  ,[OperateContent]) 
                                            VALUES ({0} ,'{1}',getdate(),'已取消原有合并') ", SqlNumber(s), SqlText(username));
                                    Helper.DBHelper.ExcuteNonQuery(sql, Helper.DBHelper.kiyconnstr);
                                }

                                sPromptBox promptBox = new sPromptBox(list[0].ids, list[0].ShipTo, list[0].CellPhone, list[0].RegionFullName + list[0].Address, resultFlag.ToString(), this.ThirdPlatformId, Convert.ToString(orderBean.CytMallId), orderBean.CytMallId, UserName, orderBean.DaBanNo, 1);
                                promptBox.StartPosition = FormStartPosition.CenterParent;
                                promptBox.ShowDialog();
                            }






                            #endregion
                        }
                        else
                        {
                            // No earlier automatic merge was found, so the prompt box opens
                            // without printing.
                            sPromptBox promptBox = new sPromptBox(list[0].ids, list[0].ShipTo, list[0].CellPhone, list[0].RegionFullName + list[0].Address, resultFlag.ToString(), this.ThirdPlatformId, Convert.ToString(orderBean.CytMallId), orderBean.CytMallId, UserName, orderBean.DaBanNo, 1);
                            promptBox.StartPosition = FormStartPosition.CenterParent;
                            promptBox.ShowDialog();
                        }
                        #endregion
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show(error.Message.ToString(), "错误");
                    }
                }
                else
                {
                    MessageBox.Show("保存失败");
                };
            }
            else
            {
                bool result = SocketUtil.Order.SaveOrderBySql(orderBean, ref resultFlag, Convert.ToInt32(UserId), remark, ShuakaUser.MyName + "-打卡扫码入仓", ShuakaUser.MyName);
                if (result)
                {
                    #region 保存印捷入仓自动
                    try
                    {
                        orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-保存入仓-特殊后工列表操作，订单号：" + orderBean.CytMallId + ",生产订单号：" + orderBean.ThirdPlatformOrderNo + ",入仓ID：" + resultFlag);

                        // Without a merge group the order is printed right after saving; the same
                        // platform "2" exception applies.
                        if (ThirdPlatformId != "2")
                        {
                            if (IsNewPrint.IsNewP)
                            {
                                SocketUtil.PrintOrder.PrintNew(resultFlag.ToString(), this.ThirdPlatformId, YinorderSorder.Id, isshowhjg);
                            }
                            else
                            {
                                SocketUtil.PrintOrder.Print(resultFlag.ToString(), this.ThirdPlatformId, YinorderSorder.Id, isshowhjg);
                            }
                            SocketUtil.Order.SoveYdhInfo(orderBean.CytMallId);
                        }
                        #endregion
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show(error.Message.ToString(), "错误");
                    }
                }
                else
                {
                    MessageBox.Show("保存失败");
                };
            }
        }
        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: "a'b" becomes
        /// "a''b". Null becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Parses the trimmed text as a long so only a number reaches the SQL text: " 123 " gives
        /// 123. Empty or non-numeric text throws FormatException.
        /// </summary>
        private static long SqlNumber(object value)
        {
            return long.Parse(Convert.ToString(value).Trim());
        }

        /// <summary>
        /// Parses each comma-separated id: "1, 2,3" gives "1,2,3". An empty entry, such as one from
        /// a trailing comma, throws.
        /// </summary>
        private static string SqlNumberList(string value)
        {
            return string.Join(",", value.Split(',').Select(s => SqlNumber(s).ToString()).ToArray());
        }

        /// <summary>
        /// Stopping the hook here means no more scan events reach this form once it is closed.
        /// </summary>
        private void sTSOrderLists_FormClosed(object sender, FormClosedEventArgs e)
        {
            //窗体关闭，停掉钩子服务
            listener.Stop();
        }

        private void sTSOrderLists_Click(object sender, EventArgs e)
        {

        }

        private void pagetxt_keyWord_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
    }
}
