/*
 * Runs DBHelper's ExecuteScalar, ExecuteScalar2, ExcuteNonQuery and GetDataTable on the SQL forms
 * the windows build: TOP in a subquery, DATEDIFF, getdate()-N day arithmetic, '%'+parameter+'%'
 * matching, isnull defaults, names that reach the mall database, and a failing query. Each test
 * seeds its own rows with Db.Exec, keyed by Db.NewId, so the tests need no cleanup or ordering
 * among themselves.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LogisticsSystemBll.Helper;
using Xunit;

namespace LogisticsSystem.Tests
{
    // DBHelper against the SQL Server stand-in, with statements as the windows send them.
    public class DBHelperTests
    {
        [Fact]
        public void TopInSubqueryFindsThePlateTimerAndDatediffCountsMinutes()
        {
            string banNo = "DZ" + Db.NewId();
            Db.Exec(DBHelper.cytconnstr, "insert into DzDaBan(BanNo,flag,CDate) values (@p0,0,@p1)", banNo, DateTime.Now);
            int banid = DBHelper.ExecuteScalar("select banid from DzDaBan where BanNo='" + banNo + "'", DBHelper.cytconnstr);
            // The timer started 90 minutes ago, so DATEDIFF in minutes after the update should
            // give 90.
            Db.Exec(DBHelper.cytconnstr, "insert into DzDaBanTime(gsid,banid,startime) values (9,@p0,@p1)", banid, DateTime.Now.AddMinutes(-90));

            string sql = string.Format("select top 1 timeid from DzDaBanTime where gsid=9 and banid=(select top 1 banid from DzDaBan where BanNo='{0}'  and CDate >=GETDATE()-10 ) ", banNo);
            object timeidobj = DBHelper.ExecuteScalar2(sql, DBHelper.cytconnstr);
            Assert.NotNull(timeidobj);
            DBHelper.ExcuteNonQuery(string.Format("update DzDaBanTime set stoptime=getdate(),usedtime=DATEDIFF(minute,startime,getdate()) where timeid={0}", long.Parse(timeidobj.ToString())), DBHelper.cytconnstr);

            // 91 is allowed in case a minute boundary is crossed between the insert and the
            // update.
            Assert.InRange(DBHelper.ExecuteScalar("select usedtime from DzDaBanTime where banid=" + banid, DBHelper.cytconnstr), 90, 91);
            // No plate is named banNo + "x", and the assert expects ExecuteScalar2 to return null
            // for that.
            Assert.Null(DBHelper.ExecuteScalar2(sql.Replace(banNo, banNo + "x"), DBHelper.cytconnstr));
        }

        [Fact]
        public void MinusNOnGetdateAndOnADateColumnCountsDays()
        {
            string banNo = "B" + Db.NewId();
            Db.Exec(DBHelper.cytconnstr, "insert into DaBan(BanNo,flag,mydate) values (@p0,0,@p1)", banNo, DateTime.Now.AddDays(-3));
            // The two rows share a BanNo and are 3 and 20 days old; getdate()-10 subtracts ten
            // days, so only the 3-day-old row is updated to 60.
            Db.Exec(DBHelper.cytconnstr, "insert into DaBan(BanNo,flag,mydate) values (@p0,0,@p1)", banNo, DateTime.Now.AddDays(-20));
            DBHelper.ExcuteNonQuery(string.Format("update DaBan set flag=60 where BanNo='{0}' and mydate>getdate()-10", banNo), DBHelper.cytconnstr);
            DataTable plates = DBHelper.GetDataTable("select flag from DaBan where BanNo=@b order by mydate desc", DBHelper.cytconnstr, new SqlParameter("@b", banNo));
            // Ordered newest first, the rows should read 60, then 0.
            Assert.Equal(new object[] { 60, 0 }, new[] { plates.Rows[0][0], plates.Rows[1][0] });

            // the plate counts orders made at most a day before its date
            int daban = DBHelper.ExecuteScalar("select id from DaBan where flag=60 and BanNo='" + banNo + "'", DBHelper.cytconnstr);
            DateTime mydate = DateTime.Now.AddDays(-3);
            long inTime = Db.NewId(), late = Db.NewId();
            // createdate = mydate + 12h, so createdate - 1 day is 12h before mydate and the row is
            // counted; mydate + 2 days minus one day is still after mydate, so the late row is
            // not.
            Db.Exec(DBHelper.cytconnstr, "insert into yinorder(cytmallid,DabanID,flag,createdate) values (@p0,@p1,10,@p2)", inTime, daban, mydate.AddHours(12));
            Db.Exec(DBHelper.cytconnstr, "insert into yinorder(cytmallid,DabanID,flag,createdate) values (@p0,@p1,10,@p2)", late, daban, mydate.AddDays(2));
            string banexists = "  select count(1) from yinorder y inner join daban db on y.DabanID=db.id where db.mydate>=y.createdate-1 and y.CytMallId=";
            Assert.Equal(1, DBHelper.ExecuteScalar(banexists + inTime, DBHelper.cytconnstr));
            Assert.Equal(0, DBHelper.ExecuteScalar(banexists + late, DBHelper.cytconnstr));
        }

        [Fact]
        public void PlusJoinsStringsWithAParameter()
        {
            string id = Db.NewId().ToString();
            // The id sits in the middle of "5,<id>,6", so only a substring match between the
            // wildcards finds it.
            Db.Exec(DBHelper.yjconnstr, "insert into LogisticsOrder(CytMallId,MergeOrderIds,isauto,CreateDate) values (@p0,@p1,1,getdate())", long.Parse(id), "5," + id + ",6");
            string sqlmerge = @"SELECT CytMallId,MergeOrderIds,CreateDate FROM [NORVIVIA_YJ].[dbo].[LogisticsOrder] where MergeOrderIds is not null
                                and MergeOrderIds!='' and MergeOrderIds like '%' + @CytMallId + '%' and isauto=1 order by CreateDate desc";
            DataTable dt = DBHelper.GetDataTable(sqlmerge, DBHelper.yjconnstr, new SqlParameter("@CytMallId", id));
            Assert.Equal("5," + id + ",6", dt.Rows[0]["MergeOrderIds"]);
            Assert.Equal(DateTime.Today, Convert.ToDateTime(dt.Rows[0]["CreateDate"]).Date);
        }

        [Fact]
        public void IsnullGivesTheDefaultForAnEmptyColumn()
        {
            long orderId = Db.NewId();
            // processflag and isrequire stay null, so isnull turns them into 0 while
            // allprocessflag keeps its 2.
            Db.Exec(DBHelper.cytconnstr, "insert into Afterprocess(orderid,processlist,allprocessflag,makedate) values (@p0,'压痕',2,getdate())", orderId);
            DataTable dt = DBHelper.GetDataTable(string.Format(@"SELECT  nowprocess,processlist,isnull([allprocessflag],0) allprocessflag,isnull([processflag],0) processflag ,
            isnull([isrequire],0) isrequire FROM [Lanrarel_System].[dbo].[Afterprocess] where    makedate>'2025-02-01' and [OrderId] = {0}", orderId), DBHelper.cytconnstr);
            Assert.Equal(2, Convert.ToInt32(dt.Rows[0]["allprocessflag"]));
            Assert.Equal(0, int.Parse(dt.Rows[0]["processflag"].ToString()));
        }

        [Fact]
        public void ThreePartNamesJoinTheMallDatabase()
        {
            long mallId = Db.NewId();
            // The production order is written through cytconnstr and the mall order through
            // kiyconnstr, so a count of 1 means the join reached the mall table under its linked
            // name.
            Db.Exec(DBHelper.cytconnstr, "insert into yinorder(cytmallid,pinbantype,createdate) values (@p0,'轮转机拼版',getdate())", mallId);
            Db.Exec(DBHelper.kiyconnstr, "insert into Himall_orders(Id,MergeOrderIds,remindtype) values (@p0,'',1)", mallId);
            string sql = string.Format(@"select count(1) from [Lanrarel_System].[dbo].[YinOrder] yo inner join cytmall.Lanrarel_Mall.dbo.himall_orders ho on yo.cytmallid=ho.id 
                                    where (ho.MergeOrderIds is null or ho.MergeOrderIds='') and isnull(yo.pinbantype,'')='轮转机拼版'   and ho.remindtype=1  and  yo.cytmallid={0}", mallId);
            Assert.Equal(1, DBHelper.ExecuteScalar(sql, DBHelper.cytconnstr));
        }

        [Fact]
        public void ErrorReachesCallerAsSqlException()
        {
            // The failing query reaches the caller as a SqlException.
            Assert.Throws<SqlException>(() => DBHelper.GetDataTable("select nosuchcolumn from nosuchtable", DBHelper.cytconnstr));
        }
    }
}
