/*
 * Runs the warehouse check-in screen for sticker big-sheet ("大版") orders, fed by a barcode scanner
 * hook and a text box that never keeps losing focus. query parses the scanned number and fetches
 * the order JSON. GetOrderInfo then rejects stale, unready or malformed orders and reconciles the
 * post-press process tables in the database. It checks the sheet's production stage and, depending
 * on Order.ExistsBySql, either shows the sheet's orders and opens sAddOrder, or fills orderBean
 * and calls SaveOrderAndPrint. The two sheet slots (dt1/dt2, bgdaban1Str/bgdaban2Str and their
 * counters) persist across scans, and the static YinorderSorder.Id carries the child-order id from
 * query into every later step.
 */
using CCWin;
using LogisticsSystemBll;
using LogisticsSystemBll.Helper;
using Newtonsoft.Json;
using pub;
using SysWarehouse.Common;
using SysWarehouse.Model;
using static SysWarehouse.Socket.Common.Util;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class BGJOrder : CCSkinMain
    {
        /// <summary>
        /// These settings are read once, when the form object is constructed. Convert.ToInt32 turns
        /// a missing RoleId key into 0, but a non-numeric value throws FormatException during
        /// construction, before the form can show.
        /// </summary>
        string UserId = ConfigurationManager.AppSettings["UserId"];
        string ThirdPlatformId = ConfigurationManager.AppSettings["ThirdPlatformId"];
        int RoleId = Convert.ToInt32(ConfigurationManager.AppSettings["RoleId"]);
        public readonly string UserName = ConfigurationManager.AppSettings["UserName"] == null ? "" : ConfigurationManager.AppSettings["UserName"];

        /// <summary>
        /// Replaced with a new instance on each GetOrderInfo pass that gets past the 30-day check.
        /// Sheet lookups set DaBanNo on it, and the full field set is filled just before
        /// SaveOrderAndPrint. It stays null until the first such pass.
        /// </summary>
        private sLogisticsOrder orderBean = null; // 需保存的实体

        /// <summary>
        /// Fallback platform id. orderBean.ThirdPlatformId uses it when the order's shopId is 0 or
        /// null.
        /// </summary>
        int ThirdPlatformID = 0;
        /// <summary>
        /// Passed unchanged to the sAddOrder dialog when an existing order is handed off.
        /// </summary>
        string ThirdPlatformName = "";
        string SupplierId = "";
        /// <summary>
        /// query first sets this to the order number parsed from the scan. GetOrderInfo then
        /// overwrites it with the order's CytMallId. Every big-sheet BLL call below (getbanflag,
        /// Savedabaninfo, getordermsg, ExistsBySql) keys on it.
        /// </summary>
        string BeanOrderNo = "";

        //两个大版列表的数据、大版号
        DataTable dt1 = null;
        /// <summary>
        /// Second sheet slot. It stays null until a second, different sheet number arrives while
        /// slot 1 is occupied.
        /// </summary>
        DataTable dt2 = null;
        /// <summary>
        /// Sheet number currently held by each slot. Every lookup compares its banno against these
        /// to decide which slot gets the rows. IsNullOrWhiteSpace guards the comparison, so an
        /// empty slot never matches.
        /// </summary>
        string bgdaban1Str = "";
        string bgdaban2Str = "";
        /// <summary>
        /// Raised by one each time a lookup lands in the matching slot, and both are raised when a
        /// third sheet appears. Some lookup branches reset both to 0 before searching, and others
        /// leave them running.
        /// </summary>
        int IsOkByClosing1 = 0;
        int IsOkByClosing2 = 0;

        //实例化钩子并注册事件
        ScanerHook listener = new ScanerHook();
        // 实例化订单BLL
        LogisticsOrderBll orderBll = new LogisticsOrderBll();

        //实例化线程锁
        private Object l_o = new Object();

        /// <summary>
        /// The scanner handler is attached only here, once per form instance. The hook itself is
        /// started in Load and stopped in FormClosed, so events arrive only while the form is open.
        /// </summary>
        public BGJOrder()
        {
            InitializeComponent();
            listener.ScanerEvent += scanerEvent;
        }

        private void BGJOrder_Load(object sender, EventArgs e)
        {
            // The hook starts before focus is given to the order box, so the first scan already
            // has a text box to land in.
            listener.Start();
            this.txt_selectValue.Focus();
            //文本框失去焦点后重新获得焦点，扫码内容始终进入文本框
            this.txt_selectValue.LostFocus += (obj, ex) => {
                this.txt_selectValue.Focus();
            };
        }

        /// <summary>
        /// Stopping the hook here keeps it from firing scanerEvent after the form is gone.
        /// </summary>
        private void BGJOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            //窗体关闭，停掉钩子服务
            listener.Stop();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitCtrl()
        {
            // Every early exit in query and GetOrderInfo ends here, so the box is cleared and
            // refocused before the next scan. Select runs before Focus so the caret is placed in
            // the box.
            txt_selectValue.Select();
            txt_selectValue.Text = "";
            txt_selectValue.Focus();
        }

        //查询订单
        private void query()
        {
            // Whitespace-only input counts as empty: the user is prompted, the message is
            // prepended to the log box so the newest entry sits on top, and nothing is looked up.
            if (string.IsNullOrEmpty(txt_selectValue.Text.Trim()))
            {
                MessageBox.Show("请输入订单号！");
                msgtxtb.Text = DateTime.Now + "请输入订单号！\r\n" + msgtxtb.Text;
                InitCtrl();
                return;
            }
            string tempOrderNo = txt_selectValue.Text.Trim();
            // Reset before parsing so a child id from the previous scan cannot carry into this
            // one. Only the "-" form below sets it again.
            YinorderSorder.Id = 0;
            // A "#" scan keeps only the part before the first "#" and then before the first "-".
            // For example, "A100-7#2" becomes "A100", and the child id stays 0.
            if (tempOrderNo.Contains("#")) //子单入仓
            {
                tempOrderNo = tempOrderNo.Split('#')[0].Split('-')[0];
            }
            else if (tempOrderNo.Contains("-"))
            {
                // A "-" scan without "#" is "order-child". For example, "A100-45" gives order
                // "A100" and child id 45. Only the second segment is read. A non-numeric or empty
                // child part, as in "A100-" or "A100-x", makes long.Parse throw, and query has no
                // catch around it.
                string[] strs = tempOrderNo.Split('-');
                YinorderSorder.Id = long.Parse(strs[1]);
                tempOrderNo = strs[0];
            }
            // Logs the raw scanned text, not the parsed number, so the child suffix stays visible
            // in the log.
            msgtxtb.Text = DateTime.Now + "开始查询，订单号：" + txt_selectValue.Text.Trim() + "\r\n" + msgtxtb.Text;

            // Param is cleared first so keys from an earlier lookup cannot leak into this request.
            // Type is always sent as 0.
            Param.Clear();
            Param.put("orderNO", tempOrderNo);
            Param.put("roleId", RoleId);
            Param.put("Type", 0);
            Map map = Order.GetOrderByThirdPlatfrom(Param);//查找订单信息
            // A reply without a "data" key counts as failure. Its errMsg is both logged and shown,
            // and BeanOrderNo keeps its previous value.
            if (!map.containKey("data"))
            {
                msgtxtb.Text = DateTime.Now + "没有查到订单信息，错误信息：" + map.get("errMsg") + "\r\n" + msgtxtb.Text;
                MessageBox.Show(map.get("errMsg"));
                InitCtrl();
                return;
            }
            // BeanOrderNo is only updated after a successful lookup. GetOrderInfo receives the raw
            // JSON string and deserialises it itself.
            BeanOrderNo = tempOrderNo;
            msgtxtb.Text = DateTime.Now + "查询完成!\r\n" + msgtxtb.Text;
            GetOrderInfo(map.get("data"));
        }

        /// <summary>
        /// Takes the order JSON and walks it through gates in a fixed order: employee card, input,
        /// age, product and rotary checks on the child id, CanStored, and order id. It then
        /// reconciles post-press records, checks the sheet stage, and finally either hands off to
        /// sAddOrder or builds orderBean and saves. Each rejection shows a message and calls
        /// InitCtrl before returning. Exceptions from any step land in the outer catch, and
        /// database writes already made are not undone there.
        /// </summary>
        private void GetOrderInfo(string data)
        {
            // ShuakaUser is shared employee-card state. Without a swiped card, MyName is empty and
            // nothing is written, because every later record uses MyName as the operator.
            if (string.IsNullOrEmpty(ShuakaUser.MyName))
            {
                MessageBox.Show("请打员工卡后入仓！");
                InitCtrl();
                return;
            }
            // The text box is checked again even though query already did, so GetOrderInfo also
            // refuses to run when called with the box emptied.
            if (string.IsNullOrEmpty(txt_selectValue.Text.Trim()))
            {
                MessageBox.Show("请输入订单号！");
                InitCtrl();
                return;
            }
            // The default status is YiDaYin. Only the YiDaYinLuYou role switches to YiQianShou.
            // The chosen value is passed to sAddOrder and stored in orderBean.Status.
            int status = Convert.ToInt32(LogisticsStatus.YiDaYin);
            if (RoleId == Convert.ToInt32(RoleInfo.YiDaYinLuYou))
            {
                status = Convert.ToInt32(LogisticsStatus.YiQianShou);
            }
            try
            {
                // A JSON payload that does not fit sMainData throws here and is reported by the
                // outer catch.
                sMainData sData = JsonConvert.DeserializeObject<sMainData>(data);
                // flag stays 1 unless one of the auto-complete branches below sets it to 2. It is
                // finally passed to SaveOrderAndPrint or to the addition printers.
                int flag = 1;//0：自然入仓 1：大版入仓(hjg) 2：大版入仓(已完成所有工序不贴标)
                // The cut-off is now minus 30 days to the tick. An order started 31 days ago is
                // refused, and one started 29 days ago passes.
                DateTime comparedt = System.DateTime.Now.AddDays(-30);
                if (sData.StartDate < comparedt)
                {
                    MessageBox.Show("订单时间超过30天，不可查询入仓！");
                    InitCtrl();
                    return;
                }
                // A fresh bean per pass, so fields from an earlier order never carry over into
                // this save.
                orderBean = new sLogisticsOrder();
                BeanOrderNo = sData.CytMallId;
                // For the listed sticker and watermark product titles, a scanned child id is
                // dropped, and the whole order is processed as one.
                if ((sData.QitemTitle.Contains("新数码不干胶") || sData.QitemTitle.Contains("平张不干胶") || sData.QitemTitle.Contains("精品不干胶") || sData.QitemTitle.Contains("定制水标")) && YinorderSorder.Id != 0)
                {
                    YinorderSorder.Id = 0;
                }
                // Any yinorder row for this CytMallId with a rotary imposition type also drops the
                // child id. count(1) always returns one row, so QueryFirstValue never yields null
                // here.
                string rotarySql = "select count(1) from yinorder where isnull(pinbantype,'')='轮转机拼版' and  cytmallid=@cytmallid";
                int rotaryCount = Convert.ToInt32(QueryFirstValue(rotarySql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@cytmallid", BeanOrderNo) }));
                if (rotaryCount > 0)
                {
                    YinorderSorder.Id = 0;
                }

                // CanStored comes from the order service. A false value means the order has not
                // reached this step, and nothing is logged or written.
                if (!sData.CanStored)
                {
                    MessageBox.Show("订单未到此工序，无法入仓！");
                    msgtxtb.Text = System.DateTime.Now + "订单未到此工序，无法入仓！" + "\r\n" + msgtxtb.Text;
                    msgtxtb.ScrollToCaret();
                    InitCtrl();
                    return;
                }
                // BeanOrderNo was just copied from CytMallId, so both halves test the same
                // value. An empty, null or "0" id is rejected.
                if ((string.IsNullOrEmpty(BeanOrderNo) || BeanOrderNo.Equals("0")) && (sData.CytMallId == null || sData.CytMallId.Equals("0")))
                {
                    msgtxtb.Text = System.DateTime.Now + "订单信息有误!" + "\r\n" + msgtxtb.Text;
                    msgtxtb.ScrollToCaret();
                    MessageBox.Show("订单信息有误");
                    InitCtrl();
                    return;
                }

                // The operation log is written before any process checks. The child id is appended
                // only when it is non-zero, and the production order number is appended as well.
                orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-查询订单-不干胶大版操作，订单号：" + sData.CytMallId + (YinorderSorder.Id==0? "" : "，子订单："+ YinorderSorder.Id)+",生产订单号：" + sData.ThirdPlatformOrderNo);

                #region
                // printcount holds the printcount of the row being examined, not a boolean.
                int printcount = 0;
                //判断后工序是否做完
                string selectprocesssql = @"select af.orderid,af.processlist,af.allprocessflag,af.id,isnull(af.printcount,0) printcount,af.Qitems
                 from [Lanrarel_System].[dbo].[Afterprocess] af 
                inner join yinorder yo on af.orderid=yo.id
                left join receive_haogong hg on hg.AfterprocessId=af.id
                where isrequire=1 and hg.id is null and allprocessflag is not null and allprocessflag>0 and (af.processlist like '%粘盒%' or af.processlist like '%粘牙签%'
                or af.processlist like '%对裱%' or af.processlist like '%贴刮刮膜%' or af.processlist like '%插牙签%' or  af.processlist like '%打孔%' or af.processlist like '%切圆角%'
                or af.processlist like '%压痕%' or af.processlist like '%贴PVC%'or af.processlist like '%打码%' or af.processlist LIKE '%穿绳%' or af.processlist LIKE '%贴双面胶%' 
                 or af.processlist LIKE '%压点线%' or af.processlist LIKE '%压针孔线%' or (af.processlist LIKE '%排废%' and (af.Qitems = '彩色拼版不干胶' or af.Qitems = '彩色专版不干胶'))) 
                and  (hg.isallok=0 or  hg.isallok is null)  and yo.flag!=26 and yo.CreateDate>'2025-05-01 00:00:00'
                and (yo.payquestion not like '%售后%' or yo.payquestion is null) and yo.qid not in (70,71,72,185,200,201)  and yo.id=@orderid";

                // Reused below for the different process-record inserts. It has no meaning outside
                // the statement that sets it.
                string processsql2 = "";
                // The query returns Afterprocess rows for this order that still require work, have
                // a positive step count and contain one of the listed special processes. It keeps
                // only rows with no receive_haogong row at all: a null hg.id also makes hg.isallok
                // null. Orders with the excluded flag, after-sales remarks or excluded qid values
                // return nothing.
                System.Data.DataTable dt = DBHelper.GetDataTable(selectprocesssql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderid", sData.ThirdPlatformOrderNo) });
                // Becomes true whenever this pass writes a "贴特殊后工标签" record. It stops the later
                // unfinished-process loop from writing a second one.
                bool hasBaomafile = false;
                // With no matching rows, control goes to the else branch, which completes existing
                // unfinished receive_haogong records instead.
                if (dt.Rows.Count > 0) { 
                    foreach (DataRow dr in dt.Rows)
                    {
                        string processlist = dr["processlist"].ToString();
                        string Qitems = dr["Qitems"].ToString();
                        // A waste-stripping row on an imposed or dedicated sheet only gets the
                        // special-label record. The break then skips every remaining row of this
                        // order.
                        if (processlist.Contains("排废") && (Qitems.Contains("拼版") || Qitems.Contains("专版")))
                        {
                            processsql2 = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@id,@cardid,@username,getdate(),'贴特殊后工标签')";
                            DBHelper.ExcuteNonQuery(processsql2, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@id", dr["id"].ToString()), new SqlParameter("@cardid", ShuakaUser.IDNo ?? ""), new SqlParameter("@username", ShuakaUser.MyName) });
                            hasBaomafile=true;
                            break;
                        }
                        // printcount is ISNULL-ed in the SQL, so int.Parse sees a number. A
                        // positive value means a label was already printed, and the row then goes
                        // through the timing check below.
                        printcount = int.Parse(dr["printcount"].ToString());
                        // The card number compared here skips the timing check. Rows scanned with
                        // that card always take the else branch and only get a label record.
                        if (printcount > 0 && ShuakaUser.IDNo != "7157625")
                        {
                            bool isOverTime=false;
                            string sql = @"SELECT top 1 isnull([Date],'') dt  FROM [NORVIVIA_YJ].[dbo].[LogInfo] where    description like '%' + @orderno + '%'
                            and description like '%总工序%'  and Date>getdate()-60  order by id desc";
                            // Looks in the other database's LogInfo for the newest entry from the
                            // last 60 days whose description mentions this production order and
                            // "总工序". No row, or an empty date, leaves isOverTime false.
                            object datedt = QueryFirstValue(sql, DBHelper.yjconnstr, new SqlParameter[] { new SqlParameter("@orderno", Convert.ToString(sData.ThirdPlatformOrderNo)) }); 
                            if (datedt != null && datedt.ToString() != "")
                            {
                                DateTime dt_1, datetime = System.DateTime.Now;
                                dt_1 = DateTime.Parse(datedt.ToString()); 
                                TimeSpan ts = datetime - dt_1; //两时间差 
                                // More than 60 minutes since that entry triggers the offer. For
                                // example, an entry at 10:00 scanned at 11:05 gives 65 minutes, so
                                // isOverTime is true. At 10:50 it would not be.
                                if (ts.TotalMinutes > 60)
                                {
                                    isOverTime = true;
                                }
                            }

                            if (isOverTime)
                            {
                                // Only an OK answer runs the automatic completion. Any other
                                // result writes nothing for this row and leaves hasBaomafile
                                // unchanged.
                                DialogResult dialogResult =  CustomMessageBox.Show("订单【"+ sData.ThirdPlatformOrderNo + "】已打过特殊后工标签了，但未打领取货物卡，是否一步完成自动领取、自动完成所有工序？",  "确认是否一键领取及完成所有工序提示",30);
                                if (dialogResult == DialogResult.OK)
                                {
                                    orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-选择是一步领取完成所有工序-不干胶窗口操作，订单号：" + sData.CytMallId  + ",生产订单号：" + sData.ThirdPlatformOrderNo);

                                    processsql2 = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@id,@cardid,@username,getdate(),'入仓自动领取货件')";
                                    // The "入仓自动领取货件" record is written before the per-step
                                    // records, so the time log shows the pickup first.
                                    DBHelper.ExcuteNonQuery(processsql2, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@id", dr["id"]), new SqlParameter("@cardid", ShuakaUser.IDNo ?? ""), new SqlParameter("@username", ShuakaUser.MyName) });
                                    string strDate = "";
                                    // allprocessflag is the number of steps. For 3, the loop
                                    // writes three AfterprocessTime records, one per step, and
                                    // builds strDate as "1,2,3,". That string is stored as
                                    // okprocessflag.
                                    int allprocessflagint = int.Parse(dr["allprocessflag"].ToString());
                                    for (int i = 1; i <= allprocessflagint; i++)
                                    {
                                        strDate = strDate + i.ToString() + ",";

                                        sql = @"select processname from AfterprocessSeq where OrderId=@orderid and createdate>'2025-02-01' 
                                            and processflag=@processflag";
                                        object processdt = QueryFirstValue(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderid", sData.ThirdPlatformOrderNo), new SqlParameter("@processflag", i) });
                                        // processdt is null when AfterprocessSeq has no row for
                                        // this step; the step is then written with an empty name,
                                        // so the record is still completed.
                                        string processstr = Convert.ToString(processdt);
                                        sql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@id,@cardid,@username,getdate(),@processname)";
                                        DBHelper.ExcuteNonQuery(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@id", dr["id"]), new SqlParameter("@cardid", ShuakaUser.IDNo ?? ""), new SqlParameter("@username", ShuakaUser.MyName), new SqlParameter("@processname", processstr) });
                                    }

                                    // Marks the end of the automatic run, after all step records.
                                    string processsql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@id,@cardid,@username,getdate(),'入仓自动完成所有工序')";
                                    DBHelper.ExcuteNonQuery(processsql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@id", dr["id"]), new SqlParameter("@cardid", ShuakaUser.IDNo ?? ""), new SqlParameter("@username", ShuakaUser.MyName) });

                                    // Inserting a receive_haogong row with isallok = 1 means the
                                    // opening query, which needs a null hg.id, no longer returns
                                    // this Afterprocess row on the next scan.
                                    processsql = @"INSERT INTO[dbo].[receive_haogong]([OrderId],[CreateDate],[ManagerId],[ManagerName], AfterprocessId, UserCardID,memo,OkHaoGong,OkDate,isallok,okprocessflag) 
                                                    Values(@orderid, getdate(),@managerid,@managername,@id, @cardid,'入仓自动完成所有工序',@okhaogong,getdate(),1,@okprocessflag)";
                                    DBHelper.ExcuteNonQuery(processsql, DBHelper.cytconnstr, new SqlParameter[] {
                                        new SqlParameter("@orderid", sData.ThirdPlatformOrderNo), new SqlParameter("@managerid", ShuakaUser.Id),
                                        new SqlParameter("@managername", ShuakaUser.MyName), new SqlParameter("@id", dr["id"].ToString()),
                                        new SqlParameter("@cardid", ShuakaUser.IDNo ?? ""), new SqlParameter("@okhaogong", processlist),
                                        new SqlParameter("@okprocessflag", strDate) });
                                    // nowprocess becomes the text after the last "." in
                                    // processlist. For example, "1.A,2.B" splits into "1", "A,2",
                                    // "B", so nowprocess is "B".
                                    string[] processarry = processlist.Split('.');
                                    processsql = @"update Afterprocess set processflag=@processflag,nowprocess=@nowprocess,updatedate=getdate(),isrequire=1 where id=@id";
                                    // processflag is set equal to allprocessflag, so the
                                    // unfinished-process query further down (allprocessflag !=
                                    // processflag) excludes this row.
                                    DBHelper.ExcuteNonQuery(processsql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@processflag", allprocessflagint), new SqlParameter("@nowprocess", processarry[processarry.Length - 1]), new SqlParameter("@id", dr["id"]) });
                                    // 2 tells the printing calls that all steps were completed on
                                    // the spot.
                                    flag = 2;
                                }
                            }
                            else
                            {
                                // Reached when the last "总工序" entry is under an hour old or
                                // missing. Only the special-label record is written.
                                string processsql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@id,@cardid,@username,getdate(),'贴特殊后工标签')";
                                DBHelper.ExcuteNonQuery(processsql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@id", dr["id"].ToString()), new SqlParameter("@cardid", ShuakaUser.IDNo ?? ""), new SqlParameter("@username", ShuakaUser.MyName) });
                                hasBaomafile = true;
                            }
                        }
                        else
                        {
                            // Reached when printcount is 0 or the exempt card was used. The label
                            // record is written and hasBaomafile is set.
                            string processsql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@id,@cardid,@username,getdate(),'贴特殊后工标签')";
                            DBHelper.ExcuteNonQuery(processsql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@id", dr["id"].ToString()), new SqlParameter("@cardid", ShuakaUser.IDNo ?? ""), new SqlParameter("@username", ShuakaUser.MyName) });
                            hasBaomafile = true;
                        } 
                    }
                }
                else
                {
                    // Runs only when the special-process query returned nothing. It picks up
                    // receive_haogong rows for this order that exist but have no OkHaoGong yet, up
                    // to 1000 of them.
                    string selectprocesssql2 = @"SELECT TOP 1000 rh.[id] ,rh.[OrderId] ,rh.[CreateDate] ,rh.[ManagerId] ,rh.[ManagerName] ,rh.[OkHaoGong]
      ,rh.[OkDate] ,rh.[AfterprocessId]  ,rh.[UserCardID] ,rh.[isallok] ,rh.[okprocessflag]
      ,rh.[hjgcostprice],af.processlist,af.allprocessflag,af.nowprocess,af.processflag
  FROM [Lanrarel_System].[dbo].[receive_haogong] rh inner join [Afterprocess] af on rh.AfterprocessId=af.id where af.orderid=@orderid and rh.[OkHaoGong] is null ";
                    System.Data.DataTable dtReceive = DBHelper.GetDataTable(selectprocesssql2, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderid", sData.ThirdPlatformOrderNo) });
                     
                    // The same exempt card skips this automatic completion entirely.
                    if (dtReceive.Rows.Count > 0 && ShuakaUser.IDNo != "7157625")
                    {
                        foreach (DataRow dr in dtReceive.Rows)
                        {
                            // strDate is rebuilt per row: "1,2," for a two-step row. It is written
                            // to okprocessflag of that row's receive_haogong record.
                            string strDate = "";
                            int allprocessflagint = int.Parse(dr["allprocessflag"].ToString());
                            for (int i = 1; i <= allprocessflagint; i++)
                            {
                                strDate = strDate + i.ToString() + ",";
                                string sql = @"select processname from AfterprocessSeq where OrderId=@orderid and createdate>'2025-02-01'  and processflag=@processflag";
                                object processdt = QueryFirstValue(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderid", sData.ThirdPlatformOrderNo), new SqlParameter("@processflag", i) });
                                string processstr = Convert.ToString(processdt);
                                sql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                    Values(@id,@cardid,@username,getdate(),@processname)";
                                // This branch keys AfterprocessTime on the row's AfterprocessId
                                // column. The first branch used Afterprocess.id, which is the same
                                // link reached from the other table.
                                DBHelper.ExcuteNonQuery(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@id", dr["AfterprocessId"]), new SqlParameter("@cardid", ShuakaUser.IDNo ?? ""), new SqlParameter("@username", ShuakaUser.MyName), new SqlParameter("@processname", processstr) });
                            }
                            processsql2 = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                Values(@id,@cardid,@username,getdate(),'入仓自动完成所有工序')";
                            DBHelper.ExcuteNonQuery(processsql2, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@id", dr["AfterprocessId"]), new SqlParameter("@cardid", ShuakaUser.IDNo ?? ""), new SqlParameter("@username", ShuakaUser.MyName) });

                            string processlist = dr["processlist"].ToString();

                            // The existing receive_haogong row is updated in place, not inserted,
                            // because it was already created. OkHaoGong gets the full process
                            // list, so the row leaves this query's "OkHaoGong is null" filter.
                            string processsql = @"update receive_haogong set memo='入仓自动完成所有工序',[OkHaoGong]=@okhaogong,OkDate=getdate(),[isallok]=1,okprocessflag=@okprocessflag where id=@id";
                            DBHelper.ExcuteNonQuery(processsql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@okhaogong", processlist), new SqlParameter("@okprocessflag", strDate), new SqlParameter("@id", dr["id"]) });
                            string[] processarry = processlist.Split('.'); 
                            processsql = @"update Afterprocess set processflag=@processflag,nowprocess=@nowprocess,updatedate=getdate(),isrequire=1 where id=@id";
                            // As in the first branch, processflag is set equal to allprocessflag
                            // so the row counts as finished for the next query.
                            DBHelper.ExcuteNonQuery(processsql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@processflag", allprocessflagint), new SqlParameter("@nowprocess", processarry[processarry.Length - 1]), new SqlParameter("@id", dr["AfterprocessId"]) });
                            // As above, 2 marks that all steps were completed here.
                            flag = 2;
                        }
                    }
                }
                // Stays true only if the next query returns no rows, or if the print file name
                // exempts the order below.
                bool isokhjg = true;

                string sql1 = @"SELECT  nowprocess,processlist,isnull([allprocessflag],0) allprocessflag,isnull([processflag],0) processflag ,isnull([isrequire],0) isrequire,id 
                            FROM [Lanrarel_System].[dbo].[Afterprocess] where   makedate>'2025-02-01' and isrequire=1 and allprocessflag != processflag and [OrderId] = @orderid";

                // Selects rows still required whose finished-step count trails the total, after
                // any completion done above.
                System.Data.DataTable dtprocess = DBHelper.GetDataTable(sql1, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderid", sData.ThirdPlatformOrderNo) });
                string hjgstr = "";
                foreach(DataRow dr in dtprocess.Rows)
                {
                    string nowprocess = Convert.ToString(dr["nowprocess"]);
                    string processlist = Convert.ToString(dr["processlist"]);
                    int allprocessflag = Convert.ToInt32(dr["allprocessflag"]);
                    int processflag = Convert.ToInt32(dr["processflag"]);
                    int isrequire = Convert.ToInt32(dr["isrequire"]);
                    long id = Convert.ToInt64(dr["id"]);
                    string hjg = "";
                    // Every unfinished row adds its full process list to hjgstr, which becomes the
                    // remark, the print text and the log text.
                    hjgstr += "总工序【" + processlist + "】;";
                    // The process list is split on commas, and each entry is expected to start
                    // with its step number and a dot.
                    string[] hjglist = processlist.Split(',');

                    foreach(string hjg1 in hjglist)
                    {
                        // The next step is processflag + 1. For example, with processflag 1 the
                        // prefix is "2.", so an entry such as "2.粘盒" is reported as the step still
                        // due.
                        string hjg2= Convert.ToString(processflag + 1)+".";
                        if (hjg1.Contains(hjg2))
                        {
                            // An empty Hjg gives a single empty entry. Since every string contains
                            // "", requiremsg then becomes "".
                            string[] requireprocess = String.IsNullOrWhiteSpace(sData.Hjg) ? "".Split(',') : sData.Hjg.Split(',');
                            string requiremsg = "";
                            foreach (string s in requireprocess)
                            {
                                // Removes every character outside the CJK range U+4E00 to U+9FA5.
                                // For example, "2.粘盒" becomes "粘盒". Any Hjg entry containing that
                                // text is kept, and the last match wins.
                                string pattern = "[^\u4e00-\u9fa5]";  // 匹配非中文字符
                                string replacement = "";  // 将非中文字符去除
                                string requireprocesstrim= Regex.Replace(hjg1, pattern, replacement);
                                if (s.Contains(requireprocesstrim))
                                {
                                    requiremsg = s;
                                }
                            }
                            hjg = hjg1;
                            isokhjg = false;
                            // Appends the due step and its matching requirement, so the remark
                            // reads, for example, "…未完成下一步工序【2.粘盒…】暂不能入仓！".
                            hjgstr = hjgstr + "未完成下一步工序【" + hjg + (requiremsg == "" ? "" : requiremsg) + "】暂不能入仓！";
                            break;
                        }
                    }
                    // Any returned row blocks check-in, whether or not an entry matched the
                    // next-step prefix above.
                    isokhjg = false;

                    // Writes the label record for each unfinished row only when no label record
                    // was written earlier in this pass.
                    if (!hasBaomafile)
                    {//领取完成工序成功后，判断下是否有保码文件，没有的话写入保码文件，防止还没打印上一次工序标签成功就开始贴保码了
                        string processsql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@id,@cardid,@username,getdate(),'贴特殊后工标签')";
                        DBHelper.ExcuteNonQuery(processsql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@id", id), new SqlParameter("@cardid", ShuakaUser.IDNo ?? ""), new SqlParameter("@username", ShuakaUser.MyName) });
                    }
                }
                // A print file name containing "不用粘盒" lets the order through even with unfinished
                // rows. Records already written in the loop above remain.
                if (!string.IsNullOrWhiteSpace(sData.PrintFileName) && sData.PrintFileName.IndexOf("不用粘盒") > -1)
                {
                    isokhjg = true;
                }
                // The blocked path marks the whole CytMallId as abnormal with hjgstr as the
                // remark. It sets printcount = 1 on every Afterprocess row of the order, which
                // sends the next scan through the timing check above.
                if (!isokhjg) { 
                    
                    sql1 = @"update yinorder set UnusualStatus='异常备注',UnusualUser=@user,UnusualRemark=@remark where cytmallid=@cytmallid";
                    DBHelper.ExcuteNonQuery(sql1, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@user", UserName ?? ""), new SqlParameter("@remark", "入仓软件自动识别添加:" + hjgstr), new SqlParameter("@cytmallid", sData.CytMallId) }); 
                    sql1 = @"update Afterprocess set updatedate=getdate(),printcount=1 where orderid=@orderid";
                    DBHelper.ExcuteNonQuery(sql1, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderid", sData.ThirdPlatformOrderNo) });
                    // IsNewPrint.IsNewP picks between two print routines given identical
                    // arguments: production number, user, CytMallId, hjgstr, product, file name,
                    // quantity, child id and start time.
                    if (IsNewPrint.IsNewP)
                    {
                        PrintOrder.PrintProNew(Convert.ToString(sData.ThirdPlatformOrderNo), Convert.ToString(sData.UserId),
                            Convert.ToString(sData.CytMallId), hjgstr,
                          sData.QitemTitle, System.Convert.ToString(sData.PrintFileName), Convert.ToString(sData.CountAndItem),
                           YinorderSorder.Id, sData.StartDate.ToString("yyyy-MM-dd HH:mm:ss"));
                        // Hjg entries mentioning toothpicks, rope or the 0.6CM red ribbon are
                        // concatenated with no separator. toyyts is called only when at least one
                        // entry matched.
                        if (!string.IsNullOrWhiteSpace(sData.Hjg))
                        {
                            string hjgss = "";
                            string[] requireprocess = sData.Hjg.Split(',');
                            for (int i = 0; i < requireprocess.Length; i++)
                            {
                                if (requireprocess[i].Contains("牙签") || requireprocess[i].Contains("绳") || requireprocess[i].Contains("0.6CM红色丝带"))
                                {
                                    hjgss += requireprocess[i];
                                }
                            }
                            if (hjgss != "") {
                                toyyts(hjgss);
                            }
                        } 
                    }
                    else
                    {
                        PrintOrder.PrintPro(Convert.ToString(sData.ThirdPlatformOrderNo), Convert.ToString(sData.UserId),
                            Convert.ToString(sData.CytMallId), hjgstr,
                          sData.QitemTitle, System.Convert.ToString(sData.PrintFileName), Convert.ToString(sData.CountAndItem),
                           YinorderSorder.Id, sData.StartDate.ToString("yyyy-MM-dd HH:mm:ss"));

                        if (!string.IsNullOrWhiteSpace(sData.Hjg))
                        {
                            string hjgss = "";
                            string[] requireprocess = sData.Hjg.Split(',');
                            for (int i = 0; i < requireprocess.Length; i++)
                            {
                                if (requireprocess[i].Contains("牙签") || requireprocess[i].Contains("绳") || requireprocess[i].Contains("0.6CM红色丝带"))
                                {
                                    hjgss += requireprocess[i];
                                }
                            }
                            if (hjgss != "")
                            {
                                toyyts(hjgss);
                            }
                        } 
                    }
                    // The abnormal log includes hjgstr. The early return means the sheet checks
                    // and SaveOrderAndPrint never run for a blocked order.
                    orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-异常备注-不干胶大版操作，订单号：" + sData.CytMallId + (YinorderSorder.Id == 0 ? "" : "，子订单：" + YinorderSorder.Id) + ",生产订单号：" + sData.ThirdPlatformOrderNo + "备注："+hjgstr);

                    InitCtrl();

                    return;
                }
                #endregion

                bool isDiaoPaiBan = false;
                // A zero result from getbanflag marks the sheet as rotary-press (isDiaoPaiBan). Its
                // stage is then read from getdiaopaibanflag, and only the three-stage threshold
                // below applies.
                var banflag = orderBll.getbanflag(BeanOrderNo, YinorderSorder.Id);
                if (banflag == 0)
                {
                    isDiaoPaiBan = true;
                    banflag = orderBll.getdiaopaibanflag(BeanOrderNo, YinorderSorder.Id);
                }
                // Non-rotary sheets have two thresholds. When getbanhjg reports 1, stage 13 is
                // required. For example, 12 is refused, 13 saves the sheet info, and 14 continues
                // without saving. Otherwise stage 11 applies in the same way.
                if (!isDiaoPaiBan)//判断是否是轮转机
                {
                    int chengpin = orderBll.getbanhjg(BeanOrderNo, YinorderSorder.Id);//判断本地大版是否有成品
                    if (chengpin == 1)
                    {
                        if (banflag < 13) {
                            MessageBox.Show("当前大版未到【已经切成品】状态，暂时不能打标签！");
                            InitCtrl();
                            return;
                        }
                        if (banflag == 13)
                        {
                            // Savedabaninfo runs only when the stage equals the threshold exactly.
                            // A false result stops the check-in with a contact-admin message.
                            var isok = orderBll.Savedabaninfo(BeanOrderNo, ShuakaUser.Id, ShuakaUser.MyName, YinorderSorder.Id);
                            if (!isok)
                            {
                                MessageBox.Show("订单入仓失败请联系管理员");
                                InitCtrl();
                                return;
                            }
                        }

                    }
                    else
                    {
                        if (banflag < 11)
                        {
                            MessageBox.Show("当前大版未到【已经啤异型】状态，暂时不能打标签！");
                            InitCtrl();
                            return;
                        }
                        if (banflag == 11)
                        {
                            var isok = orderBll.Savedabaninfo(BeanOrderNo, ShuakaUser.Id, ShuakaUser.MyName, YinorderSorder.Id);
                            if (!isok)
                            {
                                MessageBox.Show("订单入仓失败请联系管理员");
                                InitCtrl();
                                return;
                            }
                        }
                    }


                }
                else {
                    //轮转机判断
                    if (banflag < 3)
                    {
                        MessageBox.Show("当前大版未到【已拼大版】状态，暂时不能打标签！");
                        InitCtrl();
                        return;
                    }
                    // Unlike the other path, the rotary path saves through SaveDzdabaninfo
                    // whenever the stage is 3 or higher, not only at equality.
                    var isok = orderBll.SaveDzdabaninfo(BeanOrderNo, ShuakaUser.Id, ShuakaUser.MyName, YinorderSorder.Id);
                    if (!isok)
                    {
                        MessageBox.Show("订单入仓失败请联系管理员");
                        InitCtrl();
                        return;
                    }
                }


                int kuans = 0;
                string memo = "";
                // getordermsg fills the style count and shipping note by reference. The note is
                // shown only when the order has more than one style.
                orderBll.getordermsg(BeanOrderNo, ref kuans, ref memo);
                if (kuans > 1)
                {
                    MessageBox.Show("当前订单  " + kuans + "  款, 发货备注：" + memo);
                } 
                // When Order.ExistsBySql returns true, this branch shows the sheet, handles
                // business-card additions or opens sAddOrder, and always returns.
                // SaveOrderAndPrint is reached only when it returns false.
                if (Order.ExistsBySql(BeanOrderNo))
                {
                    var map = new Map();
                    map.put("LanrarelMallId", BeanOrderNo);
                    map.put("RoleId", RoleId);
                    var slist = Order.GetOrderInfo(map);
                    // Only the first returned order is used. An empty result makes the indexer
                    // throw, and the outer catch reports it.
                    var item = slist[0];


                    // Both counters restart at 0 in this branch before the sheet lookups.
                    IsOkByClosing1 = 0;
                    IsOkByClosing2 = 0;
                    // Sheet tables are tried in the order DzDaBan, DaBan, LunDaBan, mpDaBan, and
                    // the first with rows wins. Sheets with flag 60 and orders with an abnormal
                    // status are left out.
                    sql1 = @"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join DzDaBan db on y.dabanid=db.banid where db.flag!=60 and y.UnusualStatus is null and  banid = (select dabanid from yinorder where cytmallid=@cytmallid) and db.CDate>=y.createdate-1 order by y.flag";
                    // With a child id, the sheet comes from Yinorder_Sorder instead. The id is a
                    // long, so string.Format only inserts digits, and @cytmallid is passed but
                    // unused by this text.
                    if (YinorderSorder.Id != 0)
                    {
                        sql1 = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join DzDaBan db on y.dabanid=db.banid where db.flag!=60  and y.UnusualStatus is null and  db.banid=(select banid from [Yinorder_Sorder] where id={0}) order by y.flag", YinorderSorder.Id);
                    }
                    var listtzorder = DBHelper.GetDataTable(sql1, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@cytmallid", sData.CytMallId) });
                    if (listtzorder != null && listtzorder.Rows != null && listtzorder.Rows.Count > 0)
                    {
                        var banno = listtzorder.Rows[0]["banno"].ToString();
                        // Slot choice: a banno equal to slot 1 refreshes slot 1, and one equal to
                        // slot 2 refreshes slot 2. In this DzDaBan branch any other sheet simply
                        // replaces slot 1, with no third-sheet check.
                        if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                        {
                            IsOkByClosing1 += 1;
                            dt1 = listtzorder;
                            DBOrderList1.DataSource = dt1;
                            bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                            bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                        }
                        else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                        {
                            IsOkByClosing2 += 1;
                            dt2 = listtzorder;
                            DBOrderList2.DataSource = dt2;
                            bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                            bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                        }
                        else
                        {
                            IsOkByClosing1 += 1;
                            dt1 = listtzorder;
                            DBOrderList1.DataSource = dt1;
                            bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                            bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                        }

                        // The sheet number goes onto the bean even though this branch never saves
                        // it.
                        orderBean.DaBanNo = banno;

                    }
                    else
                    {
                        sql1 = @"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join DaBan db on y.dabanid=db.id where (db.flag!=60 ) and y.UnusualStatus is null and db.id = (select dabanid from yinorder where cytmallid=@cytmallid)  and db.mydate>=y.createdate-1 order by y.flag";
                        if (YinorderSorder.Id != 0)
                        {
                            sql1 = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join DaBan db on y.dabanid=db.id where (db.flag!=60 ) and y.UnusualStatus is null and  DabanID=(select banid from [Yinorder_Sorder] where id={0}) order by y.flag", YinorderSorder.Id);
                        }
                        var listtzorder1 = DBHelper.GetDataTable(sql1, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@cytmallid", sData.CytMallId) });
                        if (listtzorder1 != null && listtzorder1.Rows != null && listtzorder1.Rows.Count > 0)
                        {
                            var banno = listtzorder1.Rows[0]["banno"].ToString();

                            if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                            {
                                IsOkByClosing1 += 1;
                                dt1 = listtzorder1;
                                DBOrderList1.DataSource = dt1;
                                bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                            }
                            else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                            {
                                IsOkByClosing2 += 1;
                                dt2 = listtzorder1;
                                DBOrderList2.DataSource = dt2;
                                bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                            }
                            else
                            {
                                // For a new sheet, an empty slot 1 is filled first, then an empty
                                // slot 2. With both taken, only the fixed user id below may
                                // replace slot 1. Anyone else gets the finish-current-sheet
                                // message.
                                if (dt1 == null)
                                {
                                    IsOkByClosing1 += 1;
                                    dt1 = listtzorder1;
                                    DBOrderList1.DataSource = dt1;
                                    bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                    bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                }
                                else if (dt2 == null && dt1 != null)
                                {
                                    IsOkByClosing2 += 1;
                                    dt2 = listtzorder1;
                                    DBOrderList2.DataSource = dt2;
                                    bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                    bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                }
                                else
                                {
                                    IsOkByClosing1 += 1;
                                    IsOkByClosing2 += 1;
                                    // For this user id, both counters are raised and slot 1 is
                                    // overwritten. The bound grid then shows the new sheet.
                                    if (ShuakaUser.Id == 1366)
                                    {
                                        dt1 = listtzorder1;
                                        DBOrderList1.DataSource = dt1;
                                        bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                        bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                    }
                                    else
                                    {
                                        msgtxtb.Text =System.DateTime.Now + "暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！" + "\r\n" + msgtxtb.Text;
                                        MessageBox.Show("暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！");
                                        InitCtrl();
                                        msgtxtb.ScrollToCaret();
                                        return;
                                    }

                                }
                            }

                            orderBean.DaBanNo = banno;

                        }
                        else
                        {
                            sql1 = @"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join LunDaBan db on y.dabanid=db.id where (db.flag!=60 ) and y.UnusualStatus is null and db.id =(select dabanid from yinorder where cytmallid=@cytmallid) and db.mydate>=y.createdate-1 order by y.flag";
                            if (YinorderSorder.Id != 0)
                            {
                                // The child-id variant filters on DabanID from Yinorder_Sorder and
                                // drops the date condition used in the plain query.
                                sql1 = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join LunDaBan db on y.dabanid=db.id where (db.flag!=60 ) and y.UnusualStatus is null and  DabanID=(select banid from [Yinorder_Sorder] where id={0}) order by y.flag", YinorderSorder.Id);
                            }
                            var listtzorder2 = DBHelper.GetDataTable(sql1, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@cytmallid", sData.CytMallId) });
                            if (listtzorder2 != null && listtzorder2.Rows != null && listtzorder2.Rows.Count > 0)
                            {
                                var banno = listtzorder2.Rows[0]["banno"].ToString();

                                if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                                {
                                    IsOkByClosing1 += 1;
                                    dt1 = listtzorder2;
                                    DBOrderList1.DataSource = dt1;
                                    bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                    bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                }
                                else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                                {
                                    IsOkByClosing2 += 1;
                                    dt2 = listtzorder2;
                                    DBOrderList2.DataSource = dt2;
                                    bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                    bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                }
                                else
                                {
                                    if (dt1 == null)
                                    {
                                        IsOkByClosing1 += 1;
                                        dt1 = listtzorder2;
                                        DBOrderList1.DataSource = dt1;
                                        bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                        bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                    }
                                    else if (dt2 == null && dt1 != null)
                                    {
                                        IsOkByClosing2 += 1;
                                        dt2 = listtzorder2;
                                        DBOrderList2.DataSource = dt2;
                                        bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                        bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                    }
                                    else
                                    {
                                        IsOkByClosing1 += 1;
                                        IsOkByClosing2 += 1;
                                        if (ShuakaUser.Id == 1366)
                                        {
                                            dt1 = listtzorder2;
                                            DBOrderList1.DataSource = dt1;
                                            bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                            bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                        }
                                        else
                                        {
                                            msgtxtb.Text =System.DateTime.Now + "暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！" + "\r\n" + msgtxtb.Text;
                                            MessageBox.Show("暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！");
                                            InitCtrl();
                                            msgtxtb.ScrollToCaret();
                                            return;
                                        }

                                    }
                                }

                                orderBean.DaBanNo = banno;

                            }
                            else
                            {
                                sql1 = @"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join mpDaBan db on y.dabanid=db.banid where (db.flag!=60 ) and y.UnusualStatus is null and db.banid=(select dabanid from yinorder where cytmallid=@cytmallid) and db.CDate>=y.createdate-1 order by y.flag";
                                // mpDaBan is the last table tried and has no child-id variant. If
                                // it also returns nothing, DaBanNo stays unset and the grids keep
                                // their previous rows.
                                var listtzorder3 = DBHelper.GetDataTable(sql1, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@cytmallid", sData.CytMallId) });
                                if (listtzorder3 != null && listtzorder3.Rows != null && listtzorder3.Rows.Count > 0)
                                {
                                    var banno = listtzorder3.Rows[0]["banno"].ToString();
                                    if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                                    {
                                        IsOkByClosing1 += 1;
                                        dt1 = listtzorder3;
                                        DBOrderList1.DataSource = dt1;
                                        bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                        bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                    }
                                    else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                                    {
                                        IsOkByClosing2 += 1;
                                        dt2 = listtzorder3;
                                        DBOrderList2.DataSource = dt2;
                                        bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                        bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                    }
                                    else
                                    {
                                        if (dt1 == null)
                                        {
                                            IsOkByClosing1 += 1;
                                            dt1 = listtzorder3;
                                            DBOrderList1.DataSource = dt1;
                                            bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                            bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                        }
                                        else if (dt2 == null && dt1 != null)
                                        {
                                            IsOkByClosing2 += 1;
                                            dt2 = listtzorder3;
                                            DBOrderList2.DataSource = dt2;
                                            bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                            bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                        }
                                        else
                                        {
                                            IsOkByClosing1 += 1;
                                            IsOkByClosing2 += 1;
                                            if (ShuakaUser.Id == 1366)
                                            {
                                                dt1 = listtzorder3;
                                                DBOrderList1.DataSource = dt1;
                                                bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                                bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                            }
                                            else
                                            {
                                                msgtxtb.Text =System.DateTime.Now + "暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！" + "\r\n" + msgtxtb.Text;
                                                MessageBox.Show("暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！");
                                                InitCtrl();
                                                msgtxtb.ScrollToCaret();
                                                return;
                                            }

                                        }
                                    }

                                    orderBean.DaBanNo = banno;

                                }
                            }
                        }

                    }

                    // Only business cards from platform 4 are added as extra quantity. If
                    // AdditionGoodsQtyByYC fails, its message is shown and logged and nothing is
                    // printed.
                    if (item.ThirdPlatformId == 4 && item.Qitems.Contains("名片"))
                    {
                        // The timestamp text, in millisecond format, is passed to
                        // AdditionGoodsQtyByYC as its remark argument.
                        string dates = "手工入仓：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        string errmsg = "";
                        // UserId comes from config, and a missing key becomes 0. The order's Id
                        // and Goods_Qty are converted to int. The call reports failure through
                        // errmsg by reference.
                        if (Order.AdditionGoodsQtyByYC(Convert.ToInt32(UserId), Convert.ToInt32(item.Id),
                            Convert.ToInt32(LogisticsStatus.RuCang), Convert.ToInt32(item.Goods_Qty),
                            dates, ref errmsg))
                        {
                            try
                            {
                                if (IsNewPrint.IsNewP)
                                {
                                    // The addition label is printed for the order id with "-001"
                                    // appended, together with the child id and the flag from the
                                    // process steps.
                                    PrintOrder.Print_AddtionNew(item.Id + "-001",YinorderSorder.Id,flag);
                                    if (!string.IsNullOrWhiteSpace(sData.Hjg))
                                    {
                                        string hjgss = "";
                                        string[] requireprocess = sData.Hjg.Split(',');
                                        for (int i = 0; i < requireprocess.Length; i++)
                                        {
                                            if (requireprocess[i].Contains("牙签") || requireprocess[i].Contains("绳") || requireprocess[i].Contains("0.6CM红色丝带"))
                                            {
                                                hjgss += requireprocess[i];
                                            }
                                        }
                                        if (hjgss != "") toyyts(hjgss);
                                    }
                                }
                                else
                                {
                                    PrintOrder.Print_Addtion(item.Id + "-001", YinorderSorder.Id,flag);

                                    if (!string.IsNullOrWhiteSpace(sData.Hjg))
                                    {
                                        string hjgss = "";
                                        string[] requireprocess = sData.Hjg.Split(',');
                                        for (int i = 0; i < requireprocess.Length; i++)
                                        {
                                            if (requireprocess[i].Contains("牙签") || requireprocess[i].Contains("绳") || requireprocess[i].Contains("0.6CM红色丝带"))
                                            {
                                                hjgss += requireprocess[i];
                                            }
                                        }
                                        if (hjgss != "") toyyts(hjgss);
                                    }
                                }
                                // SoveYdhInfo receives the raw text box contents, including any
                                // "-" or "#" suffix, not the parsed order number.
                                Order.SoveYdhInfo(txt_selectValue.Text.Trim());

                                msgtxtb.Text = System.DateTime.Now + "扫的二维码是是名片自动入仓的订单!\r\n" + msgtxtb.Text;
                                msgtxtb.ScrollToCaret();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message.ToString(), "错误");
                                msgtxtb.Text = System.DateTime.Now + "名片自动入仓出错!报错信息：\r\n" + ex + "\r\n" + msgtxtb.Text;
                                msgtxtb.ScrollToCaret();
                            }
                            orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-追加入仓-不干胶大版操作，订单号：" + sData.CytMallId + (YinorderSorder.Id == 0 ? "" : "，子订单：" + YinorderSorder.Id) + ",生产订单号：" + sData.ThirdPlatformOrderNo);
                            InitCtrl();
                            return;
                        }
                        // On a failed addition, control falls through to re-enabling btn_sove and
                        // returning, so no dialog opens.
                        MessageBox.Show(errmsg, "错误");
                        msgtxtb.Text = System.DateTime.Now + "名片追加入仓失败：" + errmsg + "\r\n" + msgtxtb.Text;
                    }
                    else
                    {
                        // Other orders on an existing record go to the sAddOrder dialog, shown
                        // modally over this form, with the parsed number, role, status and
                        // platform name.
                        sAddOrder formAdd = new sAddOrder(BeanOrderNo, RoleId, status, ThirdPlatformName);
                        formAdd.StartPosition = FormStartPosition.CenterParent;
                        formAdd.ShowDialog();
                    }
                    // Every path through the existing-order branch that reaches here re-enables
                    // the save button before returning.
                    btn_sove.Enabled = true;
                    InitCtrl();
                    return;
                }

                #region
                // Fetched before the role check, so the shipping type is loaded even for orders
                // refused below.
                sData.UserIdAndFahuoType = Order.GetFaHuoType(sData.UserId.ToString());
                // Only RemindType 1 marks the bean as express-single. Other values leave the
                // default.
                if (sData.RemindType != null)
                {
                    if (sData.RemindType == 1)
                    {
                        orderBean.IsExpressSingle = true;
                    }
                }
                // Only the YiDaYIn role requires "不干胶" in the product title. Other roles accept
                // any product here.
                if (RoleId == Convert.ToInt32(RoleInfo.YiDaYIn))
                {
                    if (!sData.QitemTitle.Contains("不干胶"))
                    {
                        MessageBox.Show("此订单不是不干胶,请确认！");
                        msgtxtb.Text = System.DateTime.Now + "此订单不是不干胶,请确认！" + "\r\n" + msgtxtb.Text;
                        msgtxtb.ScrollToCaret();
                        InitCtrl();
                        return;
                    }
                }
                orderBean.UserId = sData.UserId;
                orderBean.CreateId = ShuakaUser.Id;
                orderBean.CreateName = ShuakaUser.MyName;
                orderBean.ContactName = sData.Sender;
                orderBean.ContactAddress = sData.SenderAddress;
                orderBean.ContactTelePhone = sData.SenderTel;
                // The company is appended in brackets, as in "Name(Company)". The one exception is
                // the user id and product title tested here, which keep the bare name.
                orderBean.ReceiveName = sData.ReceName + (sData.UserId == 62483 && sData.QitemTitle == "特种纸名片" ? "" : "(" + sData.Company + ")");
                // RemindType 2 appends the self-pickup tag to the address. The stray second
                // semicolon is an empty statement.
                orderBean.ReceiveAddress = sData.Address + (sData.RemindType == 2 ? "(客户自提)" : ""); ;
                orderBean.ShopId = sData.shopId;
                orderBean.ReceiveTelePhone = sData.UserTel;
                // This value is replaced a few lines below by the shopId null check, which runs
                // later.
                orderBean.ThirdPlatformId = sData.shopId == 0 ? ThirdPlatformID : sData.shopId;
                orderBean.StartDate = sData.StartDate.ToString("yyyy-MM-dd HH:mm:ss.fff");
                orderBean.GradeName = sData.GradeName;
                string reveiveadd = System.Convert.ToString(orderBean.ReceiveAddress);
                SupplierId = "";
                // SupplierId is reset each pass, so an order without HeXuanOid never inherits the
                // previous one.
                if (sData.HeXuanOid.HasValue)
                {
                    SupplierId = sData.HeXuanOid.ToString();
                }
                orderBean.Remind = sData.Remind;
                orderBean.RemindPrice = sData.RemindPrice;
                orderBean.RemindLogId = sData.RemindLogId;
                orderBean.RemindType = sData.RemindType;
                orderBean.UserIdAndFahuotype = sData.UserIdAndFahuoType;
                orderBean.CarrierCompanyId = 0;
                orderBean.IsCollection = Convert.ToBoolean(sData.IsCollect);
                // The total is Newprice when positive, otherwise Price, less the online discount.
                // For example, Newprice 120, Price 100 and discount 5 give 115. With Newprice 0
                // the result is 95.
                orderBean.OrderSumPrice = Convert.ToDecimal(sData.Newprice > 0 ? sData.Newprice : sData.Price) - sData.OnlinePaymentDiscounts;
                decimal CollectionMoney = Convert.ToDecimal(sData.CollectionMoney);
                orderBean.CollectionMoney = CollectionMoney;
                // Collection money counts as paid only when Ispay is set. Otherwise the paid
                // amount is 0 while CollectionMoney keeps the full value.
                if (sData.Ispay) orderBean.PayCollectionMoney = CollectionMoney; else orderBean.PayCollectionMoney = 0;
                orderBean.NeedingAttention = sData.NeedingAttention;
                orderBean.Status = status;
                orderBean.OrderForm = (int)OrderFrom.Platform;
                // This assignment is the one that lasts: a non-null shopId wins, and only a null
                // falls back to ThirdPlatformID.
                if (sData.shopId != null)
                {
                    orderBean.ThirdPlatformId = sData.shopId;
                }
                else
                {
                    orderBean.ThirdPlatformId = ThirdPlatformID;
                }
                orderBean.ThirdPlatformOrderNo = sData.ThirdPlatformOrderNo;
                orderBean.CytMallId = sData.CytMallId;
                orderBean.LocalName = sData.LocalName;
                orderBean.PrintFileName = sData.PrintFileName;
                orderBean.Hjg = sData.Hjg;
                // Overrides the earlier assignment: with a shipping type, the value becomes user
                // id, a space, then the type, as in "100 X". Without one it is empty.
                orderBean.UserIdAndFahuotype = sData.UserIdAndFahuoType == null ? "" : sData.UserId + " " + sData.UserIdAndFahuoType;
                orderBean.Qitems = sData.QitemTitle;
                orderBean.OrderNum = sData.CountAndItem;
                // Each check-in records one parcel.
                orderBean.Goods_Qty = 1;
                orderBean.SupplierId = SupplierId;
                orderBean.MergeOrderIdInfos = sData.MergeOrderIdInfos;
                orderBean.MergeOrderIds = sData.MergeOrderIds;

                // Distributor and warehouse fields are copied only for RemindType 3.
                if (Convert.ToInt32(orderBean.RemindType) == 3)
                {
                    orderBean.DistributorId = sData.SupplierId;
                    orderBean.DistributorName = sData.DeliverName;
                    orderBean.DistributorTelePhone = sData.DeliverPhone;
                    orderBean.WarhoursCode = sData.WareHouseId;
                    orderBean.WareHouseName = sData.WareHouseName;
                }

                // The save path tries DaBan first, then DzDaBan, LunDaBan, mpDaBan. This differs
                // from the existing-order branch, which starts with DzDaBan.
                sql1 = @"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join DaBan db on y.dabanid=db.id where (db.flag!=60 ) and y.UnusualStatus is null and db.id=(select dabanid from yinorder where cytmallid=@cytmallid)  and db.mydate>=y.createdate-1 order by y.flag";
                if (YinorderSorder.Id != 0)
                {
                    sql1 = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join DaBan db on y.dabanid=db.id where (db.flag!=60 ) and y.UnusualStatus is null and  DabanID=(select banid from [Yinorder_Sorder] where id={0}) order by y.flag", YinorderSorder.Id);
                }

                var listdaban = DBHelper.GetDataTable(sql1, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@cytmallid", sData.CytMallId) });
                if (listdaban != null && listdaban.Rows != null && listdaban.Rows.Count > 0)
                {
                    var banno = listdaban.Rows[0]["banno"].ToString();
                    if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                    {
                        IsOkByClosing1 += 1;
                        dt1 = listdaban;
                        DBOrderList1.DataSource = dt1;
                        bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                        bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                    }
                    else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                    {
                        IsOkByClosing2 += 1;
                        dt2 = listdaban;
                        DBOrderList2.DataSource = dt2;
                        bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                        bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                    }
                    else
                    {
                        if (dt1 == null)
                        {
                            IsOkByClosing1 += 1;
                            dt1 = listdaban;
                            DBOrderList1.DataSource = dt1;
                            bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                            bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                        }
                        else if (dt2 == null && dt1 != null)
                        {
                            IsOkByClosing2 += 1;
                            dt2 = listdaban;
                            DBOrderList2.DataSource = dt2;
                            bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                            bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                        }
                        else
                        {
                            IsOkByClosing1 += 1;
                            IsOkByClosing2 += 1;
                            if (ShuakaUser.Id == 1366)
                            {
                                dt1 = listdaban;
                                DBOrderList1.DataSource = dt1;
                                bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                            }
                            else
                            {
                                msgtxtb.Text = System.DateTime.Now  + "暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！" + "\r\n" + msgtxtb.Text;
                                MessageBox.Show("暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！");
                                InitCtrl();
                                msgtxtb.ScrollToCaret();
                                return;
                            }

                        }
                    }

                    orderBean.DaBanNo = banno;

                }
                else
                {
                    // The counters are reset only once DaBan has found nothing, so a DaBan hit
                    // keeps counting from their previous values.
                    IsOkByClosing1 = 0;
                    IsOkByClosing2 = 0;
                    sql1 = @"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join DzDaBan db on y.dabanid=db.banid where (db.flag!=60  ) and y.UnusualStatus is null and db.banid=(select dabanid from yinorder where cytmallid=@cytmallid)  and db.cdate>=y.createdate-1 order by y.flag";
                    if (YinorderSorder.Id != 0)
                    {
                        // As with DaBan, the child-id form reads the sheet from Yinorder_Sorder
                        // and drops the creation-date window.
                        sql1 = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join DzDaBan db on y.dabanid=db.banid where db.flag!=60  and y.UnusualStatus is null and  banid=(select banid from [Yinorder_Sorder] where id={0}) order by y.flag", YinorderSorder.Id);
                    }
                    var listtzorder1 = DBHelper.GetDataTable(sql1, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@cytmallid", sData.CytMallId) });
                    if (listtzorder1 != null && listtzorder1.Rows != null && listtzorder1.Rows.Count > 0)
                    {

                        var banno = listtzorder1.Rows[0]["banno"].ToString();
                        if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                        {
                            IsOkByClosing1 += 1;
                            dt1 = listtzorder1;
                            DBOrderList1.DataSource = dt1;
                            bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                            bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                        }
                        else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                        {
                            IsOkByClosing2 += 1;
                            dt2 = listtzorder1;
                            DBOrderList2.DataSource = dt2;
                            bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                            bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                        }
                        else
                        {
                            if (dt1 == null)
                            {
                                IsOkByClosing1 += 1;
                                dt1 = listtzorder1;
                                DBOrderList1.DataSource = dt1;
                                bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                            }
                            else if (dt2 == null && dt1 != null)
                            {
                                IsOkByClosing2 += 1;
                                dt2 = listtzorder1;
                                DBOrderList2.DataSource = dt2;
                                bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                            }
                            else
                            {
                                IsOkByClosing1 += 1;
                                IsOkByClosing2 += 1;
                                if (ShuakaUser.Id == 1366)
                                {
                                    dt1 = listtzorder1;
                                    DBOrderList1.DataSource = dt1;
                                    bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                    bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                }
                                else
                                {
                                    msgtxtb.Text =System.DateTime.Now + "暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！" + "\r\n" + msgtxtb.Text;
                                    MessageBox.Show("暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！");
                                    InitCtrl();
                                    msgtxtb.ScrollToCaret();
                                    return;
                                }

                            }
                        }

                        orderBean.DaBanNo = banno;

                    }
                    else
                    {
                        IsOkByClosing1 = 0;
                        IsOkByClosing2 = 0;
                        // LunDaBan and mpDaBan have no child-id form here, so a child id only
                        // affects the first two tables on this path.
                        sql1 = @"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join LunDaBan db on y.dabanid=db.id where (db.flag!=60  ) and y.UnusualStatus is null and  db.id=(select dabanid from yinorder where cytmallid=@cytmallid)  and db.mydate>=y.createdate-1 order by y.flag";
                        var listtzorder2 = DBHelper.GetDataTable(sql1, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@cytmallid", sData.CytMallId) });
                        if (listtzorder2 != null && listtzorder2.Rows != null && listtzorder2.Rows.Count > 0)
                        {
                            var banno = listtzorder2.Rows[0]["banno"].ToString();
                            if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                            {
                                IsOkByClosing1 += 1;
                                dt1 = listtzorder2;
                                DBOrderList1.DataSource = dt1;
                                bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                            }
                            else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                            {
                                IsOkByClosing2 += 1;
                                dt2 = listtzorder2;
                                DBOrderList2.DataSource = dt2;
                                bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                            }
                            else
                            {
                                if (dt1 == null)
                                {
                                    IsOkByClosing1 += 1;
                                    dt1 = listtzorder2;
                                    DBOrderList1.DataSource = dt1;
                                    bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                    bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                }
                                else if (dt2 == null && dt1 != null)
                                {
                                    IsOkByClosing2 += 1;
                                    dt2 = listtzorder2;
                                    DBOrderList2.DataSource = dt2;
                                    bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                    bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                }
                                else
                                {
                                    IsOkByClosing1 += 1;
                                    IsOkByClosing2 += 1;
                                    if (ShuakaUser.Id == 1366)
                                    {
                                        dt1 = listtzorder2;
                                        DBOrderList1.DataSource = dt1;
                                        bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                        bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                    }
                                    else
                                    {
                                        msgtxtb.Text =System.DateTime.Now + "暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！" + "\r\n" + msgtxtb.Text;
                                        MessageBox.Show("暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！");
                                        InitCtrl();
                                        msgtxtb.ScrollToCaret();
                                        return;
                                    }

                                }
                            }

                            orderBean.DaBanNo = banno;

                        }
                        else
                        {
                            IsOkByClosing1 = 0;
                            IsOkByClosing2 = 0;
                            sql1 = @"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
            inner join mpDaBan db on y.dabanid=db.banid where (db.flag!=60  ) and y.UnusualStatus is null and  db.banid=(select dabanid from yinorder where cytmallid=@cytmallid)  and db.cdate>=y.createdate-1 order by y.flag";
                            var listtzorder = DBHelper.GetDataTable(sql1, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@cytmallid", sData.CytMallId) });
                            if (listtzorder != null && listtzorder.Rows != null && listtzorder.Rows.Count > 0)
                            {

                                var banno = listtzorder.Rows[0]["banno"].ToString();
                                if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                                {
                                    IsOkByClosing1 += 1;
                                    dt1 = listtzorder;
                                    DBOrderList1.DataSource = dt1;
                                    bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                    bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                }
                                else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                                {
                                    IsOkByClosing2 += 1;
                                    dt2 = listtzorder;
                                    DBOrderList2.DataSource = dt2;
                                    bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                    bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                }
                                else
                                {
                                    if (dt1 == null)
                                    {
                                        IsOkByClosing1 += 1;
                                        dt1 = listtzorder;
                                        DBOrderList1.DataSource = dt1;
                                        bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                        bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                    }
                                    else if (dt2 == null && dt1 != null)
                                    {
                                        IsOkByClosing2 += 1;
                                        dt2 = listtzorder;
                                        DBOrderList2.DataSource = dt2;
                                        bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                        bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                    }
                                    else
                                    {
                                        IsOkByClosing1 += 1;
                                        IsOkByClosing2 += 1;
                                        if (ShuakaUser.Id == 1366)
                                        {
                                            dt1 = listtzorder;
                                            DBOrderList1.DataSource = dt1;
                                            bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                            bgdaban1Str = dt1.Rows[0]["banno"].ToString();
                                        }
                                        else
                                        {
                                            msgtxtb.Text =System.DateTime.Now + "暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！" + "\r\n" + msgtxtb.Text;
                                            MessageBox.Show("暂时不能入其他大版订单，请入完目前大版订单后再入其他大版订单！");
                                            InitCtrl();
                                            msgtxtb.ScrollToCaret();
                                            return;
                                        }

                                    }
                                }

                                orderBean.DaBanNo = banno;
                            }
                        }
                    }

                }

                // Saving runs with flag 1 or 2 after a sheet lookup. A sheet found in none of the
                // four tables does not stop the save. The check-in user update then keys on the
                // saved bean's production order number.
                SaveOrderAndPrint(flag);//写入订单
                if (!string.IsNullOrEmpty(ShuakaUser.MyName))
                    orderBll.UpdateRucangUser(orderBean.ThirdPlatformOrderNo, ShuakaUser.MyName);
                #endregion
            }
            catch (Exception ex)
            {
                // The full exception, with stack, goes to the log box and only the message to the
                // dialog. InitCtrl runs first, so the next scan can start as soon as the dialog
                // closes.
                msgtxtb.Text =System.DateTime.Now + "入仓出错了!报错信息："+ ex +"\r\n" + msgtxtb.Text;
                msgtxtb.ScrollToCaret();
                InitCtrl();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no table or no
        /// rows.
        /// </summary>
        private static object QueryFirstValue(string sql, string connstr, SqlParameter[] parameters)
        {
            System.Data.DataTable table = DBHelper.GetDataTable(sql, connstr, parameters);
            if (table == null || table.Rows.Count == 0)
            {
                return null;
            }
            // A NULL cell comes back as DBNull.Value, not null. Callers turn it into "" with
            // Convert.ToString or ToString, as the date and process-name lookups above do.
            return table.Rows[0][0];
        }
    }
}
