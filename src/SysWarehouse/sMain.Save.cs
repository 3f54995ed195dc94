/*
 * Validates the scanned order and the operator on the main warehouse form, then decides whether
 * the order may be stored. It first reads the order's post-processing rows from the cytconnstr
 * database and writes label or step entries for them; when the operator agrees, or when receipts
 * are pending, it marks every step done, which sets datetype to 2. It then reads the unfinished
 * rows again, and any hit clears eff, so the order is flagged unusual and only a process ticket is
 * printed. Otherwise the order is saved through Util.Order.SaveOrderBySql, which fills
 * saverecordid for the log, print and merge handling that follow. The two passes share print, eff
 * and datetype, and the completion must run before the unfinished check so that completed rows
 * drop out of it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CCWin;
using SysWarehouse.Model;
using System.Text.RegularExpressions;
using SysWarehouse.Common;
using SysWarehouse.Socket.Common;
using System.Speech.Synthesis;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode.Codec.Util;
using System.Collections;
using LogisticsSystemBll;
using LogisticsSystemBll.Helper;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class sMain : CCSkinMain
    {
        /// <summary>
        /// Runs the whole store action against the form's current fields and orderBean. Each failed
        /// precondition shows a message and returns before any database write, and every path that
        /// passes the checks ends with InitCtrl.
        /// </summary>
        public void SaveRecord()
        {
            // orderBean is filled by an earlier order lookup; without it there is nothing to save,
            // so the user is told to query the order first.
            if (orderBean == null)
            {
                MessageBox.Show("请先查询订单信息!");
                return;
            } 
            // The demo01 login skips the card check. For the fixed set of login names below, a
            // card holder name must be present in ShuakaUser before storing is allowed.
            if (UserName != "demo01")
            {
                if (string.IsNullOrEmpty(ShuakaUser.MyName) && (UserName == "员工甲" || UserName == "员工乙" || UserName == "员工丙" || UserName == "员工丁" || UserName=="员工戊"))
                { 
                    MessageBox.Show("请打员工卡后入仓！");
                    return;
                } 
            }
            // An empty, non-numeric or out-of-range count gets the prompt like a count of zero.
            if (!int.TryParse(txtGoodsQty.Text.Trim(), out int goodsQty) || goodsQty <= 0)
            {
                MessageBox.Show("请输入箱数!");
                return;
            }
            // The incoming delivery number field must be non-blank; its value is only checked here
            // and is not read again in this method.
            if (txt_selectValue.Text.Trim() == "")
            {
                MessageBox.Show("请输入来货单号!");
                return;
            }

            // This conversion cannot fail, because the same trimmed text already passed
            // int.TryParse with a positive result, so Goods_Qty is at least 1.
            orderBean.Goods_Qty = Convert.ToInt32(txtGoodsQty.Text.Trim());

            // A missing or zero region ID is derived from the address text, and an existing
            // non-zero ID is left as it is. Convert.ToInt32 on the stored string means a
            // non-numeric ID throws here.
            if (orderBean.ReceiveRegionId == null || Convert.ToInt32(orderBean.ReceiveRegionId) == 0)
            {
                // Hong Kong (香港) is tested before Macau (澳门), so an address naming both gets the
                // Hong Kong ID; an address naming neither gets "0".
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
                    orderBean.ReceiveRegionId = "0";
                }
            }

            // Filled by SaveOrderBySql through ref. It stays 0 on the paths that never save, such
            // as the unusual-order branch.
            int saverecordid = 0;
            // Operator text for the log entries. For example, login a with card holder b gives
            // "登录人：a打卡人=b", and without a card holder it is just "登录人：a".
            string UserInfo = "登录人：" + UserName + (string.IsNullOrWhiteSpace(ShuakaUser.MyName) ? "" : "打卡人=" + ShuakaUser.MyName);

            // Default log text passed to SaveOrderBySql; the YBadmin role replaces it below with
            // "订单生成:" followed by the third-party platform name.
            string logcontent = "订单入仓:南海总仓(省内预计次日到达,省外预计2~3日到达)";

            if (RoleId == Convert.ToInt32(RoleInfo.YBadmin))
            {
                logcontent = "订单生成:" + ThirdPlatformName;
            }

            // datetype is handed to the Print and PrintNew calls. It stays 1 unless one of the
            // completion paths below marks all steps done and sets it to 2.
            int datetype = 1;
            // Holds the printcount of the row being examined in the first loop; the SQL uses
            // isnull, so a missing count reads as 0.
            int printcount = 0;
            // Finds this order's required post-processing rows that have at least one step,
            // contain one of the listed process keywords and have no receive_haogong row yet.
            // Because the left join must find no match (hg.id is null), the hg.isallok condition
            // excludes nothing. Waste stripping (排废) qualifies only for the two sticker Qitems
            // values. Orders with flag 26, after-sales payquestion text, the listed qid values or
            // a CreateDate before the fixed cut-off are excluded.
            string selectAf = @"select af.orderid,af.processlist,af.allprocessflag,af.id,isnull(af.printcount,0) printcount,af.Qitems
                 from [Lanrarel_System].[dbo].[Afterprocess] af 
                inner join yinorder yo on af.orderid=yo.id
                left join receive_haogong hg on hg.AfterprocessId=af.id
                where isrequire=1 and hg.id is null and allprocessflag is not null and allprocessflag>0 and (af.processlist like '%粘盒%' or af.processlist like '%粘牙签%'
                or af.processlist like '%对裱%' or af.processlist like '%贴刮刮膜%' or af.processlist like '%插牙签%' or af.processlist like '%打孔%'or af.processlist like '%切圆角%'
                or af.processlist like '%压痕%' or af.processlist like '%贴PVC%'or af.processlist like '%打码%' or af.processlist LIKE '%穿绳%' or af.processlist LIKE '%贴双面胶%' 
                 or af.processlist LIKE '%压点线%' or af.processlist LIKE '%压针孔线%' or (af.processlist LIKE '%排废%' and (af.Qitems = '彩色拼版不干胶' or af.Qitems = '彩色专版不干胶')))   and  (hg.isallok=0 or  hg.isallok is null)  and yo.flag!=26 and yo.CreateDate>'2025-05-01 00:00:00'
                and (yo.payquestion not like '%售后%' or yo.payquestion is null)  and yo.qid not in (70,71,72,185,200,201)  and yo.id=@orderId";

            // eff chooses between the unusual-order path (false) and saving (true). print records
            // whether a label entry was already written in the first pass, so the unfinished check
            // below does not add more.
            var eff = false;
            var print = false;
            // The parameter is the platform order number, which these Afterprocess queries match
            // against orderid.
            DataTable dt = DBHelper.GetDataTable(selectAf, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderId", orderBean.ThirdPlatformOrderNo) });
            // Rows here mean the post-processing has not been received yet. With no rows, the else
            // branch instead completes receipts that were taken but never finished.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    var process = dr["processlist"].ToString();
                    var qitems = dr["Qitems"].ToString();
                    // A waste-stripping row for a 拼版 or 专版 item only needs the special label. The
                    // label entry is written, print is set, and break leaves the loop, so later
                    // rows of this order are not examined.
                    if (process.Contains("排废")&&(qitems.Contains("拼版")||qitems.Contains("专版")))
                    {
                        string updatesql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@afterId,@cardId,@userName,getdate(),'贴特殊后工标签')";
                        DBHelper.ExcuteNonQuery(updatesql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@afterId", dr["id"]), new SqlParameter("@cardId", ShuakaUser.IDNo ?? ""), new SqlParameter("@userName", ShuakaUser.MyName ?? "") });
                        print = true;
                        break;
                    }
                    // A positive printcount means a label or ticket was printed before; the
                    // unusual-order branch below sets it to 1 for every row of the order.
                    printcount = int.Parse(dr["printcount"].ToString());
                    if (printcount > 0)
                    {
                        var islogprint = false;
                        // Looks in the yjconnstr log for the newest entry from the last 60 days
                        // whose description contains both the order number and 总工序. An empty or
                        // missing value leaves islogprint false.
                        string logSql = @"SELECT top 1 isnull([Date],'') dt  FROM [NORVIVIA_YJ].[dbo].[LogInfo] where    description like '%'+@orderNo+'%' and description like '%总工序%'  and Date>getdate()-60  order by id desc";
                        DataTable logDt = DBHelper.GetDataTable(logSql, DBHelper.yjconnstr, new SqlParameter[] { new SqlParameter("@orderNo", Convert.ToString((object)orderBean.ThirdPlatformOrderNo)) });
                        var printDt = logDt.Rows.Count > 0 ? logDt.Rows[0][0] : null;
                        if (printDt != null && printDt.ToString() != "")
                        {
                            // DateTime.Parse uses the current culture. An unparseable value throws
                            // out of this method, because nothing around this point catches it.
                            DateTime date1 = DateTime.Parse(printDt.ToString());

                            DateTime date2 = DateTime.Now;

                            TimeSpan timeSpan = date2 - date1;

                            // 计算相隔的分钟数
                            double minutesApart = timeSpan.TotalMinutes;
                            // Only a log older than one hour triggers the offer. A log at 09:00
                            // checked at 10:30 gives 90 minutes and sets islogprint; one at 10:00
                            // gives 30 and falls through to writing another label entry.
                            if (minutesApart > 60)
                            {
                                islogprint = true;
                            }
                        }
                        // A card ID equal to this fixed value always takes the else branch and
                        // only records the label.
                        if (islogprint && ShuakaUser.IDNo != "7157625")
                        {
                            // Only an OK result completes the row. Any other result writes nothing
                            // for this row and leaves print unchanged, so the unfinished check
                            // below still finds the row, adds a label entry and blocks the order.
                            if (CustomMessageBox.Show("订单【" + orderBean.ThirdPlatformOrderNo + "】已打过特殊后工标签了，但未打领取货物卡，是否一步完成自动领取、自动完成所有工序？", "确认是否一键领取及完成所有工序提示", 30) == DialogResult.OK)
                            {
                                // Logs the operator's choice before any step rows are written,
                                // using the card holder name for both arguments.
                                orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-选择是一步领取完成所有工序-主窗口操作，订单号：" + orderBean.CytMallId + ",生产订单号：" + orderBean.ThirdPlatformOrderNo);

                                string shuangmianSql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                        Values(@afterId,@cardId,@userName,getdate(),'入仓自动领取货件')";
                                DBHelper.ExcuteNonQuery(shuangmianSql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@afterId", dr["id"]), new SqlParameter("@cardId", ShuakaUser.IDNo ?? ""), new SqlParameter("@userName", ShuakaUser.MyName ?? "") });
                                // Builds the list of completed step numbers and writes one
                                // AfterprocessTime row per step in numeric order. For example,
                                // allprocessflag 3 gives "1,2,3," with a trailing comma.
                                string processflagArr = "";
                                int allprocessflag = int.Parse(dr["allprocessflag"].ToString());
                                for (int i = 1; i <= allprocessflag; i++)
                                {
                                    processflagArr += i.ToString() + ",";
                                    // Each step's name is looked up by order number and step
                                    // number; when several sequence rows match, only the first one
                                    // returned is used.
                                    string worktempsql = "select processname from AfterprocessSeq where OrderId=@orderId and createdate>'2025-02-01'  and processflag=@processflag";
                                    DataTable processDt = DBHelper.GetDataTable(worktempsql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderId", orderBean.ThirdPlatformOrderNo), new SqlParameter("@processflag", i) });
                                    // If no sequence row exists for a step, processname is null
                                    // and the step is recorded with an empty name.
                                    var processname = processDt.Rows.Count > 0 ? processDt.Rows[0][0] : null;
                                    var processname_str = Convert.ToString(processname);
                                    var processnamesingsql =
                               @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                        Values(@afterId,@cardId,@userName,getdate(),@processName)";
                                    DBHelper.ExcuteNonQuery(processnamesingsql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@afterId", dr["id"]), new SqlParameter("@cardId", ShuakaUser.IDNo ?? ""), new SqlParameter("@userName", ShuakaUser.MyName ?? ""), new SqlParameter("@processName", processname_str ?? "") });
                                }
                                //更新后工处理完
                                string siginlesql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                        Values(@afterId,@cardId,@userName,getdate(),'入仓自动完成所有工序')";
                                // Marks the row as fully processed in the time log, after all step
                                // rows are written.
                                DBHelper.ExcuteNonQuery(siginlesql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@afterId", dr["id"]), new SqlParameter("@cardId", ShuakaUser.IDNo ?? ""), new SqlParameter("@userName", ShuakaUser.MyName ?? "") });
                                //忽略排废
                                string procesonginsert =
                                   @"INSERT INTO[dbo].[receive_haogong]([OrderId],[CreateDate],[ManagerId],[ManagerName], AfterprocessId, UserCardID,memo,OkHaoGong,OkDate,isallok,okprocessflag) 
                                                Values(@orderId, getdate(),@managerId,@managerName,@afterId, @cardId,'入仓自动完成所有工序',@okHaoGong,getdate(),1,@okProcessFlag)";
                                // Creates the receipt row whose absence the first query requires,
                                // already marked isallok with every step listed, so this row no
                                // longer qualifies on a later scan.
                                DBHelper.ExcuteNonQuery(procesonginsert, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderId", orderBean.ThirdPlatformOrderNo), new SqlParameter("@managerId", ShuakaUser.Id), new SqlParameter("@managerName", ShuakaUser.MyName ?? ""), new SqlParameter("@afterId", dr["id"]), new SqlParameter("@cardId", ShuakaUser.IDNo ?? ""), new SqlParameter("@okHaoGong", process), new SqlParameter("@okProcessFlag", processflagArr) });

                                // nowprocess is the text after the last '.'. For example,
                                // "1.粘盒,2.打孔" splits into "1", "粘盒,2" and "打孔", and "打孔" is
                                // stored; a list without '.' stores the whole string.
                                string[] processarr = process.Split('.');
                                string updatesql = @"update Afterprocess set processflag=@processflag,nowprocess=@nowprocess,updatedate=getdate(),isrequire=1 where id=@afterId";
                                // Setting processflag equal to allprocessflag removes this row
                                // from the unfinished query further down, so the order can then be
                                // saved.
                                DBHelper.ExcuteNonQuery(updatesql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@processflag", allprocessflag), new SqlParameter("@nowprocess", processarr[processarr.Length - 1]), new SqlParameter("@afterId", dr["id"]) });
                                // Tells the later print call that steps were completed
                                // automatically during this store.
                                datetype = 2;
                            }
                        }
                        else
                        {
                            //打印特殊后工标签
                            string shuangmianSql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@afterId,@cardId,@userName,getdate(),'贴特殊后工标签')";
                            // A recent or absent 总工序 log, or the excluded card ID, leads here:
                            // only the label entry is written, and print is set.
                            DBHelper.ExcuteNonQuery(shuangmianSql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@afterId", dr["id"]), new SqlParameter("@cardId", ShuakaUser.IDNo ?? ""), new SqlParameter("@userName", ShuakaUser.MyName ?? "") });

                            print = true;
                        }
                    }
                    else
                    {
                        //打印特殊后工标签
                        string shuangmianSql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@afterId,@cardId,@userName,getdate(),'贴特殊后工标签')";
                        // With printcount 0, only the label entry is written, and print is set.
                        DBHelper.ExcuteNonQuery(shuangmianSql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@afterId", dr["id"]), new SqlParameter("@cardId", ShuakaUser.IDNo ?? ""), new SqlParameter("@userName", ShuakaUser.MyName ?? "") });

                        print = true;
                    }
                }
            }
            else
            {
                //一步领取所有货件
                string checkReceive = @"SELECT TOP 1000 rh.[id] ,rh.[OrderId] ,rh.[CreateDate] ,rh.[ManagerId] ,rh.[ManagerName] ,rh.[OkHaoGong]
      ,rh.[OkDate] ,rh.[AfterprocessId]  ,rh.[UserCardID] ,rh.[isallok] ,rh.[okprocessflag]
      ,rh.[hjgcostprice],af.processlist,af.allprocessflag,af.nowprocess,af.processflag
  FROM [Lanrarel_System].[dbo].[receive_haogong] rh inner join [Afterprocess] af on rh.AfterprocessId=af.id where af.orderid=@orderId and rh.[OkHaoGong] is null ";
                // Receipts for this order that exist but have no OkHaoGong, meaning they were
                // taken but not finished. TOP 1000 caps how many are completed in one pass.
                DataTable dtreceive = DBHelper.GetDataTable(checkReceive, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderId", orderBean.ThirdPlatformOrderNo) });
                // Unlike the first branch there is no confirmation: every such receipt is
                // completed at once, except when the card ID equals the fixed excluded value.
                if (dtreceive.Rows.Count > 0 && ShuakaUser.IDNo != "7157625")
                {
                    //所有未处理完的后工全部处理掉且打特殊后工标签
                    foreach (DataRow drRe in dtreceive.Rows)
                    {
                        //后工工序
                        string processflagArr = "";
                        // As above, a step number without an AfterprocessSeq row is
                        // recorded with an empty name.
                        int allprocessflag = int.Parse(drRe["allprocessflag"].ToString());
                        // Same step numbering as the first branch: allprocessflag 2 writes steps 1
                        // and 2 and leaves processflagArr as "1,2,".
                        for (int i = 1; i <= allprocessflag; i++)
                        {
                            processflagArr += i.ToString() + ",";
                            string worktempsql = "select processname from AfterprocessSeq where OrderId=@orderId and createdate>'2025-02-01'  and processflag=@processflag";
                            DataTable processDt = DBHelper.GetDataTable(worktempsql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderId", orderBean.ThirdPlatformOrderNo), new SqlParameter("@processflag", i) });
                            var processname = processDt.Rows.Count > 0 ? processDt.Rows[0][0] : null;
                            var processname_str = Convert.ToString(processname);
                            var processnamesingsql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                            Values(@afterId,@cardId,@userName,getdate(),@processName)";
                            DBHelper.ExcuteNonQuery(processnamesingsql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@afterId", drRe["AfterprocessId"]), new SqlParameter("@cardId", ShuakaUser.IDNo ?? ""), new SqlParameter("@userName", ShuakaUser.MyName ?? ""), new SqlParameter("@processName", processname_str ?? "") });
                        }
                        //更新后工处理完
                        string siginlesql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                            Values(@afterId,@cardId,@userName,getdate(),'入仓自动完成所有工序')";
                        DBHelper.ExcuteNonQuery(siginlesql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@afterId", drRe["AfterprocessId"]), new SqlParameter("@cardId", ShuakaUser.IDNo ?? ""), new SqlParameter("@userName", ShuakaUser.MyName ?? "") });
                        //忽略排废
                        string processlist = drRe["processlist"].ToString();
                        // The existing receipt row is updated by its id rather than inserted. Its
                        // OkHaoGong gets the full process list, so the row no longer matches the
                        // OkHaoGong-is-null query.
                        string prosinsql = @"update receive_haogong set memo='入仓自动完成所有工序',[OkHaoGong]=@okHaoGong,OkDate=getdate(),[isallok]=1,okprocessflag=@okProcessFlag where id=@id";
                        DBHelper.ExcuteNonQuery(prosinsql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@okHaoGong", processlist), new SqlParameter("@okProcessFlag", processflagArr), new SqlParameter("@id", drRe["id"]) });

                        string[] processarr = processlist.Split('.');
                        string updatesql = @"update Afterprocess set processflag=@processflag,nowprocess=@nowprocess,updatedate=getdate(),isrequire=1 where id=@afterId";
                        // As in the first branch, processflag = allprocessflag takes this row out
                        // of the unfinished query below.
                        DBHelper.ExcuteNonQuery(updatesql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@processflag", allprocessflag), new SqlParameter("@nowprocess", processarr[processarr.Length - 1]), new SqlParameter("@afterId", drRe["AfterprocessId"]) });
                        datetype = 2;
                    }
                }
            }
 
            #region 判断总工序是否不齐
            // eff restarts as true, so the order passes unless the unfinished query returns a row;
            // this overrides any earlier value.
            eff = true;
            // Selects required rows that still have open steps after the completion above, limited
            // to rows made after the fixed cut-off. Comparing the two columns with != drops rows
            // where either value is null.
            string sql = @"SELECT  nowprocess,processlist,isnull([allprocessflag],0) allprocessflag,isnull([processflag],0) processflag ,isnull([isrequire],0) isrequire ,id
            FROM [Lanrarel_System].[dbo].[Afterprocess] where  makedate>'2025-02-01' and isrequire=1 and allprocessflag != processflag and [OrderId] = @orderId";    
            DataTable dtPro = DBHelper.GetDataTable(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderId", orderBean.ThirdPlatformOrderNo) }); 
            var proErrMsg = "";
            // With no rows the loop does nothing: eff stays true and proErrMsg stays empty.
            foreach (DataRow item in dtPro.Rows)
            {
                var nowprocess = Convert.ToString(item["nowprocess"]);
                var processlist = Convert.ToString(item["processlist"]);
                int allprocessflag = Convert.ToInt32(item["allprocessflag"]);
                int processflag = Convert.ToInt32(item["processflag"]);
                int isrequire = Convert.ToInt32(item["isrequire"]);
                long afterId = Convert.ToInt64(item["id"]);

                var enddw = "";
                if (isrequire == 1 && allprocessflag != processflag)
                {

                    // proErrMsg is appended for each row, so every unfinished row's message is kept.
                    proErrMsg += "总工序【" + processlist + "】;";
                    // processlist is a comma list of numbered steps such as "1.粘盒,2.打孔", and the
                    // step after processflag is searched for by its number prefix.
                    var processArry = processlist.Split(',');
                    foreach (var pro in processArry)
                    {
                        //总工序是否未完结
                        var nextnumstr = (processflag + 1).ToString() + ".";
                        if (pro.Contains(nextnumstr))//未完
                        {
                            // Hjg is the order's comma list of item entries; a null or blank value
                            // becomes one empty entry.
                            var procardpo = string.IsNullOrWhiteSpace(orderBean.Hjg) ? "" : orderBean.Hjg;
                            var procardpoarr = procardpo.Split(',');
                            //货件工序是否未完，如果相同则表未领取
                            var pickupItem = "";
                            foreach (var proc in procardpoarr)
                            {
                                // The pattern removes every character outside the common CJK
                                // ideograph range, so "2.打孔" becomes "打孔" and is matched against
                                // each Hjg entry. The last matching entry wins.
                                var prostr = "[^\u4e00-\u9fa5]";//工序中文
                                var prostrv = System.Text.RegularExpressions.Regex.Replace(pro, prostr, "");
                                if (proc.Contains(prostrv))
                                {
                                    pickupItem = proc;
                                }
                            }
                            enddw = pro; //总工序
                            eff = false;
                            // The break stops at the first next-step match, so each row adds at
                            // most one such message. For example:
                            // "总工序【1.粘盒,2.打孔】;未完成下一步工序【2.打孔】暂不能入仓！".
                            proErrMsg += "未完成下一步工序【" + enddw + (pickupItem == "" ? "" : pickupItem) + "】暂不能入仓！";
                            break;
                        }
                        // eff is cleared on every pass through this loop, so any row returned by
                        // the query blocks the order even when no next-step entry matches.
                        eff = false;
                    }
                    // If the first pass already wrote a label entry, none is added here; otherwise
                    // each unfinished row gets its own label entry.
                    if (!print)
                    {
                        //打印特殊后工标签
                        string shuangmianSql = @"INSERT INTO [dbo].[AfterprocessTime]([AfterprocessId],[UserCardID],[UserName],[CreateDate],ProcessName) 
                                                            Values(@afterId,@cardId,@userName,getdate(),'贴特殊后工标签')";
                        DBHelper.ExcuteNonQuery(shuangmianSql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@afterId", afterId), new SqlParameter("@cardId", ShuakaUser.IDNo ?? ""), new SqlParameter("@userName", ShuakaUser.MyName ?? "") });
                    }
                }
            }
            #endregion

            // A print file name containing 不用粘盒 lets the order through even when unfinished rows
            // were found; any label entries written above are kept.
            if (!string.IsNullOrWhiteSpace(orderBean.PrintFileName) && orderBean.PrintFileName.IndexOf("不用粘盒") > -1)
            {
                eff = true;
            }
            // Blocked order: nothing is saved. Instead, the order is flagged with the collected
            // messages and a process ticket is printed.
            if (!eff)
            {
                // The remark is prefixed with 入仓软件自动识别添加: and keyed by the mall order ID, while
                // the Afterprocess update below is keyed by the platform order number.
                sql = @"update yinorder set UnusualStatus='异常备注',UnusualUser=@unusualUser,UnusualRemark='入仓软件自动识别添加:'+@unusualRemark where cytmallid=@mallId";
                DBHelper.ExcuteNonQuery(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@unusualUser", UserName ?? ""), new SqlParameter("@unusualRemark", proErrMsg), new SqlParameter("@mallId", orderBean.CytMallId) });
                // Setting printcount to 1 on every row of the order sends the next scan into the
                // printcount > 0 branch, where a 总工序 log older than an hour leads to the
                // completion offer.
                sql = @"update Afterprocess set updatedate=getdate(),printcount=1 where orderid=@orderId";
                DBHelper.ExcuteNonQuery(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@orderId", orderBean.ThirdPlatformOrderNo) });

                // IsNewPrint.IsNewP chooses between the two ticket printers. Both receive the same
                // arguments, including proErrMsg and the start date formatted as yyyy-MM-dd
                // HH:mm:ss.
                if (IsNewPrint.IsNewP)
                {
                    Util.PrintOrder.PrintProNew(orderBean.ThirdPlatformOrderNo, Convert.ToString(orderBean.UserId), orderBean.CytMallId, proErrMsg, orderBean.Qitems, orderBean.PrintFileName, orderBean.OrderNum, YinorderSorder.Id, Convert.ToDateTime(orderBean.StartDate).ToString("yyyy-MM-dd HH:mm:ss"));
              
                    if (!string.IsNullOrWhiteSpace(orderBean.Hjg))
                    {
                        // Collects the Hjg entries that mention 牙签, 绳 or 0.6CM红色丝带, joined with no
                        // separator. For example, "插牙签,贴膜,穿绳" gives "插牙签穿绳", which is passed to
                        // toyyts; nothing is passed when no entry matches.
                        var proc = "";
                        var hjgarr = orderBean.Hjg.Split(',');
                        for (int i = 0; i < hjgarr.Length; i++)
                        {
                            if (hjgarr[i].Contains("牙签") || hjgarr[i].Contains("绳") || hjgarr[i].Contains("0.6CM红色丝带"))
                            {
                                proc += hjgarr[i];
                            }
                        }
                        if (proc != "") toyyts(proc);
                    }
                }
                else
                {
                    // Older printer path; the Hjg handling after it is the same as above.
                    Util.PrintOrder.PrintPro(orderBean.ThirdPlatformOrderNo, Convert.ToString(orderBean.UserId), orderBean.CytMallId, proErrMsg, orderBean.Qitems, orderBean.PrintFileName, orderBean.OrderNum, YinorderSorder.Id, Convert.ToDateTime(orderBean.StartDate).ToString("yyyy-MM-dd HH:mm:ss"));
             
                    if (!string.IsNullOrWhiteSpace(orderBean.Hjg))
                    {
                        var proc = "";
                        var hjgarr = orderBean.Hjg.Split(',');
                        for (int i = 0; i < hjgarr.Length; i++)
                        {
                            if (hjgarr[i].Contains("牙签") || hjgarr[i].Contains("绳") || hjgarr[i].Contains("0.6CM红色丝带"))
                            {
                                proc += hjgarr[i];
                            }
                        }
                        if (proc != "") toyyts(proc);
                    }
                }
            }
            else
            {
                // A non-empty result from GetOrderByHP selects the branch that also updates merge
                // records after saving; a null or empty result goes to the plain save below.
                IList<sTsHpOrder> hpOrders = Util.Order.GetOrderByHP(orderBean.CytMallId);
                if (hpOrders != null && hpOrders.Count > 0)
                {
                    // The merge fields on orderBean are cleared before the save, so the record is
                    // stored without them; the merge lookup below reads the LogisticsOrder table
                    // instead.
                    orderBean.MergeOrderIdInfos = "";
                    orderBean.MergeOrderIds = "";
                    // On success, saverecordid holds the new store record ID used by the log,
                    // print and prompt calls. On failure only "保存失败" is shown.
                    bool saved = Util.Order.SaveOrderBySql(orderBean, ref saverecordid, Convert.ToInt32(UserId), logcontent, ShuakaUser.MyName + "-打卡扫码入仓", ShuakaUser.MyName);
                    if (saved)
                    {
                        // Any exception raised after a successful save, whether in logging, merge
                        // updates or printing, is caught and shown with the caption 错误2.
                        // Statements that already ran are not undone.
                        try
                        {
                            orderBll.SaveLoginfo(UserInfo, UserInfo + "-手工输入入仓-保存入仓-主窗口操作，订单号：" + orderBean.CytMallId + (YinorderSorder.Id == 0 ? "" : "，子订单：" + YinorderSorder.Id) + ",生产订单号：" + orderBean.ThirdPlatformOrderNo + ",入仓ID：" + saverecordid);

                            // Finds auto-merged logistics orders whose MergeOrderIds contains this
                            // mall ID as a substring, newest first.
                            sql = @"SELECT cytmallid,MergeOrderIds,CreateDate FROM [NORVIVIA_YJ].[dbo].[LogisticsOrder] where MergeOrderIds is not null 
                                and MergeOrderIds!='' and MergeOrderIds like '%'+@mallId+'%'  and isauto=1 order by CreateDate desc";
                            DataTable mergeDt = DBHelper.GetDataTable(sql, DBHelper.yjconnstr, new SqlParameter[] { new SqlParameter("@mallId", Convert.ToString((object)orderBean.CytMallId)) });
                            if (mergeDt != null && mergeDt.Rows != null && mergeDt.Rows.Count > 0)
                            {
                                string mergeOrderIds = "";
                                bool isToday = true;
                                // Both paths break on the first row, so isToday and mergeOrderIds
                                // come only from the newest row: a date of today keeps the merge,
                                // and an older date rebuilds it.
                                foreach (DataRow mergeRow in mergeDt.Rows)
                                {
                                    string createDate = Convert.ToDateTime(mergeRow["CreateDate"]).ToShortDateString();
                                    if (createDate == DateTime.Now.ToShortDateString())
                                    {
                                        isToday = true;
                                        mergeOrderIds = Convert.ToString(mergeRow["MergeOrderIds"]);
                                        break;
                                    }
                                    isToday = false;
                                    mergeOrderIds = Convert.ToString(mergeRow["MergeOrderIds"]);
                                    break;
                                }
                                // Joins the cytmallid of every matching row; for example, rows 101
                                // and 102 give "101,102". This becomes the new merge list when the
                                // newest row is not from today.
                                string mallIds = "";
                                foreach (DataRow mergeRow in mergeDt.Rows)
                                {
                                    string mallId = Convert.ToString(mergeRow["cytmallid"]);
                                    mallIds += mallId + ",";
                                }
                                mallIds = mallIds.TrimEnd(',');

                                if (isToday)
                                {
                                    List<SqlParameter> mergeParams = new List<SqlParameter> { new SqlParameter("@mergeIds", mergeOrderIds) };
                                    List<string> mergeParamNames = new List<string>();
                                    // Each non-blank ID gets its own parameter named by its
                                    // position, keeping the IN list parameterized. For example,
                                    // "101, ,103" gives @cytId0 and @cytId2.
                                    string[] mergeIdParts = mergeOrderIds.Split(',');
                                    for (int k = 0; k < mergeIdParts.Length; k++)
                                    {
                                        string part = mergeIdParts[k].Trim();
                                        if (part == "") continue;
                                        string paramName = "@cytId" + k;
                                        mergeParamNames.Add(paramName);
                                        mergeParams.Add(new SqlParameter(paramName, part));
                                    }
                                    // All listed logistics orders get isauto=1, and the newest
                                    // row's merge list is written to both merge columns.
                                    sql = string.Format("update LogisticsOrder set isauto=1,MergeOrderIds=@mergeIds,MergeOrderIdInfos=@mergeIds where cytmallid in ({0})", string.Join(",", mergeParamNames.ToArray()));
                                    DBHelper.ExcuteNonQuery(sql, DBHelper.yjconnstr, mergeParams.ToArray());
                                    // Called with the sub-order ID only on the same-day merge
                                    // path; the rebuild path below does not call it.
                                    orderBll.SaveYinordersorder(YinorderSorder.Id);
                                    // Printing is skipped for platform ID "2". Otherwise the store
                                    // record is printed with datetype, and the Hjg items are
                                    // collected as in the blocked branch.
                                    if (ThirdPlatformId != "2")
                                    {
                                        if (IsNewPrint.IsNewP)
                                        {
                                            Util.PrintOrder.PrintNew(saverecordid.ToString(), ThirdPlatformId, YinorderSorder.Id, datetype);
                                            if (!string.IsNullOrWhiteSpace(orderBean.Hjg))
                                            {
                                                var proc = "";
                                                var hjgarr = orderBean.Hjg.Split(',');
                                                for (int i = 0; i < hjgarr.Length; i++)
                                                {
                                                    if (hjgarr[i].Contains("牙签") || hjgarr[i].Contains("绳") || hjgarr[i].Contains("0.6CM红色丝带"))
                                                    {
                                                        proc += hjgarr[i];
                                                    }
                                                }
                                                if (proc != "") toyyts(proc);
                                            }
                                        }
                                        else
                                        {
                                            Util.PrintOrder.Print(saverecordid.ToString(), ThirdPlatformId, YinorderSorder.Id, datetype);
                                            if (!string.IsNullOrWhiteSpace(orderBean.Hjg))
                                            {
                                                var proc = "";
                                                var hjgarr = orderBean.Hjg.Split(',');
                                                for (int i = 0; i < hjgarr.Length; i++)
                                                {
                                                    if (hjgarr[i].Contains("牙签") || hjgarr[i].Contains("绳") || hjgarr[i].Contains("0.6CM红色丝带"))
                                                    {
                                                        proc += hjgarr[i];
                                                    }
                                                }
                                                if (proc != "") toyyts(proc);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // When the newest row is not from today, the merge group is
                                    // rebuilt from the cytmallid values collected above and
                                    // replaces the old list wherever it appears.
                                    string newMergeIds = mallIds;
                                    sql = @"update LogisticsOrder set isauto=1,MergeOrderIds=@newIds,MergeOrderIdInfos=@newIds where MergeOrderIds=@oldIds";
                                    DBHelper.ExcuteNonQuery(sql, DBHelper.yjconnstr, new SqlParameter[] { new SqlParameter("@newIds", newMergeIds), new SqlParameter("@oldIds", mergeOrderIds) });
                                    string mergeMemo = "印捷合并订单【" + newMergeIds + "】一起发货；";
                                    // On the kiyconnstr database, removes the old merge note from
                                    // the delivery memo and appends the new note built from
                                    // newMergeIds.
                                    sql = @"update Himall_orders set  MergeOrderIds=@newIds,DeliveryMemo=REPLACE(DeliveryMemo,'印捷合并订单【'+@oldIds+'】一起发货；','')+@memo where MergeOrderIds=@oldIds";
                                    DBHelper.ExcuteNonQuery(sql, DBHelper.kiyconnstr, new SqlParameter[] { new SqlParameter("@newIds", newMergeIds), new SqlParameter("@oldIds", mergeOrderIds), new SqlParameter("@memo", mergeMemo) });
                                    // Writes one operation log row per ID in the new list, using
                                    // the login name or a fixed fallback when the name is blank.
                                    foreach (string mergeId in newMergeIds.Split(','))
                                    {
                                        string operatorName = string.IsNullOrWhiteSpace(UserName) ? "印捷入仓" : UserName;
                                        sql = @"INSERT INTO Himall_OrderOperationLogs ([OrderId] ,[Operator]  ,[OperateDate]  ,[OperateContent]) 
                                            VALUES (@orderId ,@operator,getdate(),@content) ";
                                        DBHelper.ExcuteNonQuery(sql, DBHelper.kiyconnstr, new SqlParameter[] { new SqlParameter("@orderId", mergeId), new SqlParameter("@operator", operatorName), new SqlParameter("@content", mergeMemo) });
                                    }
                                    // The IDs from the first GetOrderByHP entry have their merge
                                    // cleared and the new merge note removed from their memo, each
                                    // with a log row. Only that first entry is used.
                                    foreach (string hpId in hpOrders[0].ids.Split(','))
                                    {
                                        string oldMemo = "印捷合并订单【" + newMergeIds + "】一起发货；";
                                        sql = @"update Himall_orders set  MergeOrderIds='',DeliveryMemo=REPLACE(DeliveryMemo,@memo,'') where id=@id";
                                        DBHelper.ExcuteNonQuery(sql, DBHelper.kiyconnstr, new SqlParameter[] { new SqlParameter("@memo", oldMemo), new SqlParameter("@id", hpId) });
                                        string operatorName = string.IsNullOrWhiteSpace(UserName) ? "印捷入仓" : UserName;
                                        sql = @"INSERT INTO Himall_OrderOperationLogs ([OrderId] ,[Operator]  ,[OperateDate]  ,[OperateContent]) 
                                            VALUES (@orderId ,@operator,getdate(),'已取消原有合并') ";
                                        DBHelper.ExcuteNonQuery(sql, DBHelper.kiyconnstr, new SqlParameter[] { new SqlParameter("@orderId", hpId), new SqlParameter("@operator", operatorName) });
                                    }
                                    // After the rebuild, a modal prompt centered on this form
                                    // shows the first entry's IDs, recipient, phone and full
                                    // address.
                                    sPromptBox promptBox = new sPromptBox(hpOrders[0].ids, hpOrders[0].ShipTo, hpOrders[0].CellPhone, hpOrders[0].RegionFullName + hpOrders[0].Address, saverecordid.ToString(), ThirdPlatformId, orderBean.CytMallId, UserName);
                                    promptBox.StartPosition = FormStartPosition.CenterParent;
                                    promptBox.ShowDialog();
                                }
                            }
                            else
                            {
                                // When no matching logistics order exists, the same prompt is
                                // shown without any merge update or printing.
                                sPromptBox promptBox = new sPromptBox(hpOrders[0].ids, hpOrders[0].ShipTo, hpOrders[0].CellPhone, hpOrders[0].RegionFullName + hpOrders[0].Address, saverecordid.ToString(), ThirdPlatformId, orderBean.CytMallId, UserName);
                                promptBox.StartPosition = FormStartPosition.CenterParent;
                                promptBox.ShowDialog();
                            }
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.Message, "错误2");
                        }
                    }
                    else
                    {
                        MessageBox.Show("保存失败");
                    }
                }
                else
                {
                    // Plain save path for orders without a GetOrderByHP result.
                    bool saved = Util.Order.SaveOrderBySql(orderBean, ref saverecordid, Convert.ToInt32(UserId), logcontent, ShuakaUser.MyName + "-打卡扫码入仓", ShuakaUser.MyName);
                    if (saved)
                    {
                        try
                        {
                            orderBll.SaveLoginfo(UserInfo, UserInfo + "-手工输入入仓-保存入仓-主窗口操作，订单号：" + orderBean.CytMallId + (YinorderSorder.Id == 0 ? "" : "，子订单：" + YinorderSorder.Id) + ",生产订单号：" + orderBean.ThirdPlatformOrderNo + ",入仓ID：" + saverecordid);
                            orderBll.SaveYinordersorder(YinorderSorder.Id);
                            if (ThirdPlatformId != "2")
                            {
                                // wsCount stays 0 unless the card holder ID matches the fixed
                                // value checked below. A positive count routes to ToWebSocket
                                // instead of printing.
                                int wsCount = 0;
                                if (ShuakaUser.Id == 1366)
                                {
                                    // For the fixed user ID, the count query runs only if the mall
                                    // operation log holds the given success entry for this order;
                                    // without it, wsCount stays 0.
                                    if (orderBean.UserId == 77886)
                                    {
                                        sql = "select count(1) from Himall_OrderOperationLogs where OperateContent = '领淘调用接口下单成功' and orderid=@orderId";
                                        int logCount = Convert.ToInt32(DBHelper.GetDataTable(sql, DBHelper.kiyconnstr, new SqlParameter[] { new SqlParameter("@orderId", orderBean.CytMallId) }).Rows[0][0]);
                                        if (logCount == 0)
                                        {
                                            wsCount = 0;
                                        }
                                        else
                                        {
                                            // Counts this order when its mall order is unmerged,
                                            // has remindtype 1 and its pinbantype is 轮转机拼版; any
                                            // positive result suppresses printing.
                                            sql = @"select count(1) from [Lanrarel_System].[dbo].[YinOrder] yo inner join cytmall.Lanrarel_Mall.dbo.himall_orders ho on yo.cytmallid=ho.id 
                                    where (ho.MergeOrderIds is null or ho.MergeOrderIds='') and isnull(yo.pinbantype,'')='轮转机拼版'   and ho.remindtype=1  and  yo.cytmallid=@mallId";
                                            wsCount = Convert.ToInt32(DBHelper.GetDataTable(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@mallId", orderBean.CytMallId) }).Rows[0][0]);
                                        }
                                    }
                                    else
                                    {
                                        sql = @"select count(1) from [Lanrarel_System].[dbo].[YinOrder] yo inner join cytmall.Lanrarel_Mall.dbo.himall_orders ho on yo.cytmallid=ho.id 
                                    where (ho.MergeOrderIds is null or ho.MergeOrderIds='') and isnull(yo.pinbantype,'')='轮转机拼版'   and ho.remindtype=1  and  yo.cytmallid=@mallId";
                                        wsCount = Convert.ToInt32(DBHelper.GetDataTable(sql, DBHelper.cytconnstr, new SqlParameter[] { new SqlParameter("@mallId", orderBean.CytMallId) }).Rows[0][0]);
                                    }
                                }
                                if (wsCount > 0)
                                {
                                    // Sends the mall order ID with the fixed suffix; for example,
                                    // 12345 gives "12345|99999999".
                                    ToWebSocket(orderBean.CytMallId.ToString() + "|99999999");
                                }
                                else
                                {
                                    // Same printer choice and Hjg collection as in the merge
                                    // branch.
                                    if (IsNewPrint.IsNewP)
                                    {
                                        Util.PrintOrder.PrintNew(saverecordid.ToString(), ThirdPlatformId, YinorderSorder.Id, datetype);
                                        if (!string.IsNullOrWhiteSpace(orderBean.Hjg))
                                        {
                                            var proc = "";
                                            var hjgarr = orderBean.Hjg.Split(',');
                                            for (int i = 0; i < hjgarr.Length; i++)
                                            {
                                                if (hjgarr[i].Contains("牙签") || hjgarr[i].Contains("绳") || hjgarr[i].Contains("0.6CM红色丝带"))
                                                {
                                                    proc += hjgarr[i];
                                                }
                                            }
                                            if (proc != "") toyyts(proc);
                                        }
                                    }
                                    else
                                    {
                                        Util.PrintOrder.Print(saverecordid.ToString(), ThirdPlatformId, YinorderSorder.Id, datetype);
                                        if (!string.IsNullOrWhiteSpace(orderBean.Hjg))
                                        {
                                            var proc = "";
                                            var hjgarr = orderBean.Hjg.Split(',');
                                            for (int i = 0; i < hjgarr.Length; i++)
                                            {
                                                if (hjgarr[i].Contains("牙签") || hjgarr[i].Contains("绳") || hjgarr[i].Contains("0.6CM红色丝带"))
                                                {
                                                    proc += hjgarr[i];
                                                }
                                            }
                                            if (proc != "") toyyts(proc);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            // Exceptions on this path are shown with the caption 错误3, which tells
                            // them apart from the merge path's 错误2.
                            MessageBox.Show(err.Message, "错误3");
                        }
                    }
                    else
                    {
                        MessageBox.Show("保存失败");
                    }
                }
            }
            // Reached by every path that got past the input checks, whether the order was blocked,
            // saved, or failed to save.
            InitCtrl();
            return;
        }
    }
}
