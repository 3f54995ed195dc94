using System.Collections.Generic;
using System.Data.SqlClient;
using LogisticsSystemBll.Helper;
using pub;
using pub.DranelorSocket.SingletonSocket;
using Xunit;

namespace LogisticsSystem.Tests
{
    // The application server operations of 手动入库 (sMain.7) through the program's own client.
    public class SingletonTests
    {
        static bool Pending(long mallId)
        {
            return Singleton.Instance.SendMessage<List<Map>>("GetAutoInHourse").Exists(m => m.get("LanrarelMallId") == mallId.ToString());
        }

        [Fact]
        public void EnteredOrderLeavesThePendingListAndIsNotEnteredTwice()
        {
            long mallId = 880000000 + (System.Environment.TickCount & 0xFFFFF);
            DBHelper.ExcuteNonQuery("insert into Himall_Orders(Id,hexuanOid,ExpressCompanyName) values (@id,77,'')", DBHelper.kiyconnstr, new SqlParameter("@id", mallId));
            DBHelper.ExcuteNonQuery("insert into YinOrder(cytmallid,flag) values (@id,1)", DBHelper.cytconnstr, new SqlParameter("@id", mallId));
            Assert.True(Pending(mallId));

            Map enterMap = new Map();
            enterMap.put("LanrarelMallId", mallId.ToString());
            enterMap.put("Status", 5);
            enterMap.put("IsCollection", true);
            Assert.DoesNotContain("errMsg", Singleton.Instance.SendMessage<string>("tbEnterWhareHourse", enterMap));
            Assert.False(Pending(mallId));
            Assert.Contains("errMsg", Singleton.Instance.SendMessage<string>("tbEnterWhareHourse", enterMap));
        }
    }
}
