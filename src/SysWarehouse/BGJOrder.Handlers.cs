/*
 * Event handlers for a warehouse screen that tracks two board numbers, each shown in its own grid,
 * and reacts to scans reported through the scan hook held in listener. A scan runs query() under
 * the lock l_o and then restarts the hook. The hook is also stopped around the clock-in dialog and
 * while the window is minimized, and started again afterwards. relad() checks the board numbers in
 * bgdaban1Str and bgdaban2Str against four board tables. For each slot it either clears that
 * slot's state (cached table, IsOkByClosing flag, grid source, string and label) or calls
 * UpdDaBan(); grid clicks on column 7 open a memo dialog and then call UpdDaBan(), and clicks on
 * column 1 copy a cell into txt_selectValue.
 */
using CCWin;
using LogisticsSystemBll.Helper;
using System;
using System.Linq;
using System.Windows.Forms;
using SysWarehouse.Common;
using System.Media;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    /// <summary>
    /// 大版到仓界面
    /// </summary>
    public partial class BGJOrder : CCSkinMain
    {
        /// <summary>
        /// 条码扫描事件
        /// </summary>
        /// <param name="codes"></param>
        void scanerEvent(ScanerHook.ScanerCodes codes)
        {
            // Only one thread at a time can run this block for l_o, so one scan's log update,
            // query and hook restart cannot interleave with another's.
            lock (l_o)
            {
                // New messages are prepended, so the newest timestamped line stays at the top of
                // msgtxtb.
                msgtxtb.Text = DateTime.Now + "扫描完成！\r\n" + msgtxtb.Text;
                // query() finishes before the hook is cycled, so the hook is not restarted until
                // the lookup for this scan is done.
                query();
                // Start() is called only after Stop() returns true. Stop() is tried up to three
                // times in this nested chain.
                if (listener.Stop())
                {
                    listener.Start();
                }
                else
                {
                    if (listener.Stop())
                    {
                        listener.Start();
                    }
                    else
                    {
                        if (listener.Stop())
                        {
                            listener.Start();
                        }
                        else
                        {
                            // This is reached only when all three Stop() calls returned false, and
                            // Start() is then not called at all.
                            MessageBox.Show("钩子自动启动失败");
                        }
                    }
                }
            }

        }

        private void cardbtn_Click(object sender, EventArgs e)
        {
            listener.Stop();//打卡时停掉钩子，卡号不当作扫码
            Clock c = new Clock();
            // ShowDialog blocks until the clock-in dialog closes, so the hook stays off for the
            // whole time the card is read and is started again only afterwards.
            c.ShowDialog();
            listener.Start();
            // The label is read after the dialog closes, so it shows whatever ShuakaUser.MyName
            // holds at that point.
            userlb.Text = ShuakaUser.MyName;
        }
        /// <summary>
        /// 自动更新
        /// </summary>
        private void relad()
        {
            // A blank slot-1 board number skips every query and takes the reset path in the outer
            // else branch.
            if (!string.IsNullOrWhiteSpace(bgdaban1Str))
            {
                // Single quotes are doubled because the board number is placed inside quoted SQL
                // literals in every query for this slot.
                string banNo1 = bgdaban1Str.Replace("'", "''");

                // The board is looked up in four tables in turn (daban, DzDaBan, LunDaBan,
                // mpDaBan), each limited to rows dated within the last 10 days, since getdate()-10
                // subtracts days. The first table with a match decides which pair of order queries
                // runs.
                string str = string.Format(@"select count(1) from daban where banno='{0}' and   mydate>=getdate()-10  ", banNo1);

                // The scalar count only tells whether a recent row exists in this table. count > 0
                // selects the daban branch and any other value falls through to the next table.
                int count = DBHelper.ExecuteScalar(str, DBHelper.cytconnstr);


                if (count > 0)
                {
                    // count1 counts this board's orders that meet at least one of these: board
                    // flag 60, order flag 63, a non-null UnusualStatus, or order flag 16 through
                    // 23. The date test keeps only orders created no more than 5 days after the
                    // board date. The inner join on OrderFlag drops orders whose flag has no
                    // OrderFlag row.
                    string str1 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join DaBan db on y.dabanid=db.id  
                        where (db.flag=60  or y.flag=63 or y.UnusualStatus is not null or (y.flag>=16 and y.flag<=23)) and  db.BanNo='{0}'  and  db.mydate>=y.createdate-5 ", banNo1);

                    int count1 = DBHelper.ExecuteScalar(str1, DBHelper.cytconnstr);



                    // count2 counts every order on the same board with the same joins and date
                    // limit, so count1 == count2 means every counted order meets the condition
                    // above.
                    string str2 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join DaBan db on y.dabanid=db.id  
                        where  db.BanNo='{0}'  and  db.mydate>=y.createdate-5", banNo1);

                    int count2 = DBHelper.ExecuteScalar(str2, DBHelper.cytconnstr);

                    // A board with no linked orders gives 0 == 0 and is not cleared. For example,
                    // 8 orders with 8 matching clears the slot, while 8 orders with 5 matching
                    // calls UpdDaBan() instead.
                    if (count1 > 0 && count2 > 0 && count1 == count2)
                    {
                        //清除
                        dt1 = null;
                        // The cached table, IsOkByClosing1, grid source, board string and label
                        // are reset together. A later relad() then finds a blank number and only
                        // repeats the reset.
                        IsOkByClosing1 = 0;
                        DBOrderList1.DataSource = null;
                        bgdaban1Str = "";
                        bgdaban1.Text = "大版号：";
                    }
                    else
                    {
                        // UpdDaBan() can be reached from either slot's branch, so one relad() may
                        // call it twice when both boards still have orders outside the condition.
                        UpdDaBan();
                    }




                }
                else
                {
                    // DzDaBan is matched to orders by banid and dated by cdate, unlike daban,
                    // which uses id and mydate.
                    str = string.Format(@"select count(1) from [DzDaBan] where banno='{0}' and cdate>=getdate()-10  ", banNo1);

                    count = DBHelper.ExecuteScalar(str, DBHelper.cytconnstr);
                    if (count > 0)
                    {
                        string str1 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join DzDaBan db on y.dabanid=db.banid  
                            where (db.flag=60  or y.flag=63 or y.UnusualStatus is not null or (y.flag>=16 and y.flag<=23) ) and  db.BanNo='{0}'  and db.cdate>=y.createdate-5 ", banNo1);

                        int count1 = DBHelper.ExecuteScalar(str1, DBHelper.cytconnstr);



                        string str2 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join DzDaBan db on y.dabanid=db.banid 
                        where  db.BanNo='{0}'  and  db.cdate>=y.createdate-5", banNo1);

                        int count2 = DBHelper.ExecuteScalar(str2, DBHelper.cytconnstr);

                        if (count1 > 0 && count2 > 0 && count1 == count2)
                        {
                            //清除
                            dt1 = null;
                            IsOkByClosing1 = 0;
                            DBOrderList1.DataSource = null;
                            bgdaban1Str = "";
                            bgdaban1.Text = "大版号：";
                        }
                        else
                        {
                            UpdDaBan();
                        }

                    }
                    else
                    {
                        // LunDaBan joins on id and is dated by mydate, the same way as daban.
                        str = string.Format(@"select count(1) from [LunDaBan] where banno='{0}' and  mydate>=getdate()-10  ", banNo1);

                        count = DBHelper.ExecuteScalar(str, DBHelper.cytconnstr);
                        if (count > 0)
                        {
                            string str1 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join LunDaBan db on y.dabanid=db.id  
                            where (db.flag=60  or y.flag=63 or y.UnusualStatus is not null or (y.flag>=16 and y.flag<=23) ) and  db.BanNo='{0}'  and  db.mydate>=y.createdate-5 ", banNo1);

                            int count1 = DBHelper.ExecuteScalar(str1, DBHelper.cytconnstr);


                            string str2 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join LunDaBan db on y.dabanid=db.id 
                        where  db.BanNo='{0}'  and  db.mydate>=y.createdate-5 ", banNo1);

                            int count2 = DBHelper.ExecuteScalar(str2, DBHelper.cytconnstr);

                            if (count1 > 0 && count2 > 0 && count1 == count2)
                            {
                                //清除
                                dt1 = null;
                                IsOkByClosing1 = 0;
                                DBOrderList1.DataSource = null;
                                bgdaban1Str = "";
                                bgdaban1.Text = "大版号：";
                            }
                            else
                            {
                                UpdDaBan();
                            }

                        }
                        else
                        {
                            // mpDaBan joins on banid and is dated by cdate, like DzDaBan. If it
                            // has no recent row either, no branch runs and slot 1 keeps its
                            // current data.
                            str = string.Format(@"select count(1) from [mpDaBan] where banno='{0}' and  cdate>=getdate()-10  ", banNo1);

                            count = DBHelper.ExecuteScalar(str, DBHelper.cytconnstr);

                            if (count > 0)
                            {
                                string str1 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join mpDaBan db on y.dabanid=db.banid  
                            where (db.flag=60  or y.flag=63 or y.UnusualStatus is not null or (y.flag>=16 and y.flag<=23) ) and  db.BanNo='{0}' and  db.cdate>=y.createdate-5 ", banNo1);

                                int count1 = DBHelper.ExecuteScalar(str1, DBHelper.cytconnstr);


                                string str2 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join mpDaBan db on y.dabanid=db.banid 
                        where  db.BanNo='{0}'  and   db.cdate>=y.createdate-5 ", banNo1);

                                int count2 = DBHelper.ExecuteScalar(str2, DBHelper.cytconnstr);

                                if (count1 > 0 && count2 > 0 && count1 == count2)
                                {
                                    //清除
                                    dt1 = null;
                                    IsOkByClosing1 = 0;
                                    DBOrderList1.DataSource = null;
                                    bgdaban1Str = "";
                                    bgdaban1.Text = "大版号：";
                                }
                                else
                                {
                                    UpdDaBan();
                                }
                            }
                        }

                    }
                }
            }
            else
            {
                //清除
                dt1 = null;
                IsOkByClosing1 = 0;
                DBOrderList1.DataSource = null;
                bgdaban1Str = "";
                bgdaban1.Text = "大版号：";
            }


            // Slot 2 repeats the four-table check with bgdaban2Str and resets dt2, IsOkByClosing2,
            // DBOrderList2 and bgdaban2 instead. It runs after slot 1 whether slot 1 was cleared
            // or reloaded.
            if (!string.IsNullOrWhiteSpace(bgdaban2Str))
            {
                string banNo2 = bgdaban2Str.Replace("'", "''");

                string str = string.Format(@"select count(1) from daban where banno='{0}' and   mydate>=getdate()-10 ", banNo2);

                int count = DBHelper.ExecuteScalar(str, DBHelper.cytconnstr);

                if (count > 0)
                {
                    string str1 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join DaBan db on y.dabanid=db.id 
                        where (db.flag=60  or y.flag=63 or y.UnusualStatus is not null or (y.flag>=16 and y.flag<=23) )   and  db.BanNo='{0}'  and   db.mydate >=y.createdate-5 ", banNo2);

                    int count1 = DBHelper.ExecuteScalar(str1, DBHelper.cytconnstr);

                    // str1 is reused for the total-count query, since count1 has already been read
                    // from the first one.
                    str1 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join DaBan db on y.dabanid=db.id  where  
                        db.BanNo='{0}'  and   db.mydate >=y.createdate-5 ", banNo2);

                    int count2 = DBHelper.ExecuteScalar(str1, DBHelper.cytconnstr);


                    if (count1 > 0 && count2 > 0 && count1 == count2)
                    {
                        dt2 = null;
                        IsOkByClosing2 = 0;
                        DBOrderList2.DataSource = null;
                        bgdaban2Str = "";
                        bgdaban2.Text = "大版号：";
                    }
                    else
                    {
                        UpdDaBan();
                    }



                }
                else
                {
                    str = string.Format(@"select count(1) from [DzDaBan] where banno='{0}' and   CDate>=getdate()-10 ", banNo2);

                    count = DBHelper.ExecuteScalar(str, DBHelper.cytconnstr);
                    if (count > 0)
                    {
                        string str1 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join DzDaBan db on y.dabanid=db.banid 
                where (db.flag=60  or y.flag=63 or y.UnusualStatus is not null or (y.flag>=16 and y.flag<=23))   and  db.BanNo='{0}'  and   db.cdate >=y.createdate-5 ", banNo2);

                        int count1 = DBHelper.ExecuteScalar(str1, DBHelper.cytconnstr);

                        str1 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join DzDaBan db on y.dabanid=db.banid  where  db.BanNo='{0}'  and   db.cdate >=y.createdate-5", banNo2);

                        int count2 = DBHelper.ExecuteScalar(str1, DBHelper.cytconnstr);


                        if (count1 > 0 && count2 > 0 && count1 == count2)
                        {

                            dt2 = null;
                            IsOkByClosing2 = 0;
                            DBOrderList2.DataSource = null;
                            bgdaban2Str = "";
                            bgdaban2.Text = "大版号：";
                        }
                        else
                        {
                            UpdDaBan();
                        }
                    }
                    else
                    {
                        str = string.Format(@"select count(1) from [LunDaBan] where banno='{0}' and   mydate>=getdate()-10 ", banNo2);

                        count = DBHelper.ExecuteScalar(str, DBHelper.cytconnstr);
                        if (count > 0)
                        {
                            string str1 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join LunDaBan db on y.dabanid=db.id 
                where (db.flag=60  or y.flag=63 or y.UnusualStatus is not null or (y.flag>=16 and y.flag<=23))   and  db.BanNo='{0}'  and   db.mydate >=y.createdate-5 ", banNo2);

                            int count1 = DBHelper.ExecuteScalar(str1, DBHelper.cytconnstr);

                            str1 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join LunDaBan db on y.dabanid=db.id  where  db.BanNo='{0}'  and   db.mydate >=y.createdate-5 ", banNo2);

                            int count2 = DBHelper.ExecuteScalar(str1, DBHelper.cytconnstr);

                            if (count1 > 0 && count2 > 0 && count1 == count2)
                            {


                                dt2 = null;
                                IsOkByClosing2 = 0;
                                DBOrderList2.DataSource = null;
                                bgdaban2Str = "";
                                bgdaban2.Text = "大版号：";
                            }
                            else
                            {
                                UpdDaBan();
                            }
                        }
                        else
                        {
                            // If mpDaBan also has no recent row, neither branch runs and slot 2 is
                            // left as it is.
                            str = string.Format(@"select count(1) from [mpDaBan] where banno='{0}' and   CDate>=getdate()-10 ", banNo2);

                            count = DBHelper.ExecuteScalar(str, DBHelper.cytconnstr);

                            if (count > 0)
                            {
                                string str1 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join mpDaBan db on y.dabanid=db.banid 
                where (db.flag=60  or y.flag=63 or y.UnusualStatus is not null or (y.flag>=16 and y.flag<=23))   and  db.BanNo='{0}'  and   db.cdate >=y.createdate-5 ", banNo2);

                                int count1 = DBHelper.ExecuteScalar(str1, DBHelper.cytconnstr);

                                str1 = string.Format(@"select count(1) from yinorder y inner join OrderFlag oof on y.flag=oof.flagid inner join mpDaBan db on y.dabanid=db.banid  where  db.BanNo='{0}'  and   db.cdate >=y.createdate-5", banNo2);

                                int count2 = DBHelper.ExecuteScalar(str1, DBHelper.cytconnstr);


                                if (count1 > 0 && count2 > 0 && count1 == count2)
                                {

                                    dt2 = null;
                                    IsOkByClosing2 = 0;
                                    DBOrderList2.DataSource = null;
                                    bgdaban2Str = "";
                                    bgdaban2.Text = "大版号：";
                                }
                                else
                                {
                                    UpdDaBan();
                                }
                            }
                        }
                    }
                }
            }
            else
            {

                dt2 = null;
                IsOkByClosing2 = 0;
                DBOrderList2.DataSource = null;
                bgdaban2Str = "";
                bgdaban2.Text = "大版号：";
            }

        }

        /// <summary>
        /// 刷新点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sBtuRead_Click(object sender, EventArgs e)
        {
            // The refresh button only re-runs relad(), which decides per slot whether to clear the
            // slot or reload through UpdDaBan().
            relad();

        }

        private void DBOrderList1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click (row -1) has no order to act on.
            if (e.RowIndex < 0) return;

            int index = e.ColumnIndex;

            // Column 7 opens the memo dialog for the value in column 2 of the clicked row. The
            // using block disposes the dialog after it closes, and UpdDaBan() runs only after
            // that.
            if (index == 7)
            {
                string orderno = DBOrderList1[2, e.RowIndex].Value.ToString();
                using (sAddOrderMemo form = new sAddOrderMemo(orderno))
                {
                    form.ShowDialog();
                }
                UpdDaBan();
            }

            // This if is separate from the one above, so a click on column 7 also reaches the else
            // branch and clears txt_selectValue. Only column 1 copies its own cell value into the
            // box.
            if (index == 1)
            {
                string orderno = DBOrderList1[1, e.RowIndex].Value.ToString();

                txt_selectValue.Text = orderno;
            }
            else
            {
                txt_selectValue.Text = "";
            }
        }

        private void DBOrderList2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have row index -1 and are ignored. The rest mirrors
            // DBOrderList1_CellContentClick for the second grid, including the column-2 order
            // number for the memo dialog.
            if (e.RowIndex < 0) return;
            int index = e.ColumnIndex;

            if (index == 7)
            {
                string orderno = DBOrderList2[2, e.RowIndex].Value.ToString();
                using (sAddOrderMemo form = new sAddOrderMemo(orderno))
                {
                    form.ShowDialog();
                }
                UpdDaBan();
            }

            if (index == 1)
            {
                string orderno = DBOrderList2[1, e.RowIndex].Value.ToString();

                txt_selectValue.Text = orderno;
            }
            else
            {

                txt_selectValue.Text = "";
            }
        }


        private void BGJOrder_Click(object sender, EventArgs e)
        {

        }

        private void BGJOrder_SizeChanged(object sender, EventArgs e)
        {
            // The scan hook is stopped while the window is minimized so scans are not handled by a
            // hidden screen. It is restarted and the window is activated when the window returns
            // to Normal or Maximized.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                listener.Stop();
            }
            if (this.WindowState == System.Windows.Forms.FormWindowState.Normal || this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
            {
                listener.Start();
                this.Activate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components owned by the form are disposed only when disposing is true, that is, on
            // an explicit Dispose and not from a finalizer; the base class then releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
