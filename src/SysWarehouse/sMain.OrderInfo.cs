/*
 * Handles one order that an operator enters or scans for warehouse intake. The order data arrives
 * as JSON and goes through a series of gates: employee card, order number, shop match, supplier
 * flag, stage and order-number checks. It then reconciles the order's post-processing
 * (Afterprocess) records in the database: it writes step, label and completion rows into
 * AfterprocessTime and receive_haogong, and may auto-complete every step. If unfinished steps
 * remain, it marks the order unusual, prints a process slip and stops. Otherwise it either adds
 * quantity to an existing logistics order or fills the shared orderBean, BeanOrderNo and
 * SupplierId fields and the form controls for a new entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CCWin;
using System.Media;
using CCWin.SkinControl;
using SysWarehouse.Common;
using SysWarehouse.Model;
using Newtonsoft.Json;
using LogisticsSystemBll;
using LogisticsSystemBll.Helper;
using pub;
using static SysWarehouse.Socket.Common.Util;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class sMain : CCWin.CCSkinMain
    {
        /// <summary>
        /// data must be the JSON form of sMainData, but the order-number check reads
        /// txt_selectValue, so that text box must also be non-empty. Nothing is returned; each
        /// outcome is a message box, database writes, a print, or values left in orderBean and the
        /// form.
        /// </summary>
        private void GetOrderInfo(string data)
        {
            // The user01 login skips the card check entirely; every other login goes through it.
            if (UserName != "user01")
            {
                // Only the five listed operator names must have a swiped employee card
                // (ShuakaUser.MyName set) before intake. Other logins may continue without a card,
                // and their log lines then carry no card holder.
                if (string.IsNullOrEmpty(ShuakaUser.MyName) && (UserName == "赵一" || UserName == "钱二" || UserName == "孙三" || UserName == "李四" || UserName == "吴五"))
                {
                    MessageBox.Show("请打员工卡后入仓！");
                    txt_selectValue.Focus();
                    return;
                }
            }
            // A blank or whitespace-only entry stops here, before any deserialization or database
            // work.
            if (string.IsNullOrEmpty(this.txt_selectValue.Text.Trim()))
            {
                MessageBox.Show("请输入订单号！");
                this.txt_selectValue.Focus();
                return;
            }
            // status is DaiChuKu by default and DaiShenHe for the CaiGouYuan role. It is passed to
            // sAddOrder for existing orders and stored as orderBean.Status for new ones.
            int status = Convert.ToInt32(LogisticsStatus.DaiChuKu);
            if (RoleId == Convert.ToInt32(RoleInfo.CaiGouYuan))
            {
                status = Convert.ToInt32(LogisticsStatus.DaiShenHe);
            }
            try
            {
                // Malformed JSON throws here and is caught by the outer handler, which shows the
                // exception text and re-enables benSeach_.
                sMainData orderMassage = JsonConvert.DeserializeObject<sMainData>(data);

                // 订单所属店铺与所选店铺不一致时确认
                if (RoleId == Convert.ToInt32(RoleInfo.CaiGouYuan))
                {
                    // Confirmation is asked only when shopId is present and differs from both
                    // ThirdPlatformID and intShop. A null shopId never triggers it.
                    if (orderMassage.shopId != null && orderMassage.shopId != ThirdPlatformID && orderMassage.shopId != intShop)
                    {
                        string selectedShopName = "";
                        string orderShopName = "";
                        Map shopMap = new Map();
                        shopMap.put("RoleId", RoleId);
                        shopMap.put("UserId", UserId);
                        // The same map serves two lookups. With RoleId and UserId it returns the
                        // operator's selected shop; after UserId is removed and Id is added, it
                        // returns the order's own shop.
                        IList<sThirdPlatform> selectedShops = User.GetSupplier(shopMap);
                        shopMap.reMoveKey("UserId");
                        shopMap.put("Id", orderMassage.shopId);
                        IList<sThirdPlatform> orderShops = User.GetSupplier(shopMap);
                        // A name is shown only when a lookup returns exactly one shop; zero or
                        // several matches leave that name blank in the prompt.
                        if (selectedShops.Count == 1)
                        {
                            selectedShopName = selectedShops[0].Name;
                        }
                        if (orderShops.Count == 1)
                        {
                            orderShopName = orderShops[0].Name;
                        }
                        string confirmMsg = string.Format("订单属于\t{0} \n你选择了\t{1} \n是否继续", orderShopName, selectedShopName);
                        label2.Text = "";
                        // Any answer other than Yes abandons the intake with no database writes.
                        if (MessageBox.Show(confirmMsg, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }

                // A fresh orderBean on every call keeps fields from the previous scan out of this
                // one. BeanOrderNo is the order's CytMallId and is later used to find an existing
                // logistics order.
                orderBean = new sLogisticsOrder();
                BeanOrderNo = orderMassage.CytMallId;

                // Stays 1 unless an auto-completion branch below sets it to 2. The value is passed
                // to the addition print for existing orders.
                int iaddround = 1;//更新后工的标志
                // Only the five operator names plus two fixed account names take this shortcut. A
                // flag of 19 from getorderflag sets the supplier flag, plays a sound and returns,
                // so none of the post-processing checks below run for such orders.
                if (UserName == "赵一" || UserName == "钱二" || UserName == "孙三" || UserName == "李四" || UserName == "吴五" || UserName == "数码面单" || UserName == "数码不干胶发货")
                {
                    int resultid = orderBll.getorderflag(orderMassage.ThirdPlatformOrderNo);
                    if (resultid == 19)
                    {
                        orderBll.SetBenchangFlag(orderMassage.ThirdPlatformOrderNo);
                        sSound.PlaySound("sound/bcys.wav");
                        MessageBox.Show("供应商订单入仓成功！");
                        pic.Hide();
                        return;
                    }
                }
                // CanStored comes from the order data itself; when false, the order has not
                // reached this stage and intake stops before anything is logged.
                if (!orderMassage.CanStored)
                {
                    label2.Text = "";
                    MessageBox.Show("订单未到此工序，无法入仓！");
                    pic.Hide();
                    return;
                }
                // Rejects orders whose CytMallId is null or "0", since BeanOrderNo was just taken
                // from it.
                if ((string.IsNullOrEmpty(BeanOrderNo) || BeanOrderNo.Equals("0")) && (orderMassage.CytMallId == null || orderMassage.CytMallId.Equals("0")))
                {
                    MessageBox.Show("订单信息有误");
                    pic.Hide();
                    return;
                }
                // The card holder's name is appended only when one is present. logmsg is reused as
                // the title and prefix of every later log entry in this method.
                string logmsg = "登录人：" + UserName + (string.IsNullOrWhiteSpace(ShuakaUser.MyName) ? "" : "打卡人=" + ShuakaUser.MyName);
                // A YinorderSorder.Id of 0 means no sub-order, so the sub-order part is left out
                // of the log text.
                orderBll.SaveLoginfo(logmsg, logmsg + "-手工输入入仓-查询订单-主窗口操作，订单号：" + orderMassage.CytMallId + (YinorderSorder.Id == 0 ? "" : "，子订单：" + YinorderSorder.Id) + ",生产订单号：" + orderMassage.ThirdPlatformOrderNo);

                // Receives each row's printcount below; a value above 0 means this order has
                // already been through the unfinished-steps path, which sets printcount to 1.
                int currentprocessflag = 0;
                // Selects this order's Afterprocess rows that still need manual post-processing:
                // isrequire is 1, no receive_haogong row exists yet, and allprocessflag is above
                // 0. The process list must name one of the listed manual steps, or waste stripping
                // for the two colour sticker item types. Orders with flag 26, after-sales payment
                // questions, the listed qid values, or a creation date before a fixed cutoff are
                // excluded.
                string sqlprocessmassage = @"select af.orderid,af.processlist,af.allprocessflag,af.id,isnull(af.printcount,0) printcount,af.Qitems
                 from [Lanrarel_System].[dbo].[Afterprocess] af 
                inner join yinorder yo on af.orderid=yo.id
                left join receive_haogong hg on hg.AfterprocessId=af.id
                where isrequire=1 and hg.id is null and allprocessflag is not null and allprocessflag>0 and (af.processlist like '%粘盒%' or af.processlist like '%粘牙签%'
                or af.processlist like '%对裱%' or af.processlist like '%贴刮刮膜%' or af.processlist like '%插牙签%' or af.processlist like '%打孔%'or af.processlist like '%切圆角%'
                or af.processlist like '%压痕%' or af.processlist like '%贴PVC%'or af.processlist like '%打码%' or af.processlist LIKE '%穿绳%' or af.processlist LIKE '%贴双面胶%' 
                 or af.processlist LIKE '%压点线%' or af.processlist LIKE '%压针孔线%' or (af.processlist LIKE '%排废%' and (af.Qitems = '彩色拼版不干胶' or af.Qitems = '彩色专版不干胶')))   and  (hg.isallok=0 or  hg.isallok is null)  and yo.flag!=26 and yo.CreateDate>'2025-05-01 00:00:00'
                and (yo.payquestion not like '%售后%' or yo.payquestion is null)  and yo.qid not in (70,71,72,185,200,201)  and yo.id=@OrderNo";

                // Becomes true once this call has inserted a special-label record, so the
                // unfinished-steps loop below does not insert a second one for the same scan.
                bool isbenchangbutiewangai = false;


                // A null ThirdPlatformOrderNo is sent as DBNull, so yo.id=@OrderNo matches nothing
                // and the else branch runs instead.
                DataTable allOrderprocessdt = DBHelper.GetDataTable(sqlprocessmassage, DBHelper.cytconnstr,
                    new SqlParameter("@OrderNo", (object)orderMassage.ThirdPlatformOrderNo ?? DBNull.Value));
                // Rows found mean the order has post-processing with no receive record yet. No
                // rows lets the else branch auto-complete receive records that exist but have no
                // OkHaoGong.
                if (allOrderprocessdt.Rows.Count > 0)
                {
                    foreach (DataRow dr in allOrderprocessdt.Rows)
                    {
                        var processlist = dr["processlist"].ToString();
                        var Qitems = dr["Qitems"].ToString();
                        // Waste stripping on a 拼版 or 专版 item only gets a label record, and the
                        // break stops the loop, so rows after this one are not examined in this
                        // call.
                        if (processlist.Contains("排废") && (Qitems.Contains("拼版") || Qitems.Contains("专版")))
                        {
                            string sqlzdxl = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@AfterprocessId,@UserCardID,@UserName,getdate(),'贴特殊后工标签')";
                            DBHelper.ExcuteNonQuery(sqlzdxl, DBHelper.cytconnstr,
                                new SqlParameter("@AfterprocessId", dr["id"].ToString()),
                                new SqlParameter("@UserCardID", ShuakaUser.IDNo ?? ""),
                                new SqlParameter("@UserName", ShuakaUser.MyName ?? ""));
                            isbenchangbutiewangai = true;
                            break;
                        }
                        // printcount is read through ToString and int.Parse. A row whose
                        // printcount is 0, or a scan by the one excluded card number, goes to the
                        // plain label branch further down.
                        currentprocessflag = int.Parse(dr["printcount"].ToString());
                        if (currentprocessflag > 0 && ShuakaUser.IDNo != "7157625")
                        {
                            bool ispush = false;
                            // Looks for the newest log entry from the last 60 days whose
                            // description contains this order number and the text 总工序. That text
                            // is what the unfinished-steps path writes into its remark and log, so
                            // this finds when the order was last blocked.
                            string pushPrintSql =
        "SELECT top 1 isnull([Date],'') dt  FROM [NORVIVIA_YJ].[dbo].[LogInfo] where    description like '%' + @OrderNo + '%' and description like '%总工序%'  and Date>getdate()-60  order by id desc";

                            DataTable pushPrintDt = DBHelper.GetDataTable(pushPrintSql, DBHelper.yjconnstr,
                                new SqlParameter("@OrderNo", orderMassage.ThirdPlatformOrderNo ?? ""));
                            object resultpushprint = pushPrintDt.Rows.Count > 0 ? pushPrintDt.Rows[0][0] : null;
                            // Auto-completion is offered only when the last block is more than 60
                            // minutes old. For example, a block logged at 09:00 and a scan at
                            // 10:30 give 90 minutes, so ispush is true. A scan at 09:45 gives 45
                            // minutes and falls to the label branch, as does a scan with no log
                            // entry found.
                            if (resultpushprint != null && resultpushprint.ToString() != "")
                            {
                                DateTime t1 = DateTime.Parse(resultpushprint.ToString());
                                DateTime t2 = DateTime.Now;

                                // 计算时间差
                                TimeSpan timeDifference = t2 - t1;
                                double allMinutes = timeDifference.TotalMinutes;

                                // 检查时间差是否大于60分钟
                                if (allMinutes > 60)
                                {
                                    ispush = true;
                                }
                            }
                            if (ispush)
                            {

                                // Only DialogResult.OK runs the completion. Any other result
                                // writes nothing for this row, leaves isbenchangbutiewangai false
                                // and keeps iaddround at 1.
                                if (DialogResult.OK == CustomMessageBox.Show("订单【" + orderMassage.ThirdPlatformOrderNo + "】" +
"已打过特殊后工标签了，但未打领取货物卡，是否一步完成自动领取、自动完成所有工序？",
            "确认是否一键领取及完成所有工序提示", 30))
                                {
                                    orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-选择是一步领取完成所有工序-主窗口操作，订单号：" + orderMassage.CytMallId + ",生产订单号：" + orderMassage.ThirdPlatformOrderNo);

                                    // First records that the goods were collected automatically at
                                    // intake; the per-step records follow.
                                    string lingqu = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                            Values(@AfterprocessId,@UserCardID,@UserName,getdate(),'入仓自动领取货件')";
                                    DBHelper.ExcuteNonQuery(lingqu, DBHelper.cytconnstr,
                                        new SqlParameter("@AfterprocessId", dr["id"].ToString()),
                                        new SqlParameter("@UserCardID", ShuakaUser.IDNo ?? ""),
                                        new SqlParameter("@UserName", ShuakaUser.MyName ?? ""));

                                    string processName = "";
                                    string id = "";
                                    // allprocessflag is the step count. Each step 1..num gets its
                                    // name from AfterprocessSeq and a time record, and id collects
                                    // the step numbers, e.g. num 3 gives "1,2,3,". A step with no
                                    // sequence row gets an empty name, because Convert.ToString of
                                    // null is "".
                                    int num = int.Parse(dr["allprocessflag"].ToString());
                                    for (int i = 1; i <= num; i++)
                                    {
                                        id = id + i.ToString() + ",";
                                        string getnamesql = @"select processname from AfterprocessSeq where OrderId=@OrderNo and createdate>'2025-02-01'  and processflag=@processflag";
                                        DataTable namedt = DBHelper.GetDataTable(getnamesql, DBHelper.cytconnstr,
                                            new SqlParameter("@OrderNo", (object)orderMassage.ThirdPlatformOrderNo ?? DBNull.Value),
                                            new SqlParameter("@processflag", i));
                                        object resultname = namedt.Rows.Count > 0 ? namedt.Rows[0][0] : null;
                                        // processName keeps the last step's name after the loop,
                                        // and it becomes nowprocess in the Afterprocess update
                                        // below.
                                        processName = Convert.ToString(resultname);
                                        getnamesql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                            Values(@AfterprocessId,@UserCardID,@UserName,getdate(),@ProcessName)";
                                        DBHelper.ExcuteNonQuery(getnamesql, DBHelper.cytconnstr,
                                            new SqlParameter("@AfterprocessId", dr["id"]),
                                            new SqlParameter("@UserCardID", ShuakaUser.IDNo ?? ""),
                                            new SqlParameter("@UserName", ShuakaUser.MyName ?? ""),
                                            new SqlParameter("@ProcessName", processName));
                                    }

                                    // The marker row is written after the per-step rows, so it is
                                    // the last time record for this intake.
                                    string iniginshuju = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                            Values(@AfterprocessId,@UserCardID,@UserName,getdate(),'入仓自动完成所有工序')";
                                    DBHelper.ExcuteNonQuery(iniginshuju, DBHelper.cytconnstr,
                                        new SqlParameter("@AfterprocessId", dr["id"]),
                                        new SqlParameter("@UserCardID", ShuakaUser.IDNo ?? ""),
                                        new SqlParameter("@UserName", ShuakaUser.MyName ?? ""));

                                    // Creating a receive_haogong row with isallok 1 means the left
                                    // join in the first query finds it, so this Afterprocess row
                                    // is not selected again on later scans.
                                    string sqlhaogong = @"INSERT INTO[dbo].[receive_haogong]([OrderId],[CreateDate],[ManagerId],[ManagerName], AfterprocessId, UserCardID,memo,OkHaoGong,OkDate,isallok,okprocessflag) 
                                    Values(@OrderId, getdate(),@ManagerId,@ManagerName,@AfterprocessId,@UserCardID,'入仓自动完成所有工序',@OkHaoGong,getdate(),1,@okprocessflag)";
                                    DBHelper.ExcuteNonQuery(sqlhaogong, DBHelper.cytconnstr,
                                        new SqlParameter("@OrderId", (object)orderMassage.ThirdPlatformOrderNo ?? DBNull.Value),
                                        new SqlParameter("@ManagerId", ShuakaUser.Id),
                                        new SqlParameter("@ManagerName", ShuakaUser.MyName ?? ""),
                                        new SqlParameter("@AfterprocessId", dr["id"].ToString()),
                                        new SqlParameter("@UserCardID", ShuakaUser.IDNo ?? ""),
                                        new SqlParameter("@OkHaoGong", processlist),
                                        new SqlParameter("@okprocessflag", id));

                                    // Setting processflag to num makes processflag equal
                                    // allprocessflag, so the unfinished-steps query below no
                                    // longer picks this row up and intake can proceed.
                                    sqlhaogong = @"update Afterprocess set processflag=@processflag,nowprocess=@nowprocess,updatedate=getdate(),isrequire=1,printcount=1 where id=@id";
                                    DBHelper.ExcuteNonQuery(sqlhaogong, DBHelper.cytconnstr,
                                        new SqlParameter("@processflag", num),
                                        new SqlParameter("@nowprocess", processName),
                                        new SqlParameter("@id", dr["id"]));
                                    iaddround = 2;

                                }
                            }
                            else
                            {
                                // 更新后工时，如果没有路过上个工序，则可以入仓，然后贴特殊后工标签
                                string zdxl = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@AfterprocessId,@UserCardID,@UserName,getdate(),'贴特殊后工标签')";
                                // The label path also covers a row whose last block is 60 minutes
                                // old or less, or that has no blocking log entry found.
                                DBHelper.ExcuteNonQuery(zdxl, DBHelper.cytconnstr,
                                    new SqlParameter("@AfterprocessId", dr["id"].ToString()),
                                    new SqlParameter("@UserCardID", ShuakaUser.IDNo ?? ""),
                                    new SqlParameter("@UserName", ShuakaUser.MyName ?? ""));
                                isbenchangbutiewangai = true;
                            }
                        }
                        else  // 更新后工时，如果没有路过上个工序，则可以入仓，然后贴特殊后工标签
                        {
                            // This branch covers rows never printed before (printcount 0) and
                            // scans by the excluded card number. It only records a label, and the
                            // unfinished-steps check below still decides whether intake may go
                            // ahead.
                            string zdxl = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@AfterprocessId,@UserCardID,@UserName,getdate(),'贴特殊后工标签')";
                            DBHelper.ExcuteNonQuery(zdxl, DBHelper.cytconnstr,
                                new SqlParameter("@AfterprocessId", dr["id"].ToString()),
                                new SqlParameter("@UserCardID", ShuakaUser.IDNo ?? ""),
                                new SqlParameter("@UserName", ShuakaUser.MyName ?? ""));
                            isbenchangbutiewangai = true;
                        }
                    }
                }
                else // 自动跳过未打标签的后工
                {
                    // Selects this order's receive records that exist but have no OkHaoGong,
                    // together with each one's Afterprocess step counts and process list.
                    string sqlzdxl = @"SELECT TOP 1000 rh.[id] ,rh.[OrderId] ,rh.[CreateDate] ,rh.[ManagerId] ,rh.[ManagerName] ,rh.[OkHaoGong]
      ,rh.[OkDate] ,rh.[AfterprocessId]  ,rh.[UserCardID] ,rh.[isallok] ,rh.[okprocessflag]
      ,rh.[hjgcostprice],af.processlist,af.allprocessflag,af.nowprocess,af.processflag
  FROM [Lanrarel_System].[dbo].[receive_haogong] rh inner join [Afterprocess] af on rh.AfterprocessId=af.id where af.orderid=@OrderNo and rh.[OkHaoGong] is null ";
                    DataTable dtzdxl = DBHelper.GetDataTable(sqlzdxl, DBHelper.cytconnstr,
                        new SqlParameter("@OrderNo", (object)orderMassage.ThirdPlatformOrderNo ?? DBNull.Value));
                    // The excluded card number never triggers this automatic completion.
                    if (dtzdxl.Rows.Count > 0 && ShuakaUser.IDNo != "7157625")
                    {
                        foreach (DataRow dr in dtzdxl.Rows)
                        {
                            string id = "";
                            // Same per-step walk as the first branch, but keyed by the receive
                            // row's AfterprocessId. The existing receive row is updated rather
                            // than a new one created.
                            int num = int.Parse(dr["allprocessflag"].ToString());
                            for (int i = 1; i <= num; i++)
                            {
                                id = id + i.ToString() + ",";
                                string getnamesql = @"select processname from AfterprocessSeq where OrderId=@OrderNo and createdate>'2025-02-01'  and processflag=@processflag";
                                DataTable namedt = DBHelper.GetDataTable(getnamesql, DBHelper.cytconnstr,
                                    new SqlParameter("@OrderNo", (object)orderMassage.ThirdPlatformOrderNo ?? DBNull.Value),
                                    new SqlParameter("@processflag", i));
                                object resultname = namedt.Rows.Count > 0 ? namedt.Rows[0][0] : null;
                                var processName = Convert.ToString(resultname);
                                getnamesql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                        Values(@AfterprocessId,@UserCardID,@UserName,getdate(),@ProcessName)";
                                DBHelper.ExcuteNonQuery(getnamesql, DBHelper.cytconnstr,
                                    new SqlParameter("@AfterprocessId", dr["AfterprocessId"]),
                                    new SqlParameter("@UserCardID", ShuakaUser.IDNo ?? ""),
                                    new SqlParameter("@UserName", ShuakaUser.MyName ?? ""),
                                    new SqlParameter("@ProcessName", processName));
                            }
                            string iniginshuju = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                Values(@AfterprocessId,@UserCardID,@UserName,getdate(),'入仓自动完成所有工序')";
                            DBHelper.ExcuteNonQuery(iniginshuju, DBHelper.cytconnstr,
                                new SqlParameter("@AfterprocessId", dr["AfterprocessId"]),
                                new SqlParameter("@UserCardID", ShuakaUser.IDNo ?? ""),
                                new SqlParameter("@UserName", ShuakaUser.MyName ?? ""));
                            string processlist = dr["processlist"].ToString();
                            // Filling OkHaoGong and setting isallok to 1 keeps this receive row
                            // out of the query above on the next scan.
                            string sqlhaogong = @"update receive_haogong set memo='入仓自动完成所有工序',[OkHaoGong]=@OkHaoGong,OkDate=getdate(),[isallok]=1,okprocessflag=@okprocessflag where id=@id";
                            DBHelper.ExcuteNonQuery(sqlhaogong, DBHelper.cytconnstr,
                                new SqlParameter("@OkHaoGong", processlist),
                                new SqlParameter("@okprocessflag", id),
                                new SqlParameter("@id", dr["id"]));

                            // nowprocess is the text after the last dot. For example, "1.粘盒,2.打孔"
                            // splits into "1", "粘盒,2" and "打孔", giving 打孔. A list with no dot is
                            // used whole.
                            string[] tempprs = processlist.Split('.');
                            sqlhaogong = @"update Afterprocess set processflag=@processflag,nowprocess=@nowprocess,updatedate=getdate(),isrequire=1 where id=@id";
                            DBHelper.ExcuteNonQuery(sqlhaogong, DBHelper.cytconnstr,
                                new SqlParameter("@processflag", num),
                                new SqlParameter("@nowprocess", tempprs[tempprs.Length - 1]),
                                new SqlParameter("@id", dr["AfterprocessId"]));
                            iaddround = 2;
                        }
                    }
                }

                // Intake is allowed unless an Afterprocess row below still has unfinished steps,
                // or is overridden by the print file name check after the loop.
                bool isok = true;

                // Reads the state after all updates above, so rows completed earlier in this call
                // are already excluded by allprocessflag != processflag.
                string sqprocess = @"SELECT  nowprocess,processlist,isnull([allprocessflag],0) allprocessflag,isnull([processflag],0) processflag ,
            isnull([isrequire],0) isrequire,id FROM [Lanrarel_System].[dbo].[Afterprocess] where   makedate>'2025-02-01' and isrequire=1 and allprocessflag != processflag and [OrderId] = @OrderNo";
                DataTable dt = DBHelper.GetDataTable(sqprocess, DBHelper.cytconnstr,
                    new SqlParameter("@OrderNo", (object)orderMassage.ThirdPlatformOrderNo ?? DBNull.Value));
                string orderstr = "";
                foreach (DataRow row in dt.Rows)
                {
                    string nowprocess = Convert.ToString(row["nowprocess"]);
                    string processlist = Convert.ToString(row["processlist"]);
                    int allprocessflag = Convert.ToInt32(row["allprocessflag"]);
                    int processflag = Convert.ToInt32(row["processflag"]);
                    int isrequire = Convert.ToInt32(row["isrequire"]);
                    long id = Convert.ToInt32(row["id"]);
                    string des = "";
                    if (isrequire == 1 && !(allprocessflag == processflag))
                    {
                        // orderstr collects one 总工序 entry per unfinished row. It becomes the
                        // unusual remark and the log text that the 60-minute check above searches
                        // for.
                        orderstr += "总工序【" + processlist + "】;";
                        string[] processlistArr = processlist.Split(',');
                        foreach (string s in processlistArr)
                        {
                            // The next step is processflag + 1 followed by a dot; for example,
                            // processflag 1 looks for the item containing "2.", such as "2.打孔".
                            string s1 = (processflag + 1).ToString() + ".";
                            if (s.Contains(s1))
                            {
                                // Each comma-separated part of Hjg that contains the step's
                                // Chinese characters is kept, and the last matching part wins. For
                                // example, step "2.打孔" is reduced to 打孔, and an Hjg part
                                // containing 打孔 is added to the message.
                                string[] other = string.IsNullOrWhiteSpace(orderMassage.Hjg) ? "".Split(',') : orderMassage.Hjg.Split(',');
                                string sother = string.Empty;
                                foreach (string s2 in other)
                                {
                                    // 剥离汉字之外的字符
                                    string pattern = @"[^\u4e00-\u9fa5]";
                                    string result = System.Text.RegularExpressions.Regex.Replace(s, pattern, "");
                                    if (s2.Contains(result))
                                    {
                                        sother = s2;
                                    }
                                }
                                des = s;
                                isok = false;
                                orderstr = orderstr + "未完成下一步工序【" + des + (sother == "" ? "" : sother) + "】暂不能入仓！";
                                break;
                            }
                            // Because Split always yields at least one item, any unfinished row
                            // sets isok to false whether or not a next-step item was found.
                            isok = false;
                        }
                        // Skipped when this call already inserted a label record, so one scan
                        // writes at most one label from here onward.
                        if (!isbenchangbutiewangai)
                        {
                            string sqltag = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                            Values(@AfterprocessId,@UserCardID,@UserName,getdate(),'贴特殊后工标签')";
                            DBHelper.ExcuteNonQuery(sqltag, DBHelper.cytconnstr,
                                new SqlParameter("@AfterprocessId", id),
                                new SqlParameter("@UserCardID", ShuakaUser.IDNo ?? ""),
                                new SqlParameter("@UserName", ShuakaUser.MyName ?? ""));
                        }
                    }
                }

                // A print file name containing 不用粘盒 lets intake proceed even when steps are
                // unfinished, though the label records above are already written.
                if (!string.IsNullOrWhiteSpace(orderMassage.PrintFileName) && orderMassage.PrintFileName.Contains("不用粘盒"))
                {
                    isok = true;
                }
                if (!isok)
                {
                    // Marks the order unusual, with orderstr as the remark, and stamps the
                    // operator's login name.
                    sqprocess = @"update yinorder set UnusualStatus='异常备注',UnusualUser=@UnusualUser,UnusualRemark=@UnusualRemark where cytmallid=@LanrarelMallId";
                    DBHelper.ExcuteNonQuery(sqprocess, DBHelper.cytconnstr,
                        new SqlParameter("@UnusualUser", UserName ?? ""),
                        new SqlParameter("@UnusualRemark", "入仓软件自动识别添加:" + orderstr),
                        new SqlParameter("@LanrarelMallId", (object)orderMassage.CytMallId ?? DBNull.Value));
                    // Setting printcount to 1 on every Afterprocess row of the order sends the
                    // next scan down the printcount > 0 path, where the 60-minute rule applies.
                    sqprocess = @"update Afterprocess set updatedate=getdate(),printcount=1 where orderid=@OrderNo";
                    DBHelper.ExcuteNonQuery(sqprocess, DBHelper.cytconnstr,
                        new SqlParameter("@OrderNo", (object)orderMassage.ThirdPlatformOrderNo ?? DBNull.Value));
                    // IsNewPrint.IsNewP chooses between the two slip layouts; both get the same
                    // arguments, including orderstr.
                    if (IsNewPrint.IsNewP)
                    {
                        PrintOrder.PrintProNew(orderMassage.ThirdPlatformOrderNo, Convert.ToString(orderMassage.UserId),
                        orderMassage.CytMallId, orderstr, orderMassage.QitemTitle, orderMassage.PrintFileName,
                          orderMassage.CountAndItem, YinorderSorder.Id, orderMassage.StartDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        PrintOrder.PrintPro(orderMassage.ThirdPlatformOrderNo, Convert.ToString(orderMassage.UserId),
                        orderMassage.CytMallId, orderstr, orderMassage.QitemTitle, orderMassage.PrintFileName,
                          orderMassage.CountAndItem, YinorderSorder.Id, orderMassage.StartDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    }

                    // This log entry contains orderstr with its 总工序 text, which is the entry the
                    // 60-minute check finds on a later scan.
                    orderBll.SaveLoginfo(logmsg, logmsg + "-手工输入入仓-异常备注-主窗口操作，订单号：" + orderMassage.CytMallId + (YinorderSorder.Id == 0 ? "" : "，子订单：" + YinorderSorder.Id) + ",生产订单号：" + orderMassage.ThirdPlatformOrderNo + "备注：" + orderstr);

                    pic.Hide();
                    return;
                }

                // An order already in the logistics tables is not added again; it either gets
                // extra quantity or is handed to the sAddOrder dialog.
                if (Order.ExistsBySql(BeanOrderNo))
                {
                    Map map = new Map();
                    map.put("LanrarelMallId", BeanOrderNo);
                    map.put("RoleId", RoleId);
                    var slist = Order.GetOrderInfo(map);
                    // Takes the first row returned for this CytMallId and role.
                    sLogisticsOrder item = slist[0];
                    // Quantity is added automatically only for items containing 名片, and only when
                    // the order's platform is 4 or the selected supplier value is 2 or 4. All
                    // other existing orders open the sAddOrder dialog instead.
                    if ((item.ThirdPlatformId == 4 || Convert.ToInt32(com_supper.SelectedValue) == 2 || Convert.ToInt32(com_supper.SelectedValue) == 4) && item.Qitems.Contains("名片"))
                    {
                        // The timestamped tag, down to milliseconds, is passed with the quantity
                        // addition and names this as manual intake.
                        string markredis = "手工入仓：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        string redis_msg = "";
                        // On failure, redis_msg carries the reason that is shown after this block.
                        if (Order.AdditionGoodsQtyByYC(Convert.ToInt32(UserId), Convert.ToInt32(item.Id), Convert.ToInt32(LogisticsStatus.DaiChuKu), item.Goods_Qty, markredis, ref redis_msg))
                        {
                            try
                            {
                                orderBll.SaveLoginfo(logmsg, logmsg + "-手工输入入仓-追加订单-主窗口操作，订单号：" + orderMassage.CytMallId + ",生产订单号：" + orderMassage.ThirdPlatformOrderNo);
                                if (IsNewPrint.IsNewP)
                                {
                                    // The label number is the order Id with "-001" appended;
                                    // iaddround is 2 when auto-completion ran in this call.
                                    PrintOrder.Print_AddtionNew(item.Id + "-001", YinorderSorder.Id, iaddround);
                                }
                                else
                                {
                                    PrintOrder.Print_Addtion(item.Id + "-001", YinorderSorder.Id, iaddround);
                                }
                                pic.Hide();
                            }
                            catch (Exception ex)
                            {
                                label2.Text = "";
                                MessageBox.Show("" + ex.Message, "错误1");
                                pic.Hide();
                            }

                            label2.Text = "";
                            // The form is reset only after a successful addition; the failure and
                            // dialog paths leave it as it is.
                            InitCtrl();
                            if (!string.IsNullOrEmpty(ShuakaUser.MyName))
                            {
                                orderBll.UpdateRucangUser(item.ThirdPlatformOrderNo, ShuakaUser.MyName);
                            }

                            // The five operator names and two fixed account names are left out of
                            // this extra log entry.
                            if (UserName != "赵一" && UserName != "钱二" && UserName != "孙三" && UserName != "李四" && UserName != "吴五" && UserName != "数码面单" && UserName != "数码不干胶发货")
                            {
                                orderBll.SaveLoginfo(logmsg, logmsg + UserName + "-手工输入入仓-追加订单-主窗口操作，订单号：" + item.CytMallId + ",生产订单号：" + item.ThirdPlatformOrderNo);
                            }
                            return;
                        }
                        MessageBox.Show(redis_msg);
                        pic.Hide();
                    }
                    else
                    {
                        // The dialog is modal, so this method waits for it to close before hiding
                        // the indicator and returning.
                        sAddOrder order = new sAddOrder(BeanOrderNo, RoleId, status, ThirdPlatformName);
                        order.StartPosition = FormStartPosition.CenterParent;
                        order.ShowDialog();
                        pic.Hide();
                    }
                    label2.Text = "";
                    return;

                }
            // From here on the order is new to the logistics tables and its values are copied into
            // orderBean.
            orderMassage.UserIdAndFahuoType = Order.GetFaHuoType(orderMassage.UserId.ToString());
            if (orderMassage.RemindType != null)
            {
                // RemindType 1 marks express single, 2 adds a self-pickup note to the address, and
                // 3 copies the distributor and warehouse fields further down.
                if (orderMassage.RemindType == 1)
                {
                    orderBean.IsExpressSingle = true;
                }
            }
            // The Kefu role may only take in orders whose item title contains 不干胶.
            if (RoleId == Convert.ToInt32(RoleInfo.Kefu))
            {
                if (!orderMassage.QitemTitle.Contains("不干胶"))
                {
                    MessageBox.Show("此订单不是不干胶,请确认！");
                    label2.Text = "";
                    pic.Hide();
                    return;
                }
            }

            orderBean.UserId = orderMassage.UserId;
            orderBean.CreateId = ShuakaUser.Id;
            orderBean.CreateName = ShuakaUser.MyName;
            orderBean.ContactName = orderMassage.Sender;
            orderBean.ContactAddress = orderMassage.SenderAddress;
            orderBean.ContactTelePhone = orderMassage.SenderTel;

            // The company is appended in parentheses except for one specific UserId with the title
            // 特种纸名片. For example, ReceName A and Company B give "A(B)".
            orderBean.ReceiveName = orderMassage.ReceName+ ((orderMassage.UserId == 62483 && orderMassage.QitemTitle == "特种纸名片") ? "" : "("+ orderMassage.Company + ")");
            orderBean.ReceiveAddress = orderMassage.Address + (orderMassage.RemindType == 2 ? "    (客户自提)" : "");
                orderBean.ShopId = orderMassage.shopId;
                orderBean.ReceiveTelePhone = orderMassage.UserTel;
                  // shopId 0 falls back to the selected platform, as null does just below.
                  orderBean.ThirdPlatformId = orderMassage.shopId == 0 ? ThirdPlatformID : orderMassage.shopId;
            orderBean.StartDate = orderMassage.StartDate.ToString("yyyy-MM-dd HH:mm:ss.fff");
            orderBean.GradeName = orderMassage.GradeName;
            string pd = orderBean.ReceiveAddress;
            orderBean.MergeOrderIdInfos = orderMassage.MergeOrderIdInfos;
            orderBean.MergeOrderIds = orderMassage.MergeOrderIds;
            // Stored in the form's SupplierId field as well as in orderBean; a null HeXuanOid
            // gives an empty string.
            SupplierId = orderMassage.HeXuanOid != null ? orderMassage.HeXuanOid.ToString() : "";
            orderBean.Remind = orderMassage.Remind;
            orderBean.RemindPrice = orderMassage.RemindPrice;
            orderBean.RemindLogId = orderMassage.RemindLogId;
            orderBean.RemindType = orderMassage.RemindType;
            orderBean.UserIdAndFahuotype = orderMassage.UserIdAndFahuoType;
            orderBean.CarrierCompanyId = 0;
            orderBean.IsCollection = orderMassage.IsCollect;
            // Newprice is used when above 0, otherwise Price, and the online discount is
            // subtracted. For example, Newprice 0, Price 100 and a discount of 5 give 95.
            orderBean.OrderSumPrice = (orderMassage.Newprice > 0 ? orderMassage.Newprice : orderMassage.Price) - orderMassage.OnlinePaymentDiscounts;
            orderBean.CollectionMoney = orderMassage.CollectionMoney;
            // Only an Ispay value of true counts the collection money as paid; false or null gives
            // 0.
            if (orderMassage.Ispay == true)
                orderBean.PayCollectionMoney = orderBean.CollectionMoney;
            else
                orderBean.PayCollectionMoney = 0;
            orderBean.NeedingAttention = orderMassage.NeedingAttention;
            orderBean.Status = status;
            orderBean.OrderForm = (int)OrderFrom.Platform;//默认        
            // This assignment comes after the one above, so it sets the final ThirdPlatformId: a
            // non-null, non-zero shopId is kept, and anything else gives ThirdPlatformID.
            if ((orderMassage.shopId) != null && orderMassage.shopId != 0)
            {
                orderBean.ThirdPlatformId = orderMassage.shopId;
            }
            else
            {
                orderBean.ThirdPlatformId = ThirdPlatformID;
            }

            orderBean.ThirdPlatformOrderNo = orderMassage.ThirdPlatformOrderNo;
            orderBean.CytMallId = orderMassage.CytMallId;
            orderBean.LocalName = orderMassage.LocalName;
            orderBean.PrintFileName = orderMassage.PrintFileName;
            orderBean.Hjg = orderMassage.Hjg;
            // Replaces the value set earlier with "UserId type", e.g. "10 X" for UserId 10 and
            // type X, or an empty string when no type was found.
            orderBean.UserIdAndFahuotype = orderMassage.UserIdAndFahuoType == null ? "" : orderMassage.UserId + " " + orderMassage.UserIdAndFahuoType;
            orderBean.Qitems = orderMassage.QitemTitle;
            orderBean.OrderNum = orderMassage.CountAndItem;
            // New entries start with one package, and the quantity box shows the same value.
            orderBean.Goods_Qty = 1;
            orderBean.SupplierId = SupplierId;
            if (orderMassage.RemindType == 3)
            {
                orderBean.DistributorId = orderMassage.SupplierId;
                orderBean.DistributorName = orderMassage.DeliverName;
                orderBean.DistributorTelePhone = orderMassage.DeliverPhone;
                orderBean.WarhoursCode = orderMassage.WareHouseId;
                orderBean.WareHouseName = orderMassage.WareHouseName;

            }
            // Focus moves to the quantity box so the operator can continue. This path writes no
            // logistics order; the values remain in orderBean.
            txtGoodsQty.Focus();
            txtGoodsQty.Text = "1";
            // Both branches give the same address, because pd was copied from
            // orderBean.ReceiveAddress.
            txtReceAddress.Text = string.IsNullOrEmpty(orderBean.ReceiveAddress.Trim()) ? pd : orderBean.ReceiveAddress;
            if (!string.IsNullOrEmpty(ShuakaUser.MyName))
            {
                // Records the card holder as the warehousing user, using the production order
                // number.
                orderBll.UpdateRucangUser(orderBean.ThirdPlatformOrderNo, ShuakaUser.MyName);
            }
            if (UserName != "赵一" && UserName != "钱二" && UserName != "孙三" && UserName != "李四" && UserName != "吴五" && UserName != "数码面单" && UserName != "数码不干胶发货")
            {
                orderBll.SaveLoginfo(logmsg, logmsg + UserName + "-手工输入入仓-追加订单-主窗口操作，订单号：" + orderBean.CytMallId + ",生产订单号：" + orderBean.ThirdPlatformOrderNo);
            }
            pic.Hide();
        }
        catch (Exception ex)
        {
            // Any exception in the steps above ends here. Writes already made before the failure
            // stay in the database, and benSeach_ is re-enabled so the operator can search again.
            pic.Hide();
            MessageBox.Show(ex.Message);
            
                label2.Text = "";
                this.benSeach_.Enabled = true;
            }
        }
    }
}
