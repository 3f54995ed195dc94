using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using LogisticsSystemBll.Helper;
using pub;
using Xunit;

namespace LogisticsSystem.Tests
{
    // The HTTP services and the websocket page, called the way the windows call them.
    public class WebServicesTests
    {
        [Fact]
        public void BuildLogisOrderAnswersTheMallOrder()
        {
            long mallId = 890000000 + (Environment.TickCount & 0xFFFFF);
            DBHelper.ExcuteNonQuery("insert into Himall_Orders(Id,QitemTitle,IsCollect,RemindType) values (@id,'名片',1,1)", DBHelper.kiyconnstr, new SqlParameter("@id", mallId));
            Map getMap = new Map();
            getMap.put("OrderId", mallId.ToString());
            string url = string.Format(ConfigurationManager.AppSettings["newShop"], "BuildLogisOrder");
            Map nMap = valueControler.ObjectToMap(HttpRequestHelp.Request(url, valueControler.GetJsonString(getMap), false, "POST"));
            Assert.True(Convert.ToBoolean(nMap.get("Success")));
            Map newMap = valueControler.ObjectToMap(nMap.get("Data"));
            Assert.Equal("名片", newMap.get("QitemTitle"));
            Assert.True(Convert.ToBoolean(newMap.get("IsCollect")));
            Assert.Equal(1, Convert.ToInt32(newMap.get("Remindtype")));
        }

        [Fact]
        public void WebSocketPageRecordsTheMessage()
        {
            string msg = (Environment.TickCount & 0xFFFFF) + "|99999999";
            var client = new WebSocket4Net.WebSocket("ws://127.0.0.1:50000");
            client.Opened += (s, e) => { client.Send(msg); client.Close(); };
            client.Open();
            string log = Path.Combine(Environment.GetEnvironmentVariable("DATA"), "websocket.log");
            for (int i = 0; i < 50 && !(File.Exists(log) && File.ReadAllText(log).Contains(msg)); i++)
                Thread.Sleep(100);
            Assert.Contains(msg, File.ReadAllText(log));
        }
    }
}
