/*
 * Saves the order currently loaded in the form into the warehouse and then runs the follow-up
 * steps. It checks that an order is loaded, fills in a missing receive region from the address,
 * and picks the warehouse memo by role. It then branches on whether Util.Order.GetOrderByHP
 * returns rows for the order. If it does, the save is followed by reconciling the newest automatic
 * merge record that lists the order. If it does not, the save is followed by marking the sub-order
 * done and printing, or sending a WebSocket message instead. Any exception after a successful save
 * is shown in a message box and the controls are reset through InitCtrl.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SysWarehouse.Socket.Common;
using System.Collections;
using SysWarehouse.Socket;
using SysWarehouse.Model;
using System.Data.SqlClient;
using DBHelper = LogisticsSystemBll.Helper.DBHelper;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class BGJOrder : CCWin.CCSkinMain
    {
        /// <summary>
        /// 保存订单
        /// </summary>
        public void SaveRecord(int isshowhjg)
        {
            // A query must have filled orderBean first; without a CytMallId there is nothing to
            // save, so the method stops before touching the database.
            if (orderBean == null || orderBean.CytMallId == null)
            {
                MessageBox.Show("请先查询订单信息!");
                return;
            }

            // The quantity is forced to 1 on every save, whatever the query loaded.
            orderBean.Goods_Qty = 1;

            //未设置收货区域时，按地址识别香港、澳门区域
            if (orderBean.ReceiveRegionId == null || Convert.ToInt32(orderBean.ReceiveRegionId) == 0)
            {
                // The region is guessed from the address only when it is null or parses to 0. An
                // address containing 香港 gets one fixed id, one containing 澳门 gets another, and
                // anything else is stored as "0".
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

            // SaveOrderBySql fills this through ref with the new warehouse-entry id. Both the log
            // text and the print calls use it as the record to print.
            int result = 0;
            // Default memo; users whose RoleId equals RoleInfo.担当 get a memo built from
            // ThirdPlatformName instead.
            string orderemo = "订单入仓:南海总仓(省内预计次日到达,省外预计2~3日到达)";
            if (RoleId == Convert.ToInt32(RoleInfo.担当))
            {
                orderemo = "订单生成:" + ThirdPlatformName;
            }
            // The row count decides which of the two save paths below runs, and list[0] supplies
            // the ids and address shown in the prompt box.
            IList<sTsHpOrder> list = Util.Order.GetOrderByHP(Convert.ToString(orderBean.CytMallId));
            //检测是否存在该单
            if (list != null && list.Count > 0)
            {
                // The merge fields are blanked before this path saves; the merge state is rebuilt
                // afterwards from the LogisticsOrder records found below.
                orderBean.MergeOrderIdInfos = "";
                orderBean.MergeOrderIds = "";
                //订单入仓
                bool success = Util.Order.SaveOrderBySql(orderBean, ref result, Convert.ToInt32(UserId), orderemo, ShuakaUser.MyName + "-打卡扫码入仓", ShuakaUser.MyName);
                if (success)
                {
                    //写日志
                    try
                    {
                        // The sub-order part of the log text is added only when YinorderSorder.Id
                        // is non-zero.
                        orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-保存入仓-不干胶大版操作，订单号：" + orderBean.CytMallId + (YinorderSorder.Id==0?"":"，子订单："+YinorderSorder.Id) + ",生产订单号：" + orderBean.ThirdPlatformOrderNo + ",入仓ID：" + result);

                        //查找包含该订单的自动合并记录
                        string sql = @"SELECT CytMallId,MergeOrderIds,CreateDate FROM [NORVIVIA_YJ].[dbo].[LogisticsOrder] 
                    where MergeOrderIds is not null and MergeOrderIds!='' and isauto=1 and ','+MergeOrderIds+',' like '%,'+@LanrarelMallId+',%' order by CreateDate desc";
                        // Each id is wrapped in commas on both sides so only whole ids match. For
                        // example, MergeOrderIds "101,102" becomes ",101,102,", which matches
                        // "%,102,%" for 102 but not "%,10,%" for 10.
                        DataTable dt = DBHelper.GetDataTable(sql, DBHelper.yjconnstr, new SqlParameter[] { new SqlParameter("@LanrarelMallId", Convert.ToString(orderBean.CytMallId)) });
                        if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
                        {
                            // Rows come newest first, so only the most recent record's
                            // MergeOrderIds and CreateDate drive the choice below.
                            DataRow first = dt.Rows[0];
                            string mergeOrderIds = Convert.ToString(first["MergeOrderIds"]);
                            // Same-day is judged by comparing short date strings from the local
                            // clock, so the time of day is ignored.
                            bool isToday = Convert.ToDateTime(first["CreateDate"]).ToShortDateString() == DateTime.Now.ToShortDateString();

                            // Gathers the CytMallId of every matching record into one list. For
                            // example, rows 101 and 102 give "101,102," and then "101,102" after
                            // the trailing comma is trimmed.
                            string lanrarelMallIds = "";
                            foreach (DataRow row in dt.Rows)
                            {
                                lanrarelMallIds += Convert.ToString(row["CytMallId"]) + ",";
                            }
                            lanrarelMallIds = lanrarelMallIds.TrimEnd(',');

                            if (isToday)
                            {
                                //当天的合并，沿用原合并信息
                                string[] mergeIdArr = mergeOrderIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                List<SqlParameter> mergeParams = new List<SqlParameter>();
                                mergeParams.Add(new SqlParameter("@MergeOrderIds", mergeOrderIds));
                                List<string> inNames = new List<string>();
                                for (int k = 0; k < mergeIdArr.Length; k++)
                                {
                                    string paramName = "@CytMallId" + k;
                                    inNames.Add(paramName);
                                    mergeParams.Add(new SqlParameter(paramName, mergeIdArr[k].Trim()));
                                }
                                // Every order named in the newest merge string gets that same
                                // string written back as both MergeOrderIds and MergeOrderIdInfos,
                                // with isauto set to 1.
                                sql = string.Format("update LogisticsOrder set isauto=1,MergeOrderIds=@MergeOrderIds,MergeOrderIdInfos=@MergeOrderIds where cytmallid in ({0})", string.Join(",", inNames.ToArray()));
                                DBHelper.ExcuteNonQuery(sql, DBHelper.yjconnstr, mergeParams.ToArray());
                                //修改子订单完成状态
                                orderBll.SaveYinordersorder(YinorderSorder.Id);
                                // Printing, the consumables prompt and SoveYdhInfo are all skipped
                                // when ThirdPlatformId is "2". UpdDaBan still runs for that
                                // platform.
                                if (ThirdPlatformId != "2")
                                {
                                    //打印
                                    if (IsNewPrint.IsNewP)
                                    {
                                        Util.PrintOrder.PrintNew(result.ToString(), ThirdPlatformId, YinorderSorder.Id, isshowhjg);
                                    }
                                    else
                                    {
                                        Util.PrintOrder.Print(result.ToString(), ThirdPlatformId, YinorderSorder.Id, isshowhjg);
                                    }
                                    // Only items containing one of the three listed substrings are
                                    // kept, and they are joined with no separator. For example,
                                    // "A牙签,B,C绳" gives "A牙签C绳", which is passed to toyyts. If
                                    // nothing matches, toyyts is not called.
                                    if (!string.IsNullOrWhiteSpace(orderBean.Hjg))  //有牙签等耗材
                                    {
                                        string hjg = "";
                                        string[] hjgr = orderBean.Hjg.Split(',');
                                        for (int i = 0; i < hjgr.Length; i++)
                                        {
                                            if (hjgr[i].Contains("牙签") || hjgr[i].Contains("绳") || hjgr[i].Contains("0.6CM红色丝带"))
                                            {
                                                hjg += hjgr[i];
                                            }
                                        }
                                        if (hjg != "")
                                            toyyts(hjg);
                                    }
                                    Util.Order.SoveYdhInfo(txt_selectValue.Text.Trim());
                                }
                                UpdDaBan();//自动生成拼版信息
                            }
                            else
                            {
                                //非当天的合并，按现有订单重新合并
                                sql = "update LogisticsOrder set isauto=1,MergeOrderIds=@NewIds,MergeOrderIdInfos=@NewIds where MergeOrderIds=@OldIds";
                                // Records whose MergeOrderIds equals the old string exactly are
                                // moved to the list rebuilt from the matching records.
                                DBHelper.ExcuteNonQuery(sql, DBHelper.yjconnstr, new SqlParameter[] { new SqlParameter("@NewIds", lanrarelMallIds), new SqlParameter("@OldIds", mergeOrderIds) });
                                string mergeMemo = "印捷合并订单【" + lanrarelMallIds + "】一起发货；";
                                // On the mall side, the old merge sentence is removed from
                                // DeliveryMemo and the new one is appended. This works because the
                                // old sentence was built with the same wording around the old ids.
                                sql = "update Himall_orders set  MergeOrderIds=@NewIds,DeliveryMemo=REPLACE(DeliveryMemo,'印捷合并订单【'+@OldIds+'】一起发货；','')+@Memo where MergeOrderIds=@OldIds";
                                DBHelper.ExcuteNonQuery(sql, DBHelper.kiyconnstr, new SqlParameter[] { new SqlParameter("@NewIds", lanrarelMallIds), new SqlParameter("@OldIds", mergeOrderIds), new SqlParameter("@Memo", mergeMemo) });
                                // Writes one operation log per merged order. The operator name
                                // falls back to the literal 印捷入仓 when UserName is blank.
                                foreach (string orderId in lanrarelMallIds.Split(','))
                                {
                                    string operatorName = string.IsNullOrWhiteSpace(UserName) ? "印捷入仓" : UserName;
                                    sql = @"INSERT INTO Himall_OrderOperationLogs ([OrderId] ,[Operator]  ,[OperateDate]  ,[OperateContent]) 
                                            VALUES (@OrderId ,@Operator,getdate(),@OperateContent) ";
                                    DBHelper.ExcuteNonQuery(sql, DBHelper.kiyconnstr, new SqlParameter[] { new SqlParameter("@OrderId", orderId), new SqlParameter("@Operator", operatorName), new SqlParameter("@OperateContent", mergeMemo) });
                                }
                                // This loop runs after the one above, so any id in both
                                // list[0].ids and the new list ends with MergeOrderIds cleared and
                                // the new merge sentence removed from its DeliveryMemo.
                                foreach (string orderId in list[0].ids.Split(','))
                                {
                                    // The text is identical to mergeMemo, so REPLACE strips the
                                    // sentence written just above.
                                    string cancelMemo = "印捷合并订单【" + lanrarelMallIds + "】一起发货；";
                                    sql = "update Himall_orders set  MergeOrderIds='',DeliveryMemo=REPLACE(DeliveryMemo,@Memo,'') where id=@Id";
                                    DBHelper.ExcuteNonQuery(sql, DBHelper.kiyconnstr, new SqlParameter[] { new SqlParameter("@Memo", cancelMemo), new SqlParameter("@Id", orderId) });
                                    string operatorName = string.IsNullOrWhiteSpace(UserName) ? "印捷入仓" : UserName;
                                    sql = @"INSERT INTO Himall_OrderOperationLogs ([OrderId] ,[Operator]  ,[OperateDate]  ,[OperateContent]) 
                                            VALUES (@OrderId ,@Operator,getdate(),'已取消原有合并') ";
                                    DBHelper.ExcuteNonQuery(sql, DBHelper.kiyconnstr, new SqlParameter[] { new SqlParameter("@OrderId", orderId), new SqlParameter("@Operator", operatorName) });
                                }

                                // In this path the prompt box replaces the direct printing of the
                                // same-day path, and it receives the warehouse-entry id, platform,
                                // order ids and address from list[0]. The closing 1 is passed
                                // unchanged as the last argument.
                                sPromptBox dialog =
                                    new sPromptBox(list[0].ids, list[0].ShipTo, list[0].CellPhone, list[0].RegionFullName + list[0].Address, result.ToString(), ThirdPlatformId, Convert.ToString(orderBean.CytMallId), txt_selectValue.Text.Trim(), UserName, orderBean.DaBanNo, 1);
                                dialog.StartPosition = FormStartPosition.CenterParent;
                                dialog.ShowDialog();
                            }
                        }
                        else
                        {
                            // No automatic merge record lists this order, so the prompt box is
                            // shown with the order's own details.
                            sPromptBox dialog =
                                new sPromptBox(list[0].ids, list[0].ShipTo, list[0].CellPhone, list[0].RegionFullName + list[0].Address, result.ToString(), ThirdPlatformId, Convert.ToString(orderBean.CytMallId), txt_selectValue.Text.Trim(), UserName, orderBean.DaBanNo, 1);
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            dialog.ShowDialog();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The save call returned true before this point, and nothing in this catch
                        // reverses it. Only the message is shown and the form is reset.
                        MessageBox.Show(ex.Message.ToString(), "错误");
                        InitCtrl();
                    }
                }
                else
                {
                    // A false return from SaveOrderBySql ends both paths the same way: a message,
                    // then InitCtrl.
                    MessageBox.Show("保存失败");
                    InitCtrl();
                }
            }
            else
            {
                //订单入仓
                bool success = Util.Order.SaveOrderBySql(orderBean, ref result, Convert.ToInt32(UserId), orderemo, ShuakaUser.MyName + "-打卡扫码入仓", ShuakaUser.MyName);
                if (success)
                {
                    //写日志
                    try
                    {
                        // This is the path with no existing rows from GetOrderByHP. Logging and
                        // the sub-order status update run for every platform here.
                        orderBll.SaveLoginfo(ShuakaUser.MyName, ShuakaUser.MyName + "-扫码入仓-保存入仓-不干胶大版操作，订单号：" + orderBean.CytMallId + (YinorderSorder.Id == 0 ? "" : "，子订单：" + YinorderSorder.Id) + ",生产订单号：" + orderBean.ThirdPlatformOrderNo + ",入仓ID：" + result);
                        //修改子订单完成状态
                        orderBll.SaveYinordersorder(YinorderSorder.Id);

                        if (ThirdPlatformId != "2")
                        {
                            // Isdk stays 0 unless the card user's Id is 1366, so every other user
                            // goes straight to printing.
                            var Isdk = 0;
                            if (ShuakaUser.Id == 1366)
                            {
                                string sql = "";
                                // For this order owner, an order whose logs lack the given
                                // OperateContent text keeps Isdk at 0 and is printed. Otherwise
                                // the same count query as the else branch decides.
                                if (orderBean.UserId == 77886)
                                {
                                    // The order id is formatted straight into the SQL text here,
                                    // unlike the parameterised queries above.
                                    sql = string.Format("select count(1) from Himall_OrderOperationLogs where OperateContent = '领淘调用接口下单成功' and orderid={0}", orderBean.CytMallId);
                                    //订单是否调过接口
                                    int apiCalls = DBHelper.ExecuteScalar(sql, DBHelper.kiyconnstr);
                                    if (apiCalls == 0)  //未调过接口
                                    {
                                        Isdk = 0;
                                    }
                                    else  //已调过接口
                                    {
                                        // Counts YinOrder rows for this order whose mall order has
                                        // no MergeOrderIds, has remindtype 1 and has the given
                                        // pinbantype. The query runs on cytconnstr and reaches the
                                        // mall table through a four-part name.
                                        sql = string.Format(@"select count(1) from [Lanrarel_System].[dbo].[YinOrder] yo inner join cytmall.Lanrarel_Mall.dbo.himall_orders ho on yo.cytmallid=ho.id 
                                    where (ho.MergeOrderIds is null or ho.MergeOrderIds='') and isnull(yo.pinbantype,'')='轮转机拼版'   and ho.remindtype=1  and  yo.cytmallid={0}", orderBean.CytMallId);
                                        Isdk = DBHelper.ExecuteScalar(sql, DBHelper.cytconnstr);
                                    }
                                }
                                else
                                {
                                    sql = string.Format(@"select count(1) from [Lanrarel_System].[dbo].[YinOrder] yo inner join cytmall.Lanrarel_Mall.dbo.himall_orders ho on yo.cytmallid=ho.id 
                                    where (ho.MergeOrderIds is null or ho.MergeOrderIds='') and isnull(yo.pinbantype,'')='轮转机拼版'   and ho.remindtype=1  and  yo.cytmallid={0}", orderBean.CytMallId);
                                    Isdk = DBHelper.ExecuteScalar(sql, DBHelper.cytconnstr);
                                }
                            }

                            // A positive count sends "<CytMallId>|99999999" over the WebSocket
                            // instead of printing, and the consumables prompt is skipped as well.
                            if (Isdk > 0)
                            {
                                ToWebSocket(orderBean.CytMallId.ToString() + "|99999999");
                            }
                            else
                            {
                                //打印
                                if (IsNewPrint.IsNewP)
                                {
                                    // IsNewPrint.IsNewP chooses between the two print routines,
                                    // and both receive the same arguments.
                                    Util.PrintOrder.PrintNew(result.ToString(), ThirdPlatformId, YinorderSorder.Id, isshowhjg);
                                }
                                else
                                {
                                    Util.PrintOrder.Print(result.ToString(), ThirdPlatformId, YinorderSorder.Id, isshowhjg);
                                }
                                // Applies the same consumables filter as the merge path: matching
                                // items are joined with no separator and passed to toyyts.
                                if (!string.IsNullOrWhiteSpace(orderBean.Hjg))  //有牙签等耗材
                                {
                                    string hjg = "";
                                    string[] hjgr = orderBean.Hjg.Split(',');
                                    for (int i = 0; i < hjgr.Length; i++)
                                    {
                                        if (hjgr[i].Contains("牙签") || hjgr[i].Contains("绳") || hjgr[i].Contains("0.6CM红色丝带"))
                                        {
                                            hjg += hjgr[i];
                                        }
                                    }
                                    if (hjg != "")
                                        toyyts(hjg);
                                }
                            }

                            // This runs whether the order was printed or sent over the WebSocket,
                            // but only when ThirdPlatformId is not "2".
                            Util.Order.SoveYdhInfo(txt_selectValue.Text.Trim());
                        }

                        // Runs for every platform once logging and the status update have
                        // succeeded; an earlier exception skips it.
                        UpdDaBan();//自动生成拼版信息
                    }
                    catch (Exception ex)
                    {
                        // Errors from logging, SQL, printing or the WebSocket all land here after
                        // the save has already returned true.
                        MessageBox.Show(ex.Message.ToString(), "错误");
                        InitCtrl();
                    }
                }
                else
                {
                    // Same failure handling as the first path: the message is shown and the
                    // controls are reset.
                    MessageBox.Show("保存失败");
                    InitCtrl();
                }
            }
        }
    }
}
