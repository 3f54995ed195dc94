/*
 * Decides, for the order in orderBean, whether the batch (大版) its orders sit on is finished, and
 * brings the database and the form into line with that. Four batch tables are tried in a fixed
 * order: DaBan, dzdaban, LunDaBan, then mpdaban. The order is found by CytMallId (or a
 * Yinorder_Sorder id) when CytMallId is set, and by the batch number in DaBanNo otherwise. With no
 * open order left, the batch gets flag 60, some tables also get a stop time, and the matching
 * on-screen slot is emptied. Otherwise the batch's orders load into slot 1 or 2, each slot being
 * the dt, DBOrderList, bgdaban, bgdaban*Str and IsOkByClosing fields ending in that digit.
 */
using CCWin;
using LogisticsSystemBll.Helper;
using LogisticsSystemBll.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class BGJOrder : CCSkinMain
    {

        /// <summary>
        /// Doubles each single quote so the value can sit between the quotes of a T-SQL string
        /// literal, e.g. A'1 becomes A''1. Null is returned unchanged, and string.Format then
        /// writes it as an empty string. Only DaBanNo passes through here; CytMallId and
        /// YinorderSorder.Id are written into the SQL text as they are, without quotes.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 检测订单是否封版
        /// </summary>
        public void UpdDaBan()
        {
            // A null orderBean makes the whole method a no-op: nothing is queried and neither slot
            // changes.
            if (orderBean != null)
            {//检测是在封版表,还是酿造大版
                // A non-null CytMallId selects lookup by order. The batch is reached through the
                // order row's DabanID, trying DaBan first and falling through to dzdaban, LunDaBan
                // and mpdaban whenever the existence count for the previous table is zero. The
                // else branch at the bottom looks batches up by DaBanNo instead and follows
                // different counting rules.
                if (orderBean.CytMallId != null)
                {//南方店铺
                    int exsceiAllOrderCount = 0;
                    // Counts orders of this CytMallId whose DabanID points at a DaBan row dated no
                    // earlier than one day before the order was created (subtracting a number from
                    // a datetime in SQL Server subtracts days). CytMallId is appended unquoted, so
                    // its text must form a valid SQL literal. A count above zero means DaBan holds
                    // the batch; zero moves the search to dzdaban.
                    string banexists = "  select count(1) from yinorder y inner join daban db on y.DabanID=db.id where db.mydate>=y.createdate-1 and y.CytMallId=" + orderBean.CytMallId;
                    // A non-zero YinorderSorder.Id switches the lookup to the Yinorder_Sorder row
                    // with that id and its banid column. Unlike the query it replaces, this one
                    // has no date condition. The same switch is made for every DaBan and dzdaban
                    // query in this branch, so the existence test, the count and the list all use
                    // the same source within one call.
                    if (YinorderSorder.Id != 0)
                    {
                        banexists = "  select count(1) from [Yinorder_Sorder] y inner join daban db on y.banid=db.id where y.id=" + YinorderSorder.Id;
                    }
                    // ExecuteScalar yields the count as an int here; the same variable is reset
                    // and reused for each later table.
                    exsceiAllOrderCount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(banexists, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                    if (exsceiAllOrderCount > 0)
                    {
                        // Counts orders on the same batch that are still open: flag below 16 or
                        // one of the listed flag values, and UnusualStatus null or empty. The
                        // batch id comes from a scalar subquery on yinorder by CytMallId, which
                        // SQL Server rejects at run time if it yields more than one row, so one
                        // yinorder row per CytMallId is assumed. The inner join with OrderFlag
                        // leaves out orders whose flag has no OrderFlag row.
                        string exsceibansql = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join DaBan db on y.dabanid=db.id 
                    where db.id=(select dabanid from yinorder where CytMallId={0}) and db.mydate>=y.createdate-1 and (y.flag<16 or y.flag in (62,61,65,66,31,32,33,34,35,36)) and (y.UnusualStatus is null or y.UnusualStatus='') ", orderBean.CytMallId);
                        if (YinorderSorder.Id != 0)
                        {
                            // Yinorder_Sorder form of the open-order count: the batch id comes
                            // from its banid column, DabanID is matched with no date condition,
                            // and the flag and UnusualStatus filter is unchanged.
                            exsceibansql = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join DaBan db on y.dabanid=db.id 
                    where DabanID=(select banid from Yinorder_Sorder where id={0}) and (y.flag<16 or y.flag in (62,61,65,66,31,32,33,34,35,36)) and (y.UnusualStatus is null or y.UnusualStatus='')", YinorderSorder.Id);
                        }
                        int exsceibancount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                        // A count of zero is the closing case for the batch; any other count
                        // reloads the batch's order list into a slot further down.
                        if (exsceibancount == 0)
                        {
                            // A blank DaBanNo leaves nothing to match against the slots, so no
                            // batch is closed. The loading path at the end of this branch fills
                            // DaBanNo, so a batch normally reaches this test with a number stored
                            // by an earlier call.
                            if (!string.IsNullOrWhiteSpace(orderBean.DaBanNo))
                            {
                                // The batch is closed only when its number is showing in slot 1 or
                                // slot 2, and slot 1 is tested first.
                                if (orderBean.DaBanNo == bgdaban1Str)
                                {
                                    // Emptying dt1 and bgdaban1Str together frees slot 1: the
                                    // loading path picks a free slot by testing dt1 for null but
                                    // matches batches by bgdaban1Str, so the two have to change as
                                    // a pair. IsOkByClosing1 drops back to 0, the grid loses its
                                    // data source, and the label keeps only the bare 大版号： prefix.
                                    dt1 = null;
                                    IsOkByClosing1 = 0;
                                    DBOrderList1.DataSource = null;
                                    bgdaban1Str = "";
                                    bgdaban1.Text = "大版号：";

                                    // Writes flag 60 to the DaBan rows carrying this BanNo whose
                                    // mydate is later than ten days ago; a row with the same
                                    // number but an older mydate is not touched. The quote
                                    // doubling keeps a quote inside the number from ending the
                                    // literal early. The slot has already been cleared before this
                                    // statement runs.
                                    exsceibansql = string.Format("update DaBan set flag=60 where BanNo='{0}' and mydate>getdate()-10", EscapeSqlText(orderBean.DaBanNo));
                                    LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                }
                                else if (orderBean.DaBanNo == bgdaban2Str)
                                {
                                    // Slot 2 gets the same reset when the number sits there
                                    // instead. When DaBanNo matches neither slot string, this
                                    // branch changes nothing on screen and writes nothing to the
                                    // database.
                                    dt2 = null;
                                    IsOkByClosing2 = 0;
                                    DBOrderList2.DataSource = null;
                                    bgdaban2Str = "";
                                    bgdaban2.Text = "大版号：";
                                    
                                    // Same ten-day DaBan update as for slot 1. DaBan closes touch
                                    // no timing table, unlike the dzdaban, LunDaBan and mpdaban
                                    // closes further down.
                                    exsceibansql = string.Format("update DaBan set flag=60 where BanNo='{0}' and  mydate>getdate()-10", EscapeSqlText(orderBean.DaBanNo));
                                    LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                }
                            }
                        }
                        else
                        {
                            // Open orders remain, so the whole batch is read for display: order
                            // id, cytmallid, uid, the OrderFlag title, kuans, shuliang and the
                            // batch's banno. This query has no flag or UnusualStatus filter, so
                            // orders already done are listed along with the open ones; only the
                            // one-day date rule and the OrderFlag join narrow it.
                            exsceibansql = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
                        inner join DaBan db on y.dabanid=db.id where db.id=(select dabanid from yinorder where CytMallId={0}) and  db.mydate>=y.createdate-1", orderBean.CytMallId);
                            if (YinorderSorder.Id != 0)
                            {
                                // Yinorder_Sorder form of the list, keyed by its banid and again
                                // without a date condition.
                                exsceibansql = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
                        inner join DaBan db on y.dabanid=db.id where DabanID=(select banid from Yinorder_Sorder where id={0})", YinorderSorder.Id);
                            }
                            DataTable ddt = LogisticsSystemBll.Helper.DBHelper.GetDataTable(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                            // A null table, missing rows or zero rows leave both slots and
                            // orderBean.DaBanNo exactly as they were.
                            if (ddt != null && ddt.Rows != null && ddt.Rows.Count > 0)
                            {
                                // Every row carries the same banno because the query is restricted
                                // to one batch id, so the first row stands for the whole table.
                                string banno = ddt.Rows[0]["banno"].ToString();
                                // Slot choice: a slot already showing this banno is refreshed in
                                // place, slot 1 checked before slot 2; otherwise the first empty
                                // slot takes it. Example: slot 1 shows A and slot 2 is empty.
                                // Loading A refreshes slot 1, loading B fills slot 2, and a later
                                // batch C then finds no slot and is not shown, though
                                // orderBean.DaBanNo is still set to C.
                                if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                                {
                                    //列表一赋值
                                    IsOkByClosing1++;
                                    // IsOkByClosing1 has just gone up by one, so it counts how
                                    // many times slot 1 has been loaded since it was last cleared:
                                    // three refreshes of batch A give 3, and closing A sets it
                                    // back to 0.
                                    dt1 = ddt;
                                    DBOrderList1.DataSource = dt1;
                                    // The label shows 大版号： followed by the number, e.g. 大版号：A,
                                    // while bgdaban1Str keeps the bare number for the matching
                                    // tests above and for the close test.
                                    bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                    bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                }
                                else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                                {
                                    //列表二赋值
                                    IsOkByClosing2++;
                                    // Refreshing slot 2 replaces its table and grid source with
                                    // the new read, so orders added to the batch since the last
                                    // load appear.
                                    dt2 = ddt;
                                    DBOrderList2.DataSource = dt2;
                                    bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                    bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                }
                                else
                                {

                                    // A null dt1 is the free-slot test for slot 1; slot 2 is taken
                                    // only when slot 1 already holds some other batch.
                                    if (dt1 == null)
                                    {
                                        //列表一赋值
                                        IsOkByClosing1++;
                                        dt1 = ddt;
                                        DBOrderList1.DataSource = dt1;
                                        bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                        bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                    }
                                    else if (dt2 == null && dt1 != null)
                                    {
                                        //列表二赋值
                                        IsOkByClosing2++;
                                        dt2 = ddt;
                                        DBOrderList2.DataSource = dt2;
                                        bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                        bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                    }
                                }
                                // Storing the banno read from the database on orderBean lets a
                                // later call reach the close path, which compares
                                // orderBean.DaBanNo with the two slot strings.
                                orderBean.DaBanNo = banno;
                            }
                        }
                    }
                    else
                    {//酿造
                        // The 酿造 branch is reached when no DaBan batch matched. dzdaban rows join
                        // on banid rather than id, are dated by cdate, and the window widens to
                        // five days: an order counts when it was created no more than five days
                        // after the batch's cdate.
                        exsceiAllOrderCount = 0;
                        banexists = "  select count(1) from yinorder y inner join dzdaban db on y.DabanID=db.banid where db.cdate>=y.createdate-5 and  y.CytMallId=" + orderBean.CytMallId;
                        if (YinorderSorder.Id != 0)
                        {
                            // Unlike the DaBan variant, the Yinorder_Sorder lookup against dzdaban
                            // keeps the five-day cdate condition.
                            banexists = "  select count(1) from Yinorder_Sorder y inner join dzdaban db on y.banID=db.banid where db.cdate>=y.createdate-5 and  y.id=" + YinorderSorder.Id;
                        }
                        exsceiAllOrderCount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(banexists, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                        if (exsceiAllOrderCount > 0)
                        {
                            // Open-order count for a dzdaban batch, with the same flag and
                            // UnusualStatus rules as for DaBan and the five-day cdate condition
                            // applied to each order. The batch id again comes from a single
                            // yinorder row found by CytMallId.
                            string exsceibansql = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join dzdaban db on y.dabanid=db.banid 
                    where db.banid=(select dabanid from yinorder where CytMallId={0}) and  db.cdate>=y.createdate-5 and (y.flag<16 or y.flag in (62,61,65,66,31,32,33,34,35,36)) and (y.UnusualStatus is null or y.UnusualStatus='')", orderBean.CytMallId);
                            if (YinorderSorder.Id != 0)
                            {
                                // Yinorder_Sorder form: the batch id comes from its banid column,
                                // with the same window and filters.
                                exsceibansql = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join dzdaban db on y.dabanid=db.banid 
                    where db.banid=(select banid from Yinorder_Sorder where id={0}) and  db.cdate>=y.createdate-5 and (y.flag<16 or y.flag in (62,61,65,66,31,32,33,34,35,36)) and (y.UnusualStatus is null or y.UnusualStatus='')", YinorderSorder.Id);
                            }
                            int exsceibancount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                            // Zero open orders closes the dzdaban batch if it is on screen; any
                            // other count reloads its orders into a slot.
                            if (exsceibancount == 0)
                            {
                                if (!string.IsNullOrWhiteSpace(orderBean.DaBanNo))
                                {
                                    // As in the DaBan branch, the close acts only on a batch shown
                                    // in slot 1 or slot 2.
                                    if (orderBean.DaBanNo == bgdaban1Str)
                                    {
                                        // Slot 1 is emptied before any database statement runs, so
                                        // an exception from the statements below still leaves the
                                        // slot free.
                                        dt1 = null;
                                        IsOkByClosing1 = 0;
                                        DBOrderList1.DataSource = null;
                                        bgdaban1Str = "";
                                        bgdaban1.Text = "大版号：";

                                        // Flag 60 goes to every dzdaban row with this BanNo whose
                                        // CDate falls within the last ten days.
                                        exsceibansql = string.Format("update dzdaban set flag=60 where BanNo='{0}' and  CDate >=GETDATE()-10", EscapeSqlText(orderBean.DaBanNo));
                                        LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                        // Looks up the timing row for the batch. The inner query
                                        // takes one banid from the same ten-day set of DzDaBan
                                        // rows, and the outer one takes one timeid from
                                        // DzDaBanTime rows with that banid and gsid 9, so one
                                        // timing row at most is closed per call.
                                        exsceibansql = string.Format("select top 1 timeid from DzDaBanTime where gsid=9 and banid=(select top 1 banid from DzDaBan where BanNo='{0}'  and CDate >=GETDATE()-10 ) ", EscapeSqlText(orderBean.DaBanNo));
                                        object timeidobj = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar2(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                        // The stop time is written only when a timeid value came
                                        // back; otherwise the batch keeps its new flag 60 and no
                                        // timing row changes.
                                        if (timeidobj != null)
                                        {
                                            // The scalar is converted through its string form, so
                                            // any value whose text is a whole number within the
                                            // long range is accepted; other text makes long.Parse
                                            // throw after the flag update has already been
                                            // written.
                                            long dttimeid = long.Parse(timeidobj.ToString());

                                            // Closes the timing row: stoptime becomes now, and
                                            // usedtime becomes the minutes since startime as
                                            // DATEDIFF counts them, i.e. minute boundaries
                                            // crossed. Startime 08:00:50 and now 09:45:10 give
                                            // 105. The timeid is a parsed long, so it goes in
                                            // without quotes.
                                            exsceibansql = string.Format("update DzDaBanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", dttimeid);
                                            LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                        }

                                    }
                                    else if (orderBean.DaBanNo == bgdaban2Str)
                                    {
                                        // Slot 2 gets the same three steps as slot 1: clear the
                                        // slot, flag the dzdaban rows, then stop one DzDaBanTime
                                        // row.
                                        dt2 = null;
                                        IsOkByClosing2 = 0;
                                        DBOrderList2.DataSource = null;
                                        bgdaban2Str = "";
                                        bgdaban2.Text = "大版号：";
                                        
                                        exsceibansql = string.Format("update dzdaban set flag=60 where BanNo='{0}' and CDate >=GETDATE()-10 ", EscapeSqlText(orderBean.DaBanNo));
                                        LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                        // Same gsid 9 timing lookup as for slot 1, on the same
                                        // ten-day set of DzDaBan rows.
                                        exsceibansql = string.Format("select top 1 timeid from DzDaBanTime where gsid=9 and banid=(select top 1 banid from DzDaBan where BanNo='{0}'  and CDate >=GETDATE()-10 ) ", EscapeSqlText(orderBean.DaBanNo));
                                        object timeidobj = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar2(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                        if (timeidobj != null)
                                        {
                                            long dttimeid = long.Parse(timeidobj.ToString());

                                            exsceibansql = string.Format("update DzDaBanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", dttimeid);
                                            LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                        }

                                    }

                                }
                            }
                            else
                            {
                                // List query for a dzdaban batch. Each order must again meet the
                                // five-day CDate rule, so with a batch dated day 10 an order
                                // created on day 15 is listed while one created on day 16 is left
                                // out, even though both carry the batch id.
                                exsceibansql = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
                            inner join dzDaBan db on y.dabanid=db.banid where db.CDate >=y.createdate-5 and db.banid=(select dabanid from yinorder where CytMallId={0})", orderBean.CytMallId);
                                if (YinorderSorder.Id != 0)
                                {
                                    // Yinorder_Sorder form of the list, keyed by its banid and
                                    // keeping the five-day rule.
                                    exsceibansql = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
                            inner join dzDaBan db on y.dabanid=db.banid where db.CDate >=y.createdate-5 and db.banid=(select banid from Yinorder_Sorder where id={0})", YinorderSorder.Id);
                                }
                                DataTable ddt = LogisticsSystemBll.Helper.DBHelper.GetDataTable(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                if (ddt != null && ddt.Rows != null && ddt.Rows.Count > 0)
                                {
                                    // From here the slot handling is the same as in the DaBan
                                    // branch; only the table the rows came from differs.
                                    string banno = ddt.Rows[0]["banno"].ToString();
                                    if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                                    {
                                        //列表一赋值
                                        IsOkByClosing1++;
                                        dt1 = ddt;
                                        DBOrderList1.DataSource = dt1;
                                        bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                        bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                    }
                                    else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                                    {
                                        //列表二赋值
                                        IsOkByClosing2++;
                                        dt2 = ddt;
                                        DBOrderList2.DataSource = dt2;
                                        bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                        bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                    }
                                    else
                                    {

                                        if (dt1 == null)
                                        {
                                            //列表一赋值
                                            IsOkByClosing1++;
                                            // The first free slot is filled here, which also sets
                                            // bgdaban1Str so that the next load of this batch
                                            // refreshes slot 1 instead of looking for a free one.
                                            dt1 = ddt;
                                            DBOrderList1.DataSource = dt1;
                                            bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                            bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                        }
                                        else if (dt2 == null && dt1 != null)
                                        {
                                            //列表二赋值
                                            IsOkByClosing2++;
                                            dt2 = ddt;
                                            DBOrderList2.DataSource = dt2;
                                            bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                            bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                        }
                                    }
                                    // Keeps the dzdaban batch number on orderBean for the close
                                    // test of the next call.
                                    orderBean.DaBanNo = banno;
                                }
                            }
                        }
                        else
                        {//猫票大版
                            // The 猫票大版 branch is reached when neither DaBan nor dzdaban matched.
                            // LunDaBan joins on id and is dated by mydate with a five-day window.
                            // This branch and the mpdaban one look only at CytMallId, so a
                            // non-zero YinorderSorder.Id is not consulted here.
                            exsceiAllOrderCount = 0;
                            banexists = "  select count(1) from yinorder y inner join LunDaBan db on y.DabanID=db.id where db.mydate>=y.createdate-5 and  y.CytMallId=" + orderBean.CytMallId;
                            exsceiAllOrderCount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(banexists, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                            if (exsceiAllOrderCount > 0)
                            {
                                // Open-order count for a LunDaBan batch with the same flag and
                                // UnusualStatus rules as the other order-based counts; the batch
                                // id comes from yinorder by CytMallId.
                                string exsceibansql = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join LunDaBan db on y.dabanid=db.id 
                    where db.id=(select dabanid from yinorder where CytMallId={0}) and db.mydate>=y.createdate-5 and (y.flag<16 or y.flag in (62,61,65,66,31,32,33,34,35,36)) 
                            and (y.UnusualStatus is null or y.UnusualStatus='')", orderBean.CytMallId);
                                int exsceibancount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                // Zero open orders closes the LunDaBan batch when it is in a slot;
                                // otherwise its orders are loaded.
                                if (exsceibancount == 0)
                                {
                                    if (!string.IsNullOrWhiteSpace(orderBean.DaBanNo))
                                    {
                                        if (orderBean.DaBanNo == bgdaban1Str)
                                        {
                                            // Slot 1 is freed before the three database statements
                                            // that close the batch.
                                            dt1 = null;
                                            IsOkByClosing1 = 0;
                                            DBOrderList1.DataSource = null;
                                            bgdaban1Str = "";
                                            bgdaban1.Text = "大版号：";

                                            // Flag 60 goes to LunDaBan rows with this BanNo whose
                                            // mydate is ten days ago or later; the >= keeps a row
                                            // exactly at the boundary.
                                            exsceibansql = string.Format("update LunDaBan set flag=60 where BanNo='{0}' and mydate>=GETDATE()-10", EscapeSqlText(orderBean.DaBanNo));
                                            LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                            // LunDaBanTime is keyed by LunDaBan.id, which the
                                            // inner query selects as the banid, again limited to
                                            // gsid 9, and one timeid is taken.
                                            exsceibansql = string.Format(@"select top 1 timeid from LunDaBanTime where gsid=9 and banid=(select top 1 id from LunDaBan where BanNo='{0}' 
                                                    and mydate>=GETDATE()-10 ) ", EscapeSqlText(orderBean.DaBanNo));
                                            object timeidobj = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar2(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                            if (timeidobj != null)
                                            {
                                                // long.Parse throws when the text is not a whole
                                                // number in range, after the flag update has run.
                                                long dttimeid = long.Parse(timeidobj.ToString());

                                                // Same stoptime and minute count as the dzdaban
                                                // close, written to LunDaBanTime.
                                                exsceibansql = string.Format("update LunDaBanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", dttimeid);
                                                LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                            }

                                        }
                                        else if (orderBean.DaBanNo == bgdaban2Str)
                                        {
                                            // Slot 2 close for LunDaBan mirrors slot 1, including
                                            // the timing update below.
                                            dt2 = null;
                                            IsOkByClosing2 = 0;
                                            DBOrderList2.DataSource = null;
                                            bgdaban2Str = "";
                                            bgdaban2.Text = "大版号：";

                                            exsceibansql = string.Format("update LunDaBan set flag=60 where BanNo='{0}' and mydate>=GETDATE()-10", EscapeSqlText(orderBean.DaBanNo));
                                            LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                            exsceibansql = string.Format(@"select top 1 timeid from LunDaBanTime where gsid=9 and banid=(select top 1 id from LunDaBan where BanNo='{0}' 
                                            and mydate>=GETDATE()-10 ) ", EscapeSqlText(orderBean.DaBanNo));
                                            object timeidobj = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar2(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                            if (timeidobj != null)
                                            {
                                                long dttimeid = long.Parse(timeidobj.ToString());

                                                exsceibansql = string.Format("update LunDaBanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", dttimeid);
                                                LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // LunDaBan list query with the five-day mydate rule checked
                                    // per order; like the other list queries it has no flag
                                    // filter.
                                    exsceibansql = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
                            inner join LunDaBan db on y.dabanid=db.id where db.mydate>=y.createdate-5 and  db.id=(select dabanid from yinorder where CytMallId={0})", orderBean.CytMallId);
                                    DataTable ddt = LogisticsSystemBll.Helper.DBHelper.GetDataTable(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                    if (ddt != null && ddt.Rows != null && ddt.Rows.Count > 0)
                                    {
                                        // Slot choice as in the branches above: match by number
                                        // first, then the first free slot.
                                        string banno = ddt.Rows[0]["banno"].ToString();
                                        if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                                        {
                                            //列表一赋值
                                            IsOkByClosing1++;
                                            dt1 = ddt;
                                            DBOrderList1.DataSource = dt1;
                                            bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                            bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                        }
                                        else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                                        {
                                            //列表二赋值
                                            IsOkByClosing2++;
                                            dt2 = ddt;
                                            DBOrderList2.DataSource = dt2;
                                            bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                            bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                        }
                                        else
                                        {

                                            if (dt1 == null)
                                            {
                                                //列表一赋值
                                                IsOkByClosing1++;
                                                dt1 = ddt;
                                                DBOrderList1.DataSource = dt1;
                                                bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                                bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                            }
                                            else if (dt2 == null && dt1 != null)
                                            {
                                                //列表二赋值
                                                IsOkByClosing2++;
                                                dt2 = ddt;
                                                DBOrderList2.DataSource = dt2;
                                                bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                                bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                            }
                                        }
                                        // orderBean.DaBanNo now holds the LunDaBan batch number
                                        // for the next close test.
                                        orderBean.DaBanNo = banno;
                                    }
                                }
                            }
                            else
                            {//麻票大版
                                // The 麻票大版 branch is the last table tried for an order lookup:
                                // mpdaban joins on banid and is dated by cdate with a five-day
                                // window. If this count is also zero, the call ends with no slot
                                // or database change.
                                exsceiAllOrderCount = 0;
                                banexists = "  select count(1) from yinorder y inner join mpdaban db on y.DabanID=db.banid where db.cdate>=y.createdate-5 and  y.CytMallId=" + orderBean.CytMallId;
                                exsceiAllOrderCount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(banexists, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                if (exsceiAllOrderCount > 0)
                                {
                                    // Open-order count for mpdaban, same flag, UnusualStatus and
                                    // five-day rules as the other order-based counts.
                                    string exsceibansql = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join mpdaban db on y.dabanid=db.banid 
                    where db.banid=(select dabanid from yinorder where CytMallId={0}) and  db.cdate>=y.createdate-5 and (y.flag<16 or y.flag in (62,61,65,66,31,32,33,34,35,36)) and (y.UnusualStatus is null or y.UnusualStatus='')", orderBean.CytMallId);
                                    int exsceibancount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                    // Zero open orders closes the mpdaban batch; otherwise its
                                    // orders are loaded into a slot.
                                    if (exsceibancount == 0)
                                    {
                                        if (!string.IsNullOrWhiteSpace(orderBean.DaBanNo))
                                        {
                                            if (orderBean.DaBanNo == bgdaban1Str)
                                            {
                                                // Slot 1 close for mpdaban: clear the slot, set flag
                                                // 60 on the recent mpdaban rows, then stop one
                                                // mpdabanTime row.
                                                dt1 = null;
                                                IsOkByClosing1 = 0;
                                                DBOrderList1.DataSource = null;
                                                bgdaban1Str = "";
                                                bgdaban1.Text = "大版号：";

                                                exsceibansql = string.Format("update mpdaban set flag=60 where BanNo='{0}' and  CDate >=GETDATE()-10", EscapeSqlText(orderBean.DaBanNo));
                                                LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                                // mpdabanTime rows are matched by mpdaban.banid and
                                                // gsid 9, taking one timeid.
                                                exsceibansql = string.Format("select top 1 timeid from mpdabanTime where gsid=9 and banid=(select top 1 banid from mpdaban where BanNo='{0}'  and CDate >=GETDATE()-10 ) ", EscapeSqlText(orderBean.DaBanNo));
                                                object timeidobj = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar2(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                                if (timeidobj != null)
                                                {
                                                    long dttimeid = long.Parse(timeidobj.ToString());

                                                    // Minutes are written to mpdabanTime the same way as
                                                    // for the other timing tables.
                                                    exsceibansql = string.Format("update mpdabanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", dttimeid);
                                                    LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                                }

                                            }
                                            else if (orderBean.DaBanNo == bgdaban2Str)
                                            {
                                                // Slot 2 close for mpdaban mirrors slot 1.
                                                dt2 = null;
                                                IsOkByClosing2 = 0;
                                                DBOrderList2.DataSource = null;
                                                bgdaban2Str = "";
                                                bgdaban2.Text = "大版号：";

                                                exsceibansql = string.Format("update mpdaban set flag=60 where BanNo='{0}' and CDate >=GETDATE()-10 ", EscapeSqlText(orderBean.DaBanNo));
                                                LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                                exsceibansql = string.Format("select top 1 timeid from mpdabanTime where gsid=9 and banid=(select top 1 banid from mpdaban where BanNo='{0}'  and CDate >=GETDATE()-10 ) ", EscapeSqlText(orderBean.DaBanNo));
                                                object timeidobj = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar2(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                                if (timeidobj != null)
                                                {
                                                    long dttimeid = long.Parse(timeidobj.ToString());

                                                    exsceibansql = string.Format("update mpdabanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", dttimeid);
                                                    LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                                }

                                            }

                                        }
                                    }
                                    else
                                    {
                                        // mpdaban list query, with the five-day cdate rule checked
                                        // per order.
                                        exsceibansql = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
                            inner join mpdaban db on y.dabanid=db.banid where db.CDate >=y.createdate-5 and db.banid=(select dabanid from yinorder where CytMallId={0})", orderBean.CytMallId);
                                        DataTable ddt = LogisticsSystemBll.Helper.DBHelper.GetDataTable(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                        if (ddt != null && ddt.Rows != null && ddt.Rows.Count > 0)
                                        {
                                            // Slot handling as before; the first row's banno
                                            // decides the slot.
                                            string banno = ddt.Rows[0]["banno"].ToString();
                                            if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                                            {
                                                //列表一赋值
                                                IsOkByClosing1++;
                                                dt1 = ddt;
                                                DBOrderList1.DataSource = dt1;
                                                bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                                bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                            }
                                            else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                                            {
                                                //列表二赋值
                                                IsOkByClosing2++;
                                                dt2 = ddt;
                                                DBOrderList2.DataSource = dt2;
                                                bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                                bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                            }
                                            else
                                            {

                                                if (dt1 == null)
                                                {
                                                    //列表一赋值
                                                    IsOkByClosing1++;
                                                    dt1 = ddt;
                                                    DBOrderList1.DataSource = dt1;
                                                    bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                                    bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                                }
                                                else if (dt2 == null && dt1 != null)
                                                {
                                                    //列表二赋值
                                                    IsOkByClosing2++;
                                                    dt2 = ddt;
                                                    DBOrderList2.DataSource = dt2;
                                                    bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                                    bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                                }
                                            }
                                            // orderBean.DaBanNo now holds the mpdaban batch number
                                            // for the next call's close test.
                                            orderBean.DaBanNo = banno;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without CytMallId the batch is looked up by the number in DaBanNo; if that
                    // is null as well, the call does nothing. The same four tables are tried in
                    // the same order, but the existence test, the open-order test and the date
                    // windows differ from the order-based branch, and Yinorder_Sorder is not
                    // consulted.
                    if (orderBean.CytMallId == null && orderBean.DaBanNo != null)
                    {
                        // For DaBan the existence test reads the batch table alone: any DaBan row
                        // with this banno dated within the last ten days counts, whether or not an
                        // order points at it. The other three tables below are tested through a
                        // join with yinorder instead.
                        string exsitbansql = "  select count(1) from  daban db  where db.banno='" + EscapeSqlText(orderBean.DaBanNo) + "' and  db.mydate>=getdate()-10 ";
                        int exsitbancount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(exsitbansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                        if (exsitbancount > 0)
                        {
                            // Counts the batch's orders that are not yet done, by exclusion. An
                            // order is left out when the batch flag is 60, its own flag is 63 or
                            // 16 through 23, or UnusualStatus is set at all; an empty string
                            // counts as set here, unlike the order-based branch. Batches whose
                            // flag is one of the listed values also count nothing, and each order
                            // must be created no more than two days after the batch date.
                            string exsceibansql = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join DaBan db on y.dabanid=db.id  
                        where not (db.flag=60  or y.flag=63 or y.UnusualStatus is not null or (y.flag>=16 and y.flag<=23))  and db.flag not in (62,61,65,66,31,32,33,34,35,36) and  db.BanNo='{0}'  and db.mydate>=y.createdate-2", EscapeSqlText(orderBean.DaBanNo));
                            int exsceibancount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                            // Because a batch flag of 60 excludes every order, a batch already
                            // closed counts zero and enters the close path again; the update then
                            // rewrites flag 60 and clears the slot if the number is still shown
                            // there.
                            if (exsceibancount == 0)
                            {
                                // DaBanNo is known to be non-null here, but a blank value still
                                // skips the close.
                                if (!string.IsNullOrWhiteSpace(orderBean.DaBanNo))
                                {
                                    if (orderBean.DaBanNo == bgdaban1Str)
                                    {
                                        // Slot 1 is cleared as in the other closes; DaBan batches
                                        // get no timing update on this path either.
                                        dt1 = null;
                                        IsOkByClosing1 = 0;
                                        DBOrderList1.DataSource = null;
                                        bgdaban1Str = "";
                                        bgdaban1.Text = "大版号：";

                                        // This update uses mydate >= ten days ago, where the
                                        // order-based DaBan close uses a strict greater-than.
                                        exsceibansql = string.Format("update DaBan set flag=60 where BanNo='{0}' and mydate>=getdate()-10", EscapeSqlText(orderBean.DaBanNo));
                                        LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                    }
                                    else if (orderBean.DaBanNo == bgdaban2Str)
                                    {
                                        // Slot 2 close for a DaBan batch found by number, with the
                                        // same flag update.
                                        dt2 = null;
                                        IsOkByClosing2 = 0;
                                        DBOrderList2.DataSource = null;
                                        bgdaban2Str = "";
                                        bgdaban2.Text = "大版号：";

                                        exsceibansql = string.Format("update DaBan set flag=60 where BanNo='{0}' and mydate>=getdate()-10", EscapeSqlText(orderBean.DaBanNo));
                                        LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                    }

                                }
                            }
                            else
                            {
                                // The list allows five days between batch date and order creation
                                // while the open-order count allowed two, so for a batch dated day
                                // 10 an order created on day 14 is listed but was not counted.
                                exsceibansql = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
                        inner join DaBan db on y.dabanid=db.id where db.banno='{0}' and db.mydate>=y.createdate-5 ", EscapeSqlText(orderBean.DaBanNo));
                                DataTable ddt = LogisticsSystemBll.Helper.DBHelper.GetDataTable(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                if (ddt != null && ddt.Rows != null && ddt.Rows.Count > 0)
                                {
                                    // Slot choice repeats the order-based branch: match the number
                                    // first, then the first free slot.
                                    string banno = ddt.Rows[0]["banno"].ToString();
                                    if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                                    {
                                        //列表一赋值
                                        IsOkByClosing1++;
                                        dt1 = ddt;
                                        DBOrderList1.DataSource = dt1;
                                        bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                        bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                    }
                                    else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                                    {
                                        //列表二赋值
                                        IsOkByClosing2++;
                                        dt2 = ddt;
                                        DBOrderList2.DataSource = dt2;
                                        bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                        bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                    }
                                    else
                                    {

                                        if (dt1 == null)
                                        {
                                            //列表一赋值
                                            IsOkByClosing1++;
                                            dt1 = ddt;
                                            DBOrderList1.DataSource = dt1;
                                            bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                            bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                        }
                                        else if (dt2 == null && dt1 != null)
                                        {
                                            //列表二赋值
                                            IsOkByClosing2++;
                                            dt2 = ddt;
                                            DBOrderList2.DataSource = dt2;
                                            bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                            bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                        }
                                    }
                                    // The banno stored here comes from the database row the list
                                    // query matched.
                                    orderBean.DaBanNo = banno;
                                }
                            }
                        }
                        else
                        {//酿造舱单
                            // The 酿造舱单 branch is reached when DaBan has no recent row with this
                            // number. dzdaban is tested through yinorder, so the batch must carry
                            // at least one order created no more than two days after its cdate.
                            exsitbansql = "  select count(1) from yinorder y inner join dzdaban db on y.DabanID=db.banid where db.banno='" + EscapeSqlText(orderBean.DaBanNo) + "' and  db.cdate>=y.createdate-2 ";
                            exsitbancount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(exsitbansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                            if (exsitbancount > 0)
                            {
                                // Same exclusion-based open-order count as for DaBan, applied to
                                // DzDaBan rows joined on banid with the two-day cdate rule.
                                string exsceibansql = string.Format(@"select count(1) from yinorder y inner
                                                                join OrderFlag oof on y.flag = oof.flagid inner
                                                                join DzDaBan db on y.dabanid = db.banid
                            where not (db.flag = 60  or y.flag = 63 or y.UnusualStatus is not null or(y.flag >= 16 and y.flag <= 23) ) and db.flag not in (62,61,65,66,31,32,33,34,35,36) and db.BanNo = '{0}'  and db.cdate>=y.createdate-2  ", EscapeSqlText(orderBean.DaBanNo));
                                int exsceibancount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                // Zero remaining orders closes the dzdaban batch found by number;
                                // otherwise its list is loaded.
                                if (exsceibancount == 0)
                                {
                                    if (!string.IsNullOrWhiteSpace(orderBean.DaBanNo))
                                    {
                                        if (orderBean.DaBanNo == bgdaban1Str)
                                        {
                                            // Slot 1 close for a dzdaban batch found by number,
                                            // including the DzDaBanTime stop below.
                                            dt1 = null;
                                            IsOkByClosing1 = 0;
                                            DBOrderList1.DataSource = null;
                                            bgdaban1Str = "";
                                            bgdaban1.Text = "大版号：";

                                            // Flag 60 goes to dzdaban rows with this BanNo and a
                                            // cdate within the last ten days.
                                            exsceibansql = string.Format("update dzdaban set flag=60 where BanNo='{0}' and cdate>=getdate()-10 ", EscapeSqlText(orderBean.DaBanNo));
                                            LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                            // Timing lookup as in the order-based dzdaban close:
                                            // one banid from the ten-day set, then one gsid 9
                                            // timeid.
                                            exsceibansql = string.Format("select top 1 timeid from DzDaBanTime where gsid=9 and banid=(select top 1 banid from DzDaBan where BanNo='{0}'  and cdate>=getdate()-10  ) ", EscapeSqlText(orderBean.DaBanNo));
                                            object timeidobj = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar2(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                            if (timeidobj != null)
                                            {
                                                long dttimeid = long.Parse(timeidobj.ToString());

                                                // The stop time and minute count are written to the
                                                // DzDaBanTime row found above.
                                                exsceibansql = string.Format("update DzDaBanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", dttimeid);
                                                LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                            }

                                        }
                                        else if (orderBean.DaBanNo == bgdaban2Str)
                                        {
                                            // Slot 2 close for dzdaban mirrors slot 1.
                                            dt2 = null;
                                            IsOkByClosing2 = 0;
                                            DBOrderList2.DataSource = null;
                                            bgdaban2Str = "";
                                            bgdaban2.Text = "大版号：";

                                            exsceibansql = string.Format("update dzdaban set flag=60 where BanNo='{0}' and cdate>=getdate()-10 ", EscapeSqlText(orderBean.DaBanNo));
                                            LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                            // Same gsid 9 timing lookup for the slot 2 close.
                                            exsceibansql = string.Format("select top 1 timeid from DzDaBanTime where gsid=9 and banid=(select top 1 banid from DzDaBan where BanNo='{0}'  and cdate>=getdate()-10  ) ", EscapeSqlText(orderBean.DaBanNo));
                                            object timeidobj = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar2(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                            if (timeidobj != null)
                                            {
                                                long dttimeid = long.Parse(timeidobj.ToString());

                                                exsceibansql = string.Format("update DzDaBanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", dttimeid);
                                                LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The dzdaban list by number keeps the same two-day window as
                                    // its count, unlike the five-day DaBan list above.
                                    exsceibansql = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
                            inner join dzDaBan db on y.dabanid=db.banid where db.banno='{0}' and db.cdate>=y.createdate-2 ", EscapeSqlText(orderBean.DaBanNo));
                                    DataTable ddt = LogisticsSystemBll.Helper.DBHelper.GetDataTable(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                    if (ddt != null && ddt.Rows != null && ddt.Rows.Count > 0)
                                    {
                                        // Slot selection as in the other branches, keyed on the
                                        // first row's banno.
                                        string banno = ddt.Rows[0]["banno"].ToString();
                                        if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                                        {
                                            //列表一赋值
                                            IsOkByClosing1++;
                                            dt1 = ddt;
                                            DBOrderList1.DataSource = dt1;
                                            bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                            bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                        }
                                        else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                                        {
                                            //列表二赋值
                                            IsOkByClosing2++;
                                            dt2 = ddt;
                                            DBOrderList2.DataSource = dt2;
                                            bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                            bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                        }
                                        else
                                        {

                                            if (dt1 == null)
                                            {
                                                //列表一赋值
                                                IsOkByClosing1++;
                                                dt1 = ddt;
                                                DBOrderList1.DataSource = dt1;
                                                bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                                bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                            }
                                            else if (dt2 == null && dt1 != null)
                                            {
                                                //列表二赋值
                                                IsOkByClosing2++;
                                                dt2 = ddt;
                                                DBOrderList2.DataSource = dt2;
                                                bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                                bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                            }
                                        }
                                        // The batch number is kept on orderBean for the next close
                                        // test, whichever slot took it.
                                        orderBean.DaBanNo = banno;
                                    }
                                }
                            }
                            else
                            {//猫票舱单
                                // The 猫票舱单 branch tests LunDaBan by number through yinorder, with
                                // a two-day mydate window; zero moves on to mpdaban.
                                exsitbansql = "  select count(1) from yinorder y inner join LunDaBan db on y.DabanID=db.id where db.banno='" + EscapeSqlText(orderBean.DaBanNo) + "' and  db.mydate>=y.createdate-2 ";
                                exsitbancount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(exsitbansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                if (exsitbancount > 0)
                                {
                                    // Exclusion-based open-order count for LunDaBan, the same
                                    // rules as the DaBan and dzdaban counts by number.
                                    string exsceibansql = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join LunDaBan db on y.dabanid=db.id  
                            where not (db.flag=60  or y.flag=63 or y.UnusualStatus is not null or (y.flag>=16 and y.flag<=23) ) and db.flag not in (62,61,65,66,31,32,33,34,35,36) and  db.BanNo='{0}'  and  db.mydate>=y.createdate-2 ", EscapeSqlText(orderBean.DaBanNo));
                                    int exsceibancount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                    // Zero open orders closes the LunDaBan batch found by number
                                    // if it is shown.
                                    if (exsceibancount == 0)
                                    {
                                        if (!string.IsNullOrWhiteSpace(orderBean.DaBanNo))
                                        {
                                            if (orderBean.DaBanNo == bgdaban1Str)
                                            {
                                                // Slot 1 close for LunDaBan by number, ending with
                                                // the LunDaBanTime stop.
                                                dt1 = null;
                                                IsOkByClosing1 = 0;
                                                DBOrderList1.DataSource = null;
                                                bgdaban1Str = "";
                                                bgdaban1.Text = "大版号：";

                                                // Flag 60 goes to LunDaBan rows with this BanNo and
                                                // mydate within the last ten days.
                                                exsceibansql = string.Format("update LunDaBan set flag=60 where BanNo='{0}' and  mydate>=getdate()-10 ", EscapeSqlText(orderBean.DaBanNo));
                                                LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                                // The timing lookup selects LunDaBan.id as the banid
                                                // and takes one gsid 9 timeid.
                                                exsceibansql = string.Format("select top 1 timeid from LunDaBanTime where gsid=9 and banid=(select top 1 id from LunDaBan where BanNo='{0}'   and  mydate>=getdate()-10 ) ", EscapeSqlText(orderBean.DaBanNo));
                                                object timeidobj = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar2(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                                if (timeidobj != null)
                                                {
                                                    long dttimeid = long.Parse(timeidobj.ToString());

                                                    // The stop time and minute count are written to that
                                                    // LunDaBanTime row.
                                                    exsceibansql = string.Format("update LunDaBanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", dttimeid);
                                                    LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                                }
                                            }
                                            else if (orderBean.DaBanNo == bgdaban2Str)
                                            {
                                                // Slot 2 close for LunDaBan by number mirrors slot
                                                // 1.
                                                dt2 = null;
                                                IsOkByClosing2 = 0;
                                                DBOrderList2.DataSource = null;
                                                bgdaban2Str = "";
                                                bgdaban2.Text = "大版号：";

                                                exsceibansql = string.Format("update LunDaBan set flag=60 where BanNo='{0}' and  mydate>=getdate()-10 ", EscapeSqlText(orderBean.DaBanNo));
                                                LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                                exsceibansql = string.Format(@"select top 1 timeid from LunDaBanTime where gsid=9 and banid=(select top 1 id from LunDaBan where BanNo='{0}' 
                                            and  mydate>=getdate()-10 ) ", EscapeSqlText(orderBean.DaBanNo));
                                                object timeidobj = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar2(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                                if (timeidobj != null)
                                                {
                                                    long dttimeid = long.Parse(timeidobj.ToString());

                                                    exsceibansql = string.Format("update LunDaBanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", dttimeid);
                                                    LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The LunDaBan list by number uses a ten-day window, wider
                                        // than the two days of its count: for a batch dated day
                                        // 10, an order created on day 18 is listed but was not
                                        // counted.
                                        exsceibansql = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
                            inner join LunDaBan db on y.dabanid=db.id where  db.banno='{0}' and  db.mydate>=y.createdate-10", EscapeSqlText(orderBean.DaBanNo));
                                        DataTable ddt = LogisticsSystemBll.Helper.DBHelper.GetDataTable(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                        if (ddt != null && ddt.Rows != null && ddt.Rows.Count > 0)
                                        {
                                            // Slot selection as in the other branches.
                                            string banno = ddt.Rows[0]["banno"].ToString();
                                            if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                                            {
                                                //列表一赋值
                                                IsOkByClosing1++;
                                                dt1 = ddt;
                                                DBOrderList1.DataSource = dt1;
                                                bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                                bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                            }
                                            else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                                            {
                                                //列表二赋值
                                                IsOkByClosing2++;
                                                dt2 = ddt;
                                                DBOrderList2.DataSource = dt2;
                                                bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                                bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                            }
                                            else
                                            {

                                                if (dt1 == null)
                                                {
                                                    //列表一赋值
                                                    IsOkByClosing1++;
                                                    dt1 = ddt;
                                                    DBOrderList1.DataSource = dt1;
                                                    bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                                    bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                                }
                                                else if (dt2 == null && dt1 != null)
                                                {
                                                    //列表二赋值
                                                    IsOkByClosing2++;
                                                    dt2 = ddt;
                                                    DBOrderList2.DataSource = dt2;
                                                    bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                                    bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                                }
                                            }
                                            // orderBean.DaBanNo takes the LunDaBan number read
                                            // from the database.
                                            orderBean.DaBanNo = banno;
                                        }
                                    }

                                }
                                else
                                {//麻票舱单
                                    // The 麻票舱单 branch is the last table tried by number; if it has
                                    // no matching order either, the call ends with nothing
                                    // changed.
                                    exsitbansql = "  select count(1) from yinorder y inner join mpdaban db on y.DabanID=db.banid where db.banno='" + EscapeSqlText(orderBean.DaBanNo) + "' and  db.cdate>=y.createdate-2 ";
                                    exsitbancount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(exsitbansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                    if (exsitbancount > 0)
                                    {
                                        // Exclusion-based open-order count for mpdaban, same rules
                                        // as the other lookups by number.
                                        string exsceibansql = string.Format(@"select count(1) from yinorder y inner
                                                                join OrderFlag oof on y.flag = oof.flagid inner
                                                                join mpdaban db on y.dabanid = db.banid
                            where not (db.flag = 60  or y.flag = 63 or y.UnusualStatus is not null or(y.flag >= 16 and y.flag <= 23) ) and db.flag not in (62,61,65,66,31,32,33,34,35,36) and db.BanNo = '{0}'  and db.cdate>=y.createdate-2  ", EscapeSqlText(orderBean.DaBanNo));
                                        int exsceibancount = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                        // Zero remaining orders closes the mpdaban batch if it is
                                        // on screen.
                                        if (exsceibancount == 0)
                                        {
                                            if (!string.IsNullOrWhiteSpace(orderBean.DaBanNo))
                                            {
                                                if (orderBean.DaBanNo == bgdaban1Str)
                                                {
                                                    // Slot 1 close for mpdaban by number: clear the
                                                    // slot, flag the rows, stop one timing row.
                                                    dt1 = null;
                                                    IsOkByClosing1 = 0;
                                                    DBOrderList1.DataSource = null;
                                                    bgdaban1Str = "";
                                                    bgdaban1.Text = "大版号：";

                                                    // Flag 60 goes to mpdaban rows with this BanNo and
                                                    // cdate within the last ten days.
                                                    exsceibansql = string.Format("update mpdaban set flag=60 where BanNo='{0}' and cdate>=getdate()-10 ", EscapeSqlText(orderBean.DaBanNo));
                                                    LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                                    // One gsid 9 timeid is taken from mpdabanTime for a
                                                    // banid from the same ten-day set.
                                                    exsceibansql = string.Format("select top 1 timeid from mpdabanTime where gsid=9 and banid=(select top 1 banid from mpdaban where BanNo='{0}'  and cdate>=getdate()-10  ) ", EscapeSqlText(orderBean.DaBanNo));
                                                    object timeidobj = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar2(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                                    if (timeidobj != null)
                                                    {
                                                        long dttimeid = long.Parse(timeidobj.ToString());

                                                        // The stop time and minute count are written to that
                                                        // mpdabanTime row.
                                                        exsceibansql = string.Format("update mpdabanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", dttimeid);
                                                        LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                                    }

                                                }
                                                else if (orderBean.DaBanNo == bgdaban2Str)
                                                {
                                                    // Slot 2 close for mpdaban by number mirrors slot 1.
                                                    dt2 = null;
                                                    IsOkByClosing2 = 0;
                                                    DBOrderList2.DataSource = null;
                                                    bgdaban2Str = "";
                                                    bgdaban2.Text = "大版号：";

                                                    exsceibansql = string.Format("update mpdaban set flag=60 where BanNo='{0}' and cdate>=getdate()-10 ", EscapeSqlText(orderBean.DaBanNo));
                                                    LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);

                                                    exsceibansql = string.Format("select top 1 timeid from mpdabanTime where gsid=9 and banid=(select top 1 banid from mpdaban where BanNo='{0}'  and cdate>=getdate()-10  ) ", EscapeSqlText(orderBean.DaBanNo));
                                                    object timeidobj = LogisticsSystemBll.Helper.DBHelper.ExecuteScalar2(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                                    if (timeidobj != null)
                                                    {
                                                        long dttimeid = long.Parse(timeidobj.ToString());

                                                        exsceibansql = string.Format("update mpdabanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", dttimeid);
                                                        LogisticsSystemBll.Helper.DBHelper.ExcuteNonQuery(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                                    }

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // mpdaban list by number, with the same two-day window
                                            // as its count.
                                            exsceibansql = string.Format(@"select y.id,cytmallid,uid,oof.title,y.kuans,y.shuliang,db.banno from yinorder y inner join OrderFlag oof on y.flag=oof.flagid 
                            inner join mpdaban db on y.dabanid=db.banid where db.banno='{0}' and db.cdate>=y.createdate-2 ", EscapeSqlText(orderBean.DaBanNo));
                                            DataTable ddt = LogisticsSystemBll.Helper.DBHelper.GetDataTable(exsceibansql, LogisticsSystemBll.Helper.DBHelper.cytconnstr);
                                            if (ddt != null && ddt.Rows != null && ddt.Rows.Count > 0)
                                            {
                                                // Slot selection as before, keyed on the first row's
                                                // banno.
                                                string banno = ddt.Rows[0]["banno"].ToString();
                                                if (!string.IsNullOrWhiteSpace(bgdaban1Str) && bgdaban1Str == banno)
                                                {
                                                    //列表一赋值
                                                    IsOkByClosing1++;
                                                    dt1 = ddt;
                                                    DBOrderList1.DataSource = dt1;
                                                    bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                                    bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                                }
                                                else if (!string.IsNullOrWhiteSpace(bgdaban2Str) && bgdaban2Str == banno)
                                                {
                                                    //列表二赋值
                                                    IsOkByClosing2++;
                                                    dt2 = ddt;
                                                    DBOrderList2.DataSource = dt2;
                                                    bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                                    bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                                }
                                                else
                                                {

                                                    if (dt1 == null)
                                                    {
                                                        //列表一赋值
                                                        IsOkByClosing1++;
                                                        dt1 = ddt;
                                                        DBOrderList1.DataSource = dt1;
                                                        bgdaban1.Text = "大版号：" + dt1.Rows[0]["banno"].ToString();
                                                        bgdaban1Str = dt1.Rows[0]["banno"].ToString();

                                                    }
                                                    else if (dt2 == null && dt1 != null)
                                                    {
                                                        //列表二赋值
                                                        IsOkByClosing2++;
                                                        dt2 = ddt;
                                                        DBOrderList2.DataSource = dt2;
                                                        bgdaban2.Text = "大版号：" + dt2.Rows[0]["banno"].ToString();
                                                        bgdaban2Str = dt2.Rows[0]["banno"].ToString();
                                                    }
                                                }
                                                // orderBean.DaBanNo is set from the loaded table
                                                // even when neither slot was free to show it.
                                                orderBean.DaBanNo = banno;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
