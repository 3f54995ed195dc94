/*
 * Reads a scanned QR code from the text box, either through the keyboard hook in scanerEvent or
 * the hidden 查询 button, and turns it into an order warehousing. query() extracts an order number
 * and looks the order up, and GetOrderInfo deserializes the returned JSON into sMainData.
 * GetOrderInfo then brings the order's after-processing records (Afterprocess, receive_haogong,
 * AfterprocessTime) up to date. If required steps are still open, it marks the order abnormal,
 * prints a slip and stops. Otherwise it either adds to an order already in the warehouse or fills
 * orderBean and hands it to SaveOrderAndPrint and SaveRecord, which save, print and rework
 * merged-order records. State shared between these steps is orderBean, BeanOrderNo and the text in
 * txt_selectValue, and the hook is started on load or restore and stopped on minimize or close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SysWarehouse.Common;
using CCWin;
using pub;
using System.Configuration;
using SysWarehouse.Model;
using SysWarehouse.Socket.Common;
using LogisticsSystemBll.Helper;
using System.Data.SqlClient;
using Newtonsoft.Json;
using LogisticsSystemBll;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class sYdhOrder : CCWin.CCSkinMain
    {
        /// <summary>
        /// Read from app settings when the form is built. SaveRecord and the add-to-existing path
        /// pass it through Convert.ToInt32, so it must hold an integer by the time an order is
        /// saved.
        /// </summary>
        string UserId = System.Configuration.ConfigurationManager.AppSettings["UserId"];
        /// <summary>
        /// Compared with "2" in SaveRecord: that value skips label printing and SoveYdhInfo, and
        /// sets LabelPrinted false on the shipping prompt.
        /// </summary>
        string ThirdPlatformId = System.Configuration.ConfigurationManager.AppSettings["ThirdPlatformId"];
        /// <summary>
        /// Converted while the form is being built, so a non-numeric setting throws in the
        /// constructor; a missing one gives 0. It is compared with RoleInfo values to choose the
        /// default status, the remark text and the city-warehouse check.
        /// </summary>
        int RoleId = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["RoleId"]);
        string SupplierCode = System.Configuration.ConfigurationManager.AppSettings["SupplierCode"];
        /// <summary>
        /// Falls back to "" when the setting is missing, so the user-name checks in SaveRecord and
        /// the log and operator texts never see null.
        /// </summary>
        public readonly string UserName = ConfigurationManager.AppSettings["UserName"] == null ? "" : ConfigurationManager.AppSettings["UserName"];

        /// <summary>
        /// A fresh instance is made on every lookup in GetOrderInfo, before any of the blocking
        /// checks. It is filled only on the new-order path, and SaveRecord refuses to save while it
        /// is null or its CytMallId is null.
        /// </summary>
        private global::SysWarehouse.Model.sLogisticsOrder orderBean = null; // 需保存的实体

        /// <summary>
        /// Used as the ThirdPlatformId fallback when the order's shopId is 0 or null.
        /// </summary>
        int ThirdPlatformID = 0;
        /// <summary>
        /// Passed to sAddOrder and used as the remark text for the sales-manager role.
        /// </summary>
        string ThirdPlatformName = ""; 
        /// <summary>
        /// Cleared for every new order and then set from HeXuanOid when that is present, so no
        /// supplier carries over from the previous scan.
        /// </summary>
        string SupplierId = "";
        /// <summary>
        /// query() sets this to the number taken from the scan, and GetOrderInfo then overwrites it
        /// with the mall id from the lookup. The existence check and sAddOrder use that later
        /// value.
        /// </summary>
        string BeanOrderNo = "";

        //实例化钩子并注册事件
        ScanerHook listener = new ScanerHook();
        // 实例化订单BLL
        LogisticsOrderBll orderBll = new LogisticsOrderBll();

        //实例化线程锁
        private Object l_o = new Object();

        /// <summary>
        /// The hook's event is wired here once, but the hook only starts listening in the Load
        /// handler.
        /// </summary>
        public sYdhOrder()
        {
            InitializeComponent();
            // Each completed scan raises scanerEvent, which runs query() under a lock.
            listener.ScanerEvent += scanerEvent;
        }

        /// <summary>
        /// Starts listening for scanner input and pins keyboard focus to the scan box.
        /// </summary>
        private void sYdhOrder_Load(object sender, EventArgs e)
        {
            // Matched by Stop calls when the form is minimized or closed, and by a restart after
            // every scan.
            listener.Start();
            this.txt_selectValue.Focus();
            // Whenever the scan box loses focus it takes it back, so scanner keystrokes always
            // land in it, even after a dialog closes.
            this.txt_selectValue.LostFocus += (obj, ex) => {
                this.txt_selectValue.Focus();
            };
        }

        // 查询按钮
        private void but_query_Click(object sender, EventArgs e)
        {
            // The designer hides this button, so lookups normally come through scanerEvent rather
            // than a click.
            query();
        }

        /// <summary>
        /// Takes the order number out of the scanned text, asks for the order and passes the
        /// returned data to GetOrderInfo. Each rejection clears the scan box through InitCtrl.
        /// </summary>
        private void query()
        {
            // Disabled for the duration of the lookup. InitCtrl or the success branch turns it
            // back on.
            this.but_query.Enabled = false;

            
            // An empty scan box only shows a prompt. The box is not cleared here, because there is
            // nothing to clear.
            if (string.IsNullOrEmpty(txt_selectValue.Text.Trim()))
            {
                MessageBox.Show("请在文本框内扫描二维码。。。。。。");
                msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + " 请在文本框内扫描二维码。。。。。。!";
                msgtxtb.ScrollToCaret();
                this.but_query.Enabled = true;
            }
            else
            {
                // Sent to the lookup: it stays 0 when the number sat between two "A" marks and
                // becomes 1 when it followed a "YY" or "yy" marker.
                int Type = 0;
                // From here on the trimmed text is parsed. The log line below still prints the raw
                // box content.
                string selectText = txt_selectValue.Text.Trim();
                string selectValue = "" ;

                // Two or more "A" characters mean the number is the text between the first and
                // second "A". For example, "pA123Aq" gives "123" with Type 0.
                if (selectText.Contains("A") )
                {
                    string replace = selectText.Replace("A", "");
                    // Counts the "A" characters from the drop in length when they are removed. For
                    // "pA123Aq", 7 minus 5 gives 2.
                    int result = (selectText.Length - replace.Length) / "A".Length;

                    if (result >= 2)
                    {
                        selectValue = selectText.Split('A')[1];
                    }
                    else
                    {
                        // With exactly one "A", an uppercase "YY" marker is needed. The number is
                        // the text between the first and second "YY". For example, "A1YY456"
                        // becomes "A1?456", so "456" is taken with Type 1.
                        if (selectText.Contains("YY"))
                        {
                            selectText = selectText.Replace("YY", "?");
                            string[] strArr = selectText.Split('?');
                            selectValue = strArr[1];
                            Type = 1;
                        }
                        else
                        {
                            // Neither marker is present, so the scan is rejected and the box is
                            // cleared for the next scan.
                            MessageBox.Show("扫二维码得到的信息不正确，请确认二维码信息中是否有我们订单的文件名信息！");
                            msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + " 扫二维码得到的信息不正确，请确认二维码信息中是否有我们订单的文件名信息！";
                            msgtxtb.ScrollToCaret();
                            InitCtrl();
                            return;
                        }
                    }
                    
                }
                else
                {
                    // Without any "A", only a lowercase "yy" marker is accepted; uppercase "YY"
                    // alone is rejected here. For example, "x yy789" gives "789" with Type 1.
                    if (selectText.Contains("yy"))
                    {
                        selectText = selectText.Replace("yy", "?");
                        string[] strArr = selectText.Split('?');
                        selectValue = strArr[1];
                        Type = 1;
                    }
                    else
                    {
                        MessageBox.Show("扫二维码得到的信息不正确，请确认二维码信息中是否有我们订单的文件名信息！");
                        msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + " 扫二维码得到的信息不正确，请确认二维码信息中是否有我们订单的文件名信息！";
                        msgtxtb.ScrollToCaret();
                        InitCtrl();
                        return;
                    }
                }

                    

                // Logs the whole scanned text, not only the extracted number.
                msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "开始查询，key信息：" + txt_selectValue.Text.Trim();
                msgtxtb.ScrollToCaret();

                // Cleared before filling, so no key from an earlier lookup is sent along with this
                // one.
                Util.Param.Clear();
                Util.Param.put("orderNO", selectValue);
                Util.Param.put("roleId", this.RoleId);
                Util.Param.put("Type", Type);
                Map map = Util.Order.GetOrderByThirdPlatfrom(Util.Param);//查找订单信息
                
                // The lookup reports failure by leaving out the "data" key and filling "errMsg".
                // In that case nothing is stored.
                if (!map.containKey("data"))
                {
                    msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "没有查到订单信息，错误信息：\r\n" + map.get("errMsg");
                    MessageBox.Show(map.get("errMsg"));
                    InitCtrl();
                    msgtxtb.ScrollToCaret();
                }
                else
                {
                    // On success the scan box keeps its text. GetOrderInfo checks that it is not
                    // empty and uses it again for SoveYdhInfo and the prompt dialog.
                    BeanOrderNo = selectValue;
                    msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "查询完成!";
                    this.but_query.Enabled = true;
                    GetOrderInfo(map.get("data"));
                }
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitCtrl()
        {
            // Called after every finished or rejected order so the operator can scan the next code
            // at once.
            this.but_query.Enabled = true;
            txt_selectValue.Select();
            txt_selectValue.Text = "";
            txt_selectValue.Focus();
        }

        /// <summary>
        /// 写入工序记录
        /// </summary>
        private void InsertAfterprocessTime(object afterprocessId, string processName)
        {
            // Writes one row per call. CreateDate comes from the database server's clock, a null
            // id is stored as DBNull, and a missing card number or name is stored as an empty
            // string.
            string sql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                           Values(@AfterprocessId,@UserCardID,@UserName,getdate(),@ProcessName)";
            DBHelper.ExcuteNonQuery(sql, DBHelper.cytconnstr, new SqlParameter[] {
                new SqlParameter("@AfterprocessId", afterprocessId ?? DBNull.Value),
                new SqlParameter("@UserCardID", ShuakaUser.IDNo ?? ""),
                new SqlParameter("@UserName", ShuakaUser.MyName ?? ""),
                new SqlParameter("@ProcessName", processName ?? "") });
        }

        // 根据返回值自动入仓
        private void GetOrderInfo(string data)
        {
            // The scan text is still required here, because it is used later for SoveYdhInfo and
            // the prompt dialog.
            if (string.IsNullOrEmpty(txt_selectValue.Text.Trim()))
            {
                MessageBox.Show("请输入订单号！");
                InitCtrl();
                return;
            }
            // The status is used for new orders and passed to sAddOrder. The sales-manager role
            // gets a different default.
            int status = Convert.ToInt32(LogisticsStatus.IncomingWarehouse);//录入订单默认在途入仓
            if (this.RoleId == Convert.ToInt32(RoleInfo.YinMiSalesManager))
            {
                status = Convert.ToInt32(LogisticsStatus.UnkonwStatus);//印米录单默认待揽件
            }
            
            try
            {
                // Any JSON or database error from here on lands in the catch at the end of this
                // method, which only logs it and shows it.
                sMainData BeanMainData = JsonConvert.DeserializeObject<sMainData>(data);
                
                // Orders that started more than 30 days ago are refused. For example, a StartDate
                // 31 days back fails the check and one 29 days back passes.
                DateTime time = System.DateTime.Now.AddDays(-30);
                if (BeanMainData.StartDate < time)
                {
                    MessageBox.Show("订单时间超过30天，不可查询入仓！");
                    InitCtrl();
                    return;
                }

                // Stays 1 unless a one-step completion ran below, in which case it becomes 2. It
                // reaches the print call in SaveRecord as isshowhjg.
                int flagoff = 1;
                //根据返回的信息实例化一个订订单实体
                orderBean = new sLogisticsOrder();
                // From here BeanOrderNo holds the mall id, and both the existence check and the
                // new-order check use it.
                BeanOrderNo = BeanMainData.CytMallId;
                string logUser = "登录人：" + this.UserName + (string.IsNullOrWhiteSpace(ShuakaUser.MyName) ? "" : "打卡人=" + ShuakaUser.MyName);
                orderBll.SaveLoginfo(logUser, logUser + "-扫码入仓-查询订单-印得好窗口操作，订单号：" + BeanMainData.CytMallId + ",生产订单号：" + BeanMainData.ThirdPlatformOrderNo);

                int printcount = 0;

                //根据获取的商城单号查找到Afterprocess表的对应订单
                string selectprocesssql=@"select af.orderid,af.processlist,af.allprocessflag,af.id,isnull(af.printcount,0) printcount,af.Qitems
                 from [Lanrarel_System].[dbo].[Afterprocess] af 
                inner join yinorder yo on af.orderid=yo.id
                left join receive_haogong hg on hg.AfterprocessId=af.id
                where isrequire=1 and hg.id is null and allprocessflag is not null and allprocessflag>0 and (af.processlist like '%粘盒%' or af.processlist like '%粘牙签%'
                or af.processlist like '%对裱%' or af.processlist like '%贴刮刮膜%' or af.processlist like '%插牙签%' or af.processlist like '%打孔%'or af.processlist like '%切圆角%'
                or af.processlist like '%压痕%' or af.processlist like '%贴PVC%'or af.processlist like '%打码%' or af.processlist LIKE '%穿绳%' or af.processlist LIKE '%贴双面胶%' 
                 or af.processlist LIKE '%压点线%' or af.processlist LIKE '%压针孔线%' or (af.processlist LIKE '%排废%' and (af.Qitems = '彩色拼版不干胶' or af.Qitems = '彩色专版不干胶')))   and  (hg.isallok=0 or  hg.isallok is null)  and yo.flag!=26 and yo.CreateDate>'2025-05-01 00:00:00'
                and (yo.payquestion not like '%售后%' or yo.payquestion is null) and yo.qid not in (70,71,72,185,200,201)   and yo.id=@OrderId";
                // Set once a 贴特殊后工标签 record has been written in this pass, so the check of
                // unfinished steps below doesn't write a second one.
                bool hasFuZhi = false;

                DataTable dtProcess = DBHelper.GetDataTable(selectprocesssql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@OrderId", (object)BeanMainData.ThirdPlatformOrderNo ?? DBNull.Value) });
                // When rows are found, each one either gets a label record or, when its label was
                // printed long enough ago, has all its steps completed in one go.
                if (dtProcess.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtProcess.Rows)
                    {
                        string processlist = dr["processlist"].ToString();
                        string Qitems = dr["Qitems"].ToString();

                        // 排废 rows whose item name contains 拼版 or 专版 only get a label record. The
                        // loop then stops, so later rows are not looked at in this pass.
                        if (processlist.Contains("排废") && (Qitems.Contains("拼版") || Qitems.Contains("专版")))//彩色专版不干胶排废不更新进度
                        {
                            InsertAfterprocessTime(dr["id"], "贴特殊后工标签");

                            hasFuZhi = true;
                            break;
                        }
                        // printcount 0 means no label has been printed yet, so only a label record
                        // is written. A value above 0 leads to the age check of the last 总工序 log
                        // entry.
                        printcount = int.Parse(dr["printcount"].ToString());
                        if (printcount > 0)
                        {
                            bool isOverTime = false;
                            // isOverTime is set only when the newest log entry for this order
                            // mentioning 总工序 is more than 60 minutes old. For example, an entry 61
                            // minutes old qualifies and one 59 minutes old does not. Only entries
                            // from the last 60 days are searched.
                            string lastLogSql = @"SELECT top 1 isnull([Date],'') dt  FROM [NORVIVIA_YJ].[dbo].[LogInfo] where    description like '%' + @OrderNo + '%' and description like '%总工序%'  and Date>getdate()-60  order by id desc";
                            DataTable dtLastLog = DBHelper.GetDataTable(lastLogSql, DBHelper.yjconnstr, new SqlParameter[] { new SqlParameter("@OrderNo", Convert.ToString((object)BeanMainData.ThirdPlatformOrderNo)) });
                            object lastLogDate = (dtLastLog != null && dtLastLog.Rows.Count > 0) ? dtLastLog.Rows[0][0] : null;
                            if (lastLogDate != null && lastLogDate.ToString() != "")
                            {
                                DateTime calendarTime = DateTime.Parse(lastLogDate.ToString());
                                DateTime checkTime = DateTime.Now;
                                TimeSpan timeSpan = checkTime - calendarTime;
                                if (timeSpan.TotalMinutes > 60)
                                {
                                    isOverTime = true;
                                }
                            }
                            // The one-step offer appears only when the last log entry is over 60
                            // minutes old and the card number differs from the listed value.
                            // Otherwise another label record is written.
                            if (isOverTime && ShuakaUser.IDNo != "7157625")
                            {
                                // Anything other than OK leaves the row as it is, without a label
                                // record, and hasFuZhi stays false.
                                DialogResult dialogResult = CustomMessageBox.Show($"订单【{BeanMainData.ThirdPlatformOrderNo}】已打过特殊后工标签了，但未打领取货物卡，是否一步完成自动领取、自动完成所有工序？", "确认是否一键领取及完成所有工序提示",30);
                                if (dialogResult == DialogResult.OK)
                                {
                                    orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-选择是一步领取完成所有工序-印得好窗口操作，订单号：" + BeanMainData.CytMallId + ",生产订单号：" + BeanMainData.ThirdPlatformOrderNo);
                                    InsertAfterprocessTime(dr["id"], "入仓自动领取货件");

                                    string dataIds = "";
                                    int allprocessflag = int.Parse(dr["allprocessflag"].ToString());
                                    // One time log row is written per step, numbered 1 through
                                    // allprocessflag, and dataIds collects them. For example,
                                    // allprocessflag 3 gives "1,2,3,". The step name comes from
                                    // AfterprocessSeq; if no row matches, processdt is null and the step
                                    // is written with an empty name.
                                    for (int i = 1; i <= allprocessflag; i++)
                                    {
                                        dataIds += i.ToString() + ",";
                                        string seqSql = @"select processname from AfterprocessSeq where OrderId=@OrderId and createdate>'2025-02-01'  and processflag=@processflag";
                                        DataTable dtSeq = DBHelper.GetDataTable(seqSql, DBHelper.cytconnstr, new SqlParameter[] {
                                            new SqlParameter("@OrderId", (object)BeanMainData.ThirdPlatformOrderNo ?? DBNull.Value),
                                            new SqlParameter("@processflag", i) });
                                        object processdt = (dtSeq != null && dtSeq.Rows.Count > 0) ? dtSeq.Rows[0][0] : null;
                                        string processname = Convert.ToString(processdt);

                                        InsertAfterprocessTime(dr["id"], processname);
                                    }
                                    // Written after the per-step records, so the log reads pickup,
                                    // each step, then completion.
                                    InsertAfterprocessTime(dr["id"], "入仓自动完成所有工序");

                                    // Creates the pickup record and marks it finished in the same
                                    // insert: isallok is 1, OkHaoGong holds the full process list
                                    // and okprocessflag holds the step numbers collected above.
                                    string updateSql = @"INSERT INTO[dbo].[receive_haogong]([OrderId],[CreateDate],[ManagerId],[ManagerName], AfterprocessId, UserCardID,memo,OkHaoGong,OkDate,isallok,okprocessflag) 
                                                    Values(@OrderId, getdate(),@ManagerId,@ManagerName,@AfterprocessId, @UserCardID,'入仓自动完成所有工序',@OkHaoGong,getdate(),1,@okprocessflag)";
                                    DBHelper.ExcuteNonQuery(updateSql, DBHelper.cytconnstr, new SqlParameter[] {
                                        new SqlParameter("@OrderId", (object)BeanMainData.ThirdPlatformOrderNo ?? DBNull.Value),
                                        new SqlParameter("@ManagerId", ShuakaUser.Id),
                                        new SqlParameter("@ManagerName", ShuakaUser.MyName ?? ""),
                                        new SqlParameter("@AfterprocessId", dr["id"]),
                                        new SqlParameter("@UserCardID", ShuakaUser.IDNo ?? ""),
                                        new SqlParameter("@OkHaoGong", processlist),
                                        new SqlParameter("@okprocessflag", dataIds) });

                                    // nowprocess becomes the last '.'-separated piece of the list.
                                    // For example, "1.粘盒,2.打孔" splits into "1", "粘盒,2", "打孔", so
                                    // "打孔" is stored.
                                    string[] processParts = processlist.Split('.');
                                    updateSql = "update Afterprocess set processflag=@processflag,nowprocess=@nowprocess,updatedate=getdate(),isrequire=1 where id=@id";
                                    // Setting processflag equal to allprocessflag makes the check
                                    // of unfinished steps below treat this row as done.
                                    DBHelper.ExcuteNonQuery(updateSql, DBHelper.cytconnstr, new SqlParameter[] {
                                        new SqlParameter("@processflag", allprocessflag),
                                        new SqlParameter("@nowprocess", processParts[processParts.Length - 1]),
                                        new SqlParameter("@id", dr["id"]) });
                                    // Tells the print in SaveRecord that a one-step completion
                                    // happened for this order.
                                    flagoff = 2;
                                }
                            }
                            else
                            {
                                InsertAfterprocessTime(dr["id"], "贴特殊后工标签");
                                hasFuZhi = true;
                            }
                        }
                        else
                        {
                            InsertAfterprocessTime(dr["id"], "贴特殊后工标签");

                            hasFuZhi = true;


                        }
                    }
                }
                else//如果输入的订单号没有初始化领取的工序，自动初始化领取
                {
                    // When no row matches above, this finds pickup records for the order that
                    // exist but are not yet finished (OkHaoGong is null) and completes each one.
                    // The step is skipped for the listed card number.
                    string strwhere = @"SELECT TOP 1000 rh.[id] ,rh.[OrderId] ,rh.[CreateDate] ,rh.[ManagerId] ,rh.[ManagerName] ,rh.[OkHaoGong]
      ,rh.[OkDate] ,rh.[AfterprocessId]  ,rh.[UserCardID] ,rh.[isallok] ,rh.[okprocessflag]
      ,rh.[hjgcostprice],af.processlist,af.allprocessflag,af.nowprocess,af.processflag
  FROM [Lanrarel_System].[dbo].[receive_haogong] rh inner join [Afterprocess] af on rh.AfterprocessId=af.id where af.orderid=@OrderId and rh.[OkHaoGong] is null ";
                    DataTable dt = DBHelper.GetDataTable(strwhere, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@OrderId", (object)BeanMainData.ThirdPlatformOrderNo ?? DBNull.Value) });
                    if (dt.Rows.Count > 0 && ShuakaUser.IDNo != "7157625")
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            string dataIds = "";
                            int allprocessflag = int.Parse(dr["allprocessflag"].ToString());
                            // Builds the same step records and step list as the one-step path, for
                            // example "1,2,3," for three steps, but uses the record's
                            // AfterprocessId.
                            for (int i = 1; i <= allprocessflag; i++)
                            {
                                dataIds += i.ToString() + ",";
                                string seqSql = @"select processname from AfterprocessSeq where OrderId=@OrderId and createdate>'2025-02-01'  and processflag=@processflag";
                                DataTable dtSeq = DBHelper.GetDataTable(seqSql, DBHelper.cytconnstr, new SqlParameter[] {
                                    new SqlParameter("@OrderId", (object)BeanMainData.ThirdPlatformOrderNo ?? DBNull.Value),
                                    new SqlParameter("@processflag", i) });
                                object processdt = (dtSeq != null && dtSeq.Rows.Count > 0) ? dtSeq.Rows[0][0] : null;
                                string processname = Convert.ToString(processdt);

                                InsertAfterprocessTime(dr["AfterprocessId"], processname);
                            }
                            InsertAfterprocessTime(dr["AfterprocessId"], "入仓自动完成所有工序");

                            string processlist = dr["processlist"].ToString();
                            // Updates the existing pickup record in place instead of inserting a
                            // new one as the path above does.
                            string updateSql = "update receive_haogong set memo='入仓自动完成所有工序',[OkHaoGong]=@OkHaoGong,OkDate=getdate(),[isallok]=1,okprocessflag=@okprocessflag where id=@id";
                            DBHelper.ExcuteNonQuery(updateSql, DBHelper.cytconnstr, new SqlParameter[] {
                                new SqlParameter("@OkHaoGong", processlist),
                                new SqlParameter("@okprocessflag", dataIds),
                                new SqlParameter("@id", dr["id"]) });

                            // Takes the last '.'-separated piece as nowprocess, the same as above.
                            string[] processParts = processlist.Split('.');
                            updateSql = "update Afterprocess set processflag=@processflag,nowprocess=@nowprocess,updatedate=getdate(),isrequire=1 where id=@id";
                            DBHelper.ExcuteNonQuery(updateSql, DBHelper.cytconnstr, new SqlParameter[] {
                                new SqlParameter("@processflag", allprocessflag),
                                new SqlParameter("@nowprocess", processParts[processParts.Length - 1]),
                                new SqlParameter("@id", dr["AfterprocessId"]) });
                            // Also counts as a one-step completion for the print in SaveRecord.
                            flagoff = 2;
                        }
                    }
                }

                // True means the order may go into the warehouse. Any required row with an open
                // step turns it false.
                bool flag = true;
                // Reads the after-processing state again after the updates above, so rows just
                // completed now show processflag equal to allprocessflag and no longer block. Null
                // counts read as 0.
                string sql = "SELECT  nowprocess,processlist,isnull([allprocessflag],0) allprocessflag,isnull([processflag],0) processflag ,\r\nisnull([isrequire],0) isrequire,id FROM [Lanrarel_System].[dbo].[Afterprocess] where  makedate>'2025-02-01' and [OrderId] = @OrderId";
                DataTable dtnew = DBHelper.GetDataTable(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@OrderId", (object)BeanMainData.ThirdPlatformOrderNo ?? DBNull.Value) });
                string msg = "";
                foreach (DataRow dr in dtnew.Rows)
                {
                    string nowprocess = Convert.ToString(dr["nowprocess"]);
                    string processlist = Convert.ToString(dr["processlist"]);
                    int allprocessflag = Convert.ToInt32(dr["allprocessflag"]);
                    int processflag = Convert.ToInt32(dr["processflag"]);
                    int isrequire = Convert.ToInt32(dr["isrequire"]);
                    long id = Convert.ToInt64(dr["id"]);

                    string nextprocess = "";

                    // Only rows marked required can block warehousing.
                    if (isrequire == 1)
                    {
                        // An open step means processflag differs from allprocessflag. For example,
                        // 1 of 3 steps done gives 1 versus 3.
                        if (allprocessflag != processflag)//还有下一步工序就提醒
                        {
                            msg += "总工序【" + processlist + "】;";
                            // Looks for the next step by its number prefix. With processflag 1 and
                            // the list "1.粘盒,2.打孔", it looks for "2." and finds "2.打孔". Split
                            // always returns at least one entry, so every run of this loop leaves
                            // flag false.
                            string[] ss = processlist.Split(',');
                            foreach (string s in ss)
                            {
                                string processflagprocess = (processflag + 1).ToString() + ".";
                                if (s.Contains(processflagprocess))
                                {
                                    // An empty Hjg splits to a single empty entry, which contains
                                    // no step name, so no extra text is added.
                                    string[] hjgtmp = (string.IsNullOrWhiteSpace(BeanMainData.Hjg) ? "" : BeanMainData.Hjg).Split(',');
                                    string hjgtmp2 = "";
                                    foreach (string stmp in hjgtmp)
                                    {
                                        // Strips everything except CJK characters from the step
                                        // entry, so "2.打孔" becomes "打孔". That name is then looked
                                        // for inside each Hjg entry, and the last entry that
                                        // contains it is used.
                                        string patt = @"[^\u4e00-\u9fa5]";
                                        string subhtmpstr = System.Text.RegularExpressions.Regex.Replace(s, patt, "");
                                        if (stmp.Contains(subhtmpstr))
                                        {
                                            hjgtmp2 = stmp;
                                        }
                                    }
                                    nextprocess = s;
                                    flag = false;
                                    // msg collects one 总工序 note and one next-step note per
                                    // blocking row. It goes into the abnormal remark and onto the
                                    // printed slip.
                                    msg += "未完成下一步工序【" + nextprocess + (hjgtmp2 == "" ? "" : hjgtmp2) + "】暂不能入仓！";
                                    break;
                                }
                                else
                                {
                                    flag = false;
                                }
                            }

                            // A required row with open steps gets a label record unless one was
                            // written earlier in this pass.
                            if (!hasFuZhi)
                            {
                                //补充说入仓的时候自动扣除特殊后工日志记录 2023-2-15
                                InsertAfterprocessTime(id, "贴特殊后工标签");
                            }
                        }
                    }
                }
                // A print file name containing 不用粘盒 allows warehousing even with open steps. The
                // label records and msg written above stay in place.
                if (!string.IsNullOrWhiteSpace(BeanMainData.PrintFileName) && BeanMainData.PrintFileName.IndexOf("不用粘盒") > -1)
                {
                    flag = true;
                }
                if (!flag)//判断是否需要自动扣掉领取工序
                {
                    // The blocked path: the mall order is marked abnormal, with msg as the reason
                    // and the login user as the one who flagged it.
                    sql = "update yinorder set UnusualStatus='异常备注',UnusualUser=@UnusualUser,UnusualRemark='入仓软件自动识别添加:' + @UnusualRemark where CytMallId=@CytMallId";
                    DBHelper.ExcuteNonQuery(sql, DBHelper.cytconnstr, new SqlParameter[] {
                        new SqlParameter("@UnusualUser", this.UserName ?? ""),
                        new SqlParameter("@UnusualRemark", msg ?? ""),
                        new SqlParameter("@CytMallId", (object)BeanMainData.CytMallId ?? DBNull.Value) });
                    // Setting printcount to 1 sends the next scan of this order into the branch
                    // that checks the age of the last 总工序 log entry.
                    sql = "update Afterprocess set updatedate=getdate(),printcount=1 where orderid=@OrderId";
                    DBHelper.ExcuteNonQuery(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@OrderId", (object)BeanMainData.ThirdPlatformOrderNo ?? DBNull.Value) });
                    // Prints the blocking slip with the collected msg, using the new or old print
                    // routine.
                    if (global::SysWarehouse.Model.IsNewPrint.IsNewP)
                    {
                        Util.PrintOrder.PrintProNew(Convert.ToString(BeanMainData.ThirdPlatformOrderNo), Convert.ToString(BeanMainData.UserId), Convert.ToString(BeanMainData.CytMallId), msg, BeanMainData.QitemTitle, Convert.ToString(BeanMainData.PrintFileName), Convert.ToString(BeanMainData.CountAndItem), 0L, BeanMainData.StartDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        Util.PrintOrder.PrintPro(Convert.ToString(BeanMainData.ThirdPlatformOrderNo), Convert.ToString(BeanMainData.UserId), Convert.ToString(BeanMainData.CytMallId), msg, BeanMainData.QitemTitle, Convert.ToString(BeanMainData.PrintFileName), Convert.ToString(BeanMainData.CountAndItem), 0L, BeanMainData.StartDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    orderBll.SaveLoginfo(logUser, logUser + "-手工输入入仓-异常备注-印得好窗口操作，订单号：" + BeanMainData.CytMallId + ",生产订单号：" + BeanMainData.ThirdPlatformOrderNo + "备注：" + msg);
                    msgtxtb.ScrollToCaret();
                    InitCtrl();
                    // Returns without saving anything to the warehouse.
                    return;
                }
                //判断订单以前入仓是否存在，如果存在做相应的数据处理和入仓提示信息进行追加操作
                if (Util.Order.ExistsBySql(BeanOrderNo))
                {
                    Map map = new Map();
                    map.put("LanrarelMallId", BeanOrderNo);
                    map.put("RoleId", this.RoleId);
                    // Only the first record returned is used.
                    IList<sLogisticsOrder> ilist = Util.Order.GetOrderInfo(map);
                    sLogisticsOrder beanOr = ilist[0];
                    // Only platform 4 orders whose item name contains 名片 get the automatic extra
                    // quantity.
                    if (beanOr.ThirdPlatformId == 4 && beanOr.Qitems.Contains("名片"))
                    {
                        // Timestamped to the millisecond so that each addition gets its own
                        // remark.
                        string remark = "手工入仓：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");

                        string errmsg = "";

                        // On success errmsg is ignored. On failure the call fills errmsg, which is
                        // shown below.
                        if (Util.Order.AdditionGoodsQtyByYC(Convert.ToInt32(this.UserId), Convert.ToInt32(beanOr.Id), Convert.ToInt32(LogisticsStatus.IncomingWarehouse), Convert.ToInt32(beanOr.Goods_Qty), remark, ref errmsg))
                        {
                            try
                            {
                                orderBll.SaveLoginfo(logUser, logUser + "-手工输入入仓-追加订单-印得好窗口操作，订单号：" + BeanMainData.CytMallId + ",生产订单号：" + BeanMainData.ThirdPlatformOrderNo);

                                // Prints the extra label for this addition, with "-001" appended
                                // to the record id.
                                Util.PrintOrder.Print_Addtion(beanOr.Id + "-001");
                                Util.Order.SoveYdhInfo(this.txt_selectValue.Text.Trim());

                                if (!string.IsNullOrEmpty(ShuakaUser.MyName))
                                {
                                    orderBll.UpdateRucangUser(beanOr.ThirdPlatformOrderNo, ShuakaUser.MyName);
                                }

                                msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "扫的二维码是是名片自动入仓的订单!";
                                msgtxtb.ScrollToCaret();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message.ToString(), "错误");
                                msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "名片自动入仓出错!报错信息：\r\n" + ex.ToString();
                                msgtxtb.ScrollToCaret();
                            }
                            // Reached even when a step in the try failed. The addition itself was
                            // already saved by then.
                            InitCtrl();
                            return;

                        }
                        // The failure path does not call InitCtrl, so the scan text stays in the
                        // box.
                        MessageBox.Show(errmsg, "错误");
                        msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "名片追加入仓失败：" + errmsg;
                    }
                    else
                    {
                        // For any other existing order, the operator finishes the addition in a
                        // modal dialog.
                        sAddOrder frm = new sAddOrder(BeanOrderNo, this.RoleId, status, this.ThirdPlatformName);
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                }
                else  //入仓之前不存在操作，则走正常的订单入仓流程
                {
                    // Fetched before the bean is filled because two fields below read it.
                    BeanMainData.UserIdAndFahuoType = Util.Order.GetFaHuoType(BeanMainData.UserId.ToString());

                    // RemindType 1 marks the order for single-piece express delivery.
                    if (BeanMainData.RemindType != null)
                    {
                        if (BeanMainData.RemindType == 1)
                        {
                            orderBean.IsExpressSingle = true;
                        }
                    }



                    // The city-warehouse role may only store orders whose item title contains 不干胶.
                    if (this.RoleId == Convert.ToInt32(RoleInfo.CityWarehouse))
                    {
                        if (!BeanMainData.QitemTitle.Contains("不干胶"))
                        {
                            MessageBox.Show("此订单不是不干胶,请确认！");
                            msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "此订单不是不干胶,请确认！";
                            msgtxtb.ScrollToCaret();
                            InitCtrl();
                            return;
                        }
                    }

                    // Refused when the lookup reports that the order has not reached this step.
                    if (BeanMainData.CanStored == false)
                    {
                        MessageBox.Show("订单未到此工序，无法入仓！");
                        msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "订单未到此工序，无法入仓！";
                        msgtxtb.ScrollToCaret();
                        InitCtrl();
                        return;
                    }

                    // BeanOrderNo already holds CytMallId at this point, so in effect this rejects
                    // an order whose mall id is missing, empty or "0".
                    if ((String.IsNullOrEmpty(BeanOrderNo) || BeanOrderNo.Equals("0"))
                        && (BeanMainData.CytMallId == null || BeanMainData.CytMallId.Equals("0")))
                    {
                        msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "订单信息有误!";
                        msgtxtb.ScrollToCaret();
                        MessageBox.Show("订单信息有误");
                        InitCtrl();
                        return;
                    }

                    orderBean.UserId = BeanMainData.UserId;
                    orderBean.CreateId = ShuakaUser.Id;
                    orderBean.CreateName = ShuakaUser.MyName;  //操作人名称
                    orderBean.ContactName = BeanMainData.Sender;
                    orderBean.ContactAddress = BeanMainData.SenderAddress;
                    orderBean.ContactTelePhone = BeanMainData.SenderTel;
                    // The company is added in brackets after the receiver name, for example
                    // "X(Y)", except for the one listed user id with item 特种纸名片.
                    orderBean.ReceiveName = BeanMainData.ReceName + ((BeanMainData.UserId == 62483 && BeanMainData.QitemTitle == "特种纸名片") ? ""  : "(" + BeanMainData.Company  + ")"); 
                    // A self-pickup order (RemindType 2) gets the 客户自提 marker appended to its
                    // address.
                    orderBean.ReceiveAddress = BeanMainData.Address + (BeanMainData.RemindType == 2 ? "    (客户自提)" : "");//标记客户自提
                    orderBean.ShopId = BeanMainData.shopId;
                    orderBean.ReceiveTelePhone = BeanMainData.UserTel;
                    // Later replaced by the shopId null check further down, which decides the
                    // stored ThirdPlatformId.
                    orderBean.ThirdPlatformId = BeanMainData.shopId == 0 ? ThirdPlatformID : BeanMainData.shopId;
                    // Stored as text with milliseconds.
                    orderBean.StartDate = BeanMainData.StartDate.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    orderBean.GradeName = BeanMainData.GradeName;

                    SupplierId = "";
                    // The factory-delivery supplier comes from HeXuanOid and stays empty when that
                    // is null.
                    if (BeanMainData.HeXuanOid != null)
                    {
                        SupplierId = BeanMainData.HeXuanOid.ToString();//工厂发货-供应商ID
                    }
                    orderBean.Remind = BeanMainData.Remind;
                    orderBean.RemindPrice = BeanMainData.RemindPrice;
                    orderBean.RemindLogId = BeanMainData.RemindLogId;
                    orderBean.RemindType = BeanMainData.RemindType;
                    orderBean.UserIdAndFahuotype = BeanMainData.UserIdAndFahuoType;
                    orderBean.CarrierCompanyId = 0;//货运公司

                    orderBean.IsCollection = Convert.ToBoolean(BeanMainData.IsCollect);

                    // The new price is used when it is above 0, otherwise the list price, and the
                    // online-payment discount is taken off. For example, Newprice 0, Price 100 and
                    // a discount of 5 give 95.
                    orderBean.OrderSumPrice = Convert.ToDecimal((BeanMainData.Newprice > 0 ? BeanMainData.Newprice : BeanMainData.Price)) - BeanMainData.OnlinePaymentDiscounts;

                    orderBean.CollectionMoney = Convert.ToDecimal(BeanMainData.CollectionMoney);

                    // A prepaid order records its whole collection amount as already paid, and any
                    // other order records 0.
                    if (BeanMainData.Ispay)//是否下单支付
                    {
                        orderBean.PayCollectionMoney = orderBean.CollectionMoney;
                    }
                    else
                    {
                        orderBean.PayCollectionMoney = 0;
                    }

                    orderBean.NeedingAttention = BeanMainData.NeedingAttention;
                    // The status chosen at the top, which depends on the role.
                    orderBean.Status = status;
                    orderBean.OrderForm = (int)OrderFrom.Platform;
                    if (BeanMainData.shopId != null)
                    {
                        orderBean.ThirdPlatformId = BeanMainData.shopId;
                    }
                    else
                    {
                        orderBean.ThirdPlatformId = ThirdPlatformID;
                    }
                    orderBean.ThirdPlatformOrderNo = BeanMainData.ThirdPlatformOrderNo;
                    orderBean.CytMallId = BeanMainData.CytMallId;
                    orderBean.LocalName = BeanMainData.LocalName;
                    orderBean.PrintFileName = BeanMainData.PrintFileName;
                    // Replaces the earlier assignment of this field: empty when no shipping type
                    // was found, otherwise the user id, a space and the type, for example "123 A".
                    orderBean.UserIdAndFahuotype = BeanMainData.UserIdAndFahuoType == null ? "" : BeanMainData.UserId + " " + BeanMainData.UserIdAndFahuoType;
                    orderBean.Qitems = BeanMainData.QitemTitle;
                    orderBean.OrderNum = BeanMainData.CountAndItem;
                    // Counts this as the first warehousing. SaveRecord sets it again before
                    // saving.
                    orderBean.Goods_Qty = 1; //入仓次数
                    orderBean.SupplierId = SupplierId;
                    orderBean.MergeOrderIdInfos = BeanMainData.MergeOrderIdInfos;
                    orderBean.MergeOrderIds = BeanMainData.MergeOrderIds;
                    //工厂发货
                    if (orderBean.RemindType == 3)
                    {
                        orderBean.DistributorId = BeanMainData.SupplierId;
                        orderBean.DistributorName = BeanMainData.DeliverName;
                        orderBean.DistributorTelePhone = BeanMainData.DeliverPhone;
                        orderBean.WarhoursCode = BeanMainData.WareHouseId;
                        orderBean.WareHouseName = BeanMainData.WareHouseName;
                    }

                    // flagoff is passed on to the label print in SaveRecord.
                    SaveOrderAndPrint(flagoff);
                }
            }
            catch (Exception ex)
            {
                // The whole exception, including its stack, goes to the log and only its message
                // to the dialog. The scan box is not cleared on this path.
                msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "入仓出错了!报错信息：" + ex;
                msgtxtb.ScrollToCaret();
                MessageBox.Show(ex.Message);
            }

        }

        // 入仓按钮
        private void btn_sove_Click(object sender, EventArgs e)
        {
            // The designer hides this button. A manual save always passes 1 for the print flag.
            SaveOrderAndPrint(1);
        }

        // 提交入仓按钮按钮
        private void SaveOrderAndPrint(int isshowhjg)
        {
            // The save button is re-enabled whether or not saving failed. After a save InitCtrl
            // clears the scan box for the next order; after a failed one the number stays
            // selected, so 入仓 can retry it and the next scan replaces it.
            this.btn_sove.Enabled = false;
            // Becomes true whenever SaveRecord returns without throwing. SaveRecord's own refusals
            // only show a message and return, so they count as saved and clear the box.
            bool saved = false;

            try
            {
                msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "开始入仓!";
                // The log and the save run one after the other on the UI thread, so the log line
                // appears before any dialogs from the save.
                SaveRecord(isshowhjg);
                saved = true;
            }
            catch (Exception ex)
            {
                msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "开始保存入仓失败，错误信息：" + ex;
                MessageBox.Show(ex.ToString());
            }

            // Logged whether or not the save failed.
            msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "执行完成！\r\n";
            this.btn_sove.Enabled = true;

            

            // After a save the box is cleared. After a failure the number stays selected.
            if (saved) InitCtrl(); else txt_selectValue.SelectAll();
        }
        /// <summary>
        /// 保存入仓记录
        /// </summary>
        public void SaveRecord(int isshowhjg)
        {
            // Nothing is saved until a lookup has produced an order with a mall id.
            if (orderBean == null || orderBean.CytMallId == null)
            {
                MessageBox.Show("请先查询订单信息!");
            }
            else if (string.IsNullOrEmpty(ShuakaUser.MyName) && (UserName == "用户甲" || UserName == "用户乙"
                || UserName == "用户丙" || UserName == "用户丁"|| UserName == "用户戊"))
            {
                MessageBox.Show("请打员工卡后入仓！");
            }
            else
            {
                // Sets the quantity to one warehousing, so a new save never keeps an old count.
                this.orderBean.Goods_Qty = 1; //入仓次数
                // An empty region id is filled from the address: Hong Kong and Macao addresses get
                // their fixed ids, and any other address gets "0".
                if (orderBean.ReceiveRegionId == null || orderBean.ReceiveRegionId == "")
                {
                    if (AddressRegion.IsHongKong(orderBean.ReceiveAddress))
                    {
                        orderBean.ReceiveRegionId = "52994";
                    }
                    else if(AddressRegion.IsMacao(orderBean.ReceiveAddress))
                    {
                        orderBean.ReceiveRegionId = "52995";
                    }
                    else 
                    {
                        orderBean.ReceiveRegionId = "0";
                    }
                }
                string msg = "登录人：" + this.UserName + (string.IsNullOrWhiteSpace(ShuakaUser.MyName) ? "" : "打卡人=" + ShuakaUser.MyName);
                // The default remark describes the warehouse entry, and the sales-manager role
                // gets a remark naming the platform instead.
                string Remarks = "订单入仓:南海总仓(省内预计次日到达,省外预计2~3日到达)" ;
                if (RoleId == Convert.ToInt32(RoleInfo.YinMiSalesManager))
                {
                    Remarks = "订单生成:" + ThirdPlatformName;
                }

                // Filled through ref by SaveOrderBySql. It is used for printing, logging and the
                // shipping prompt.
                int orderid=0;
                // This fetch happens before saving because its first row feeds the shipping
                // prompt.
                IList<sTsHpOrder> list = Util.Order.GetOrderByHP(Convert.ToString(orderBean.CytMallId));

               

                // The staff-card name is stored as the operator, and the same name plus a suffix
                // as the action text.
                bool flag = Util.Order.SaveOrderBySql(orderBean, ref orderid, Convert.ToInt32(UserId), Remarks, ShuakaUser.MyName + "-打卡扫码入仓", ShuakaUser.MyName);
                if (flag)
                {
                    // Failures after a successful save are shown in a dialog and not rethrown, so
                    // SaveOrderAndPrint treats the save as done.
                    try
                    {

                        orderBll.SaveLoginfo(msg, msg + "-扫码入仓-保存入仓-印得好窗口操作，订单号：" + orderBean.CytMallId + ",生产订单号：" + orderBean.ThirdPlatformOrderNo + ",入仓ID：" + orderid);
                      

                        // Platform setting "2" skips both the label print and SoveYdhInfo.
                        if (ThirdPlatformId != "2")
                        {
                            if (global::SysWarehouse.Model.IsNewPrint.IsNewP)//切换静安新老打印 2022-11-18
                            {
                                // isshowhjg carries flagoff from GetOrderInfo, or 1 for a manual
                                // save.
                                Util.PrintOrder.PrintNew(orderid.ToString(), ThirdPlatformId, YinorderSorder.Id,isshowhjg);
                            }
                            else
                            {
                                Util.PrintOrder.Print(orderid.ToString(), ThirdPlatformId, YinorderSorder.Id,isshowhjg);
                            }
                            Util.Order.SoveYdhInfo(this.txt_selectValue.Text.Trim());
                        }

                        // This finds earlier auto-merged logistics orders whose merge list
                        // contains this mall id as one of its comma-separated ids, newest first.
                        string sqlmerge = @"SELECT CytMallId,MergeOrderIds,CreateDate FROM [NORVIVIA_YJ].[dbo].[LogisticsOrder] where MergeOrderIds is not null
                                and MergeOrderIds!='' and ',' + MergeOrderIds + ',' like '%,' + @CytMallId + ',%' and isauto=1 order by CreateDate desc";
                        DataTable dtmerge = DBHelper.GetDataTable(sqlmerge, DBHelper.yjconnstr, new SqlParameter[] { new SqlParameter("@CytMallId", Convert.ToString((object)orderBean.CytMallId)) });
                        // With no earlier merges, the shipping prompt is shown directly in the
                        // branch further down.
                        if (dtmerge != null && dtmerge.Rows != null && dtmerge.Rows.Count > 0)
                        {
                            string MergeOrderIds = "";
                            // Each branch breaks, so only the newest row counts: its merge list is
                            // kept, and isToday tells whether it was created today.
                            bool isToday = true;
                            foreach (DataRow dr in dtmerge.Rows)
                            {
                                string str = Convert.ToDateTime(dr["CreateDate"]).ToShortDateString();
                                if (str == DateTime.Now.ToShortDateString())
                                {
                                    isToday = true;
                                    MergeOrderIds = Convert.ToString(dr["MergeOrderIds"]);
                                    break;
                                }
                                else
                                {
                                    isToday = false;
                                    MergeOrderIds = Convert.ToString(dr["MergeOrderIds"]);
                                    break;
                                }
                            }
                            // Joins every matching mall id. For example, rows for 11 and 12 give
                            // "11,12".
                            string ids = "";
                            foreach (DataRow dr in dtmerge.Rows)
                            {
                                string tmpId = Convert.ToString(dr["CytMallId"]);
                                ids += tmpId + ",";
                            }
                            ids = ids.TrimEnd(',');

                            // Created today: every order in the newest merge list gets that same
                            // list, with one parameter per id. For example, "1,2" gives in
                            // (@mid0,@mid1). No shipping prompt is shown on this path.
                            if (isToday)
                            {
                                //1和2一起，自动把1的MergeOrderIds改为1+2的ids
                                string[] mergeIdArr = MergeOrderIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                List<SqlParameter> mergeParams = new List<SqlParameter>();
                                mergeParams.Add(new SqlParameter("@MergeOrderIds", MergeOrderIds));
                                List<string> inNames = new List<string>();
                                for (int mi = 0; mi < mergeIdArr.Length; mi++)
                                {
                                    string pn = "@mid" + mi.ToString();
                                    inNames.Add(pn);
                                    mergeParams.Add(new SqlParameter(pn, mergeIdArr[mi].Trim()));
                                }
                                string sqlupdate = string.Format("update LogisticsOrder set isauto=1,MergeOrderIds=@MergeOrderIds,MergeOrderIdInfos=@MergeOrderIds where cytmallid in ({0})", string.Join(",", inNames.ToArray()));
                                DBHelper.ExcuteNonQuery(sqlupdate, DBHelper.yjconnstr, mergeParams.ToArray());
                            }
                            else//两单一直发货
                            {
                                // The orders whose merge list equals the newest one get the list
                                // of all earlier merged ids, and the mall orders get a matching
                                // delivery note.
                                string mergeids = ids;
                                string sqlupdate = "update LogisticsOrder set isauto=1,MergeOrderIds=@mergeids,MergeOrderIdInfos=@mergeids where MergeOrderIds=@MergeOrderIds";
                                DBHelper.ExcuteNonQuery(sqlupdate, DBHelper.yjconnstr, new SqlParameter[] {
                                    new SqlParameter("@mergeids", mergeids),
                                    new SqlParameter("@MergeOrderIds", MergeOrderIds) });
                                //添加备注
                                string mergeremarkinfo = "印捷合并订单【" + mergeids + "】一起发货；";
                                //给商城系统保留的合单信息(备注)
                                sqlupdate = "update Himall_orders set  MergeOrderIds=@mergeids,DeliveryMemo=REPLACE(DeliveryMemo,@oldremark,'')+@mergeremarkinfo where MergeOrderIds=@MergeOrderIds";
                                // The old note built from the previous list is removed from the
                                // memo before the new note is appended.
                                DBHelper.ExcuteNonQuery(sqlupdate, DBHelper.kiyconnstr, new SqlParameter[] {
                                    new SqlParameter("@mergeids", mergeids),
                                    new SqlParameter("@oldremark", "印捷合并订单【" + MergeOrderIds + "】一起发货；"),
                                    new SqlParameter("@mergeremarkinfo", mergeremarkinfo),
                                    new SqlParameter("@MergeOrderIds", MergeOrderIds) });
                                //记录商城系统的操作日志
                                foreach (string id in mergeids.Split(','))
                                {
                                    string operator1 = string.IsNullOrWhiteSpace(UserName) ? "印捷入仓" : UserName;
                                    sqlupdate = @"INSERT INTO Himall_OrderOperationLogs ([OrderId] ,[Operator]  ,[OperateDate]  ,[OperateContent]) 
                                            VALUES (@OrderId ,@Operator,getdate(),@OperateContent) ";
                                    DBHelper.ExcuteNonQuery(sqlupdate, DBHelper.kiyconnstr, new SqlParameter[] {
                                        new SqlParameter("@OrderId", id),
                                        new SqlParameter("@Operator", operator1),
                                        new SqlParameter("@OperateContent", mergeremarkinfo) });
                                }


                                //1和2合单，去掉2最早的合单，要把纸盒批量打印出来
                                string[] str1Array = dtmerge.Rows[0]["MergeOrderIds"].ToString().Split(',');
                                foreach (string str in str1Array)
                                {
                                    // The text removed is the note built from the new id list,
                                    // which is the note appended just above.
                                    string mergeremarkinfocancel = "印捷合并订单【" + mergeids + "】一起发货；";
                                    //给商城系统保留的合单信息(备注)
                                    sqlupdate = "update Himall_orders set  MergeOrderIds='',DeliveryMemo=REPLACE(DeliveryMemo,@cancelremark,'') where id=@id";
                                    DBHelper.ExcuteNonQuery(sqlupdate, DBHelper.kiyconnstr, new SqlParameter[] {
                                        new SqlParameter("@cancelremark", mergeremarkinfocancel),
                                        new SqlParameter("@id", str) });
                                    //记录商城系统的操作日志
                                    string operator1 = string.IsNullOrWhiteSpace(UserName) ? "印捷入仓" : UserName;
                                    sqlupdate = @"INSERT INTO Himall_OrderOperationLogs ([OrderId] ,[Operator]  ,[OperateDate]  ,[OperateContent]) 
                                            VALUES (@OrderId ,@Operator,getdate(),'已取消原有合并') ";
                                    DBHelper.ExcuteNonQuery(sqlupdate, DBHelper.kiyconnstr, new SqlParameter[] {
                                        new SqlParameter("@OrderId", str),
                                        new SqlParameter("@Operator", operator1) });
                                }

                                // The shipping prompt needs the order fetched before saving. With
                                // no row it is skipped.
                                if (list == null || list.Count == 0) return;
                                sPromptBox frm = new sPromptBox(list[0].ids, list[0].ShipTo, list[0].CellPhone, list[0].RegionFullName + list[0].Address, orderid.ToString(), ThirdPlatformId, Convert.ToString(orderBean.CytMallId), txt_selectValue.Text.Trim(),UserName);
                                frm.StartPosition = FormStartPosition.CenterParent;
                                // Tells the prompt whether a label was printed above, which
                                // happens for any platform other than "2".
                                frm.LabelPrinted = ThirdPlatformId != "2";
                                frm.ShowDialog();
                            }
                        }
                        else if (list != null && list.Count > 0)
                        {
                            // No earlier merge: the shipping prompt opens at once for the saved
                            // order.
                            sPromptBox frm = new sPromptBox(list[0].ids, list[0].ShipTo, list[0].CellPhone, list[0].RegionFullName + list[0].Address, orderid.ToString(), ThirdPlatformId, Convert.ToString(orderBean.CytMallId), txt_selectValue.Text.Trim(),UserName);
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.LabelPrinted = ThirdPlatformId != "2";
                            frm.ShowDialog();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString(), "印得好提示：提交订单");
                    }
                }
                else
                {
                    // Saving returned false. SaveOrderAndPrint still treats this as done and
                    // clears the box.
                    MessageBox.Show("保存失败");
                }
            }
        }

        //扫码枪的回调
        private void scanerEvent(ScanerHook.ScanerCodes codes)
        {
            // Serializes scans so one query finishes before the next one starts.
            lock (l_o)
            {
                msgtxtb.Text = msgtxtb.Text + "\r\n" + DateTime.Now + "扫描完成！";
                query();
                
                // Restarts the hook after every scan. Start is only called after a successful
                // Stop, Stop is tried up to three times, and a message appears if all three fail.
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

        /// <summary>
        /// Stopping here ends scanner capture once the form is gone.
        /// </summary>
        private void sYdhOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            //窗体关闭，停掉钩子服务
            listener.Stop();
        }

        /// <summary>
        /// Minimizing stops the hook so scans are not handled while the form is hidden. Restoring
        /// or maximizing starts it again and activates the form.
        /// </summary>
        private void sYdhOrder_SizeChanged(object sender, EventArgs e)
        {
            //如果窗体最小化，停掉钩子服务，停止接收终端扫码信息
            if (this.WindowState == FormWindowState.Minimized)
            {
                listener.Stop();
            }
            //如果窗体最小化后恢复正常或最大化，开启钩子，开始接收终端扫码信息
            if (this.WindowState == FormWindowState.Normal || this.WindowState == FormWindowState.Maximized)
            {
                listener.Start();
                // Brings the form to the front so the scan box can take focus again.
                this.Activate();
            }


        }
    }
}
