// Stand-in for the application server behind pub.DranelorSocket.SingletonSocket.Singleton:
// TCP on loopback, one JSON line {Area, Method, Param} per request, one JSON line per reply.
// It answers the operations the program sends (GetAutoInHourse, YJ/tbAddressMatchDis,
// tbEnterWhareHourse) from the stand-in databases; each request is recorded in appserver.log.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;

static class AppServer
{
    public static void Start(int port)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Hosts.Loop(listener.AcceptTcpClient, Serve);
    }

    static void Serve(TcpClient client)
    {
        using (client)
        {
            var stream = client.GetStream();
            var reader = new StreamReader(stream, new UTF8Encoding(false));
            var writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string reply;
                try
                {
                    var request = JsonNode.Parse(line);
                    reply = Answer((string)request["Method"], request["Param"] as JsonObject ?? new JsonObject()).ToJsonString(Db.Json);
                }
                catch (Exception ex)
                {
                    reply = new JsonObject { ["errMsg"] = ex.Message }.ToJsonString(Db.Json);
                }
                Db.Record("appserver.log", line + " => " + reply);
                writer.WriteLine(reply);
            }
        }
    }

    static JsonNode Answer(string method, JsonObject p)
    {
        switch (method)
        {
            case "GetAutoInHourse": return GetAutoInHourse();
            case "tbAddressMatchDis": return AddressMatchDis((string)p["ReceiveAddress"]);
            case "tbEnterWhareHourse": return EnterWhareHourse(p);
            default: return new JsonObject { ["errMsg"] = "未知的接口：" + method };
        }
    }

    /// <summary>
    /// 待自动入仓的订单：工厂发货（有 hexuanOid）的商城订单，有生产单，尚无物流单。
    /// id 为生产单号（yinorder.id），LanrarelMallId 为商城订单号。
    /// </summary>
    static JsonNode GetAutoInHourse()
    {
        using var con = Tds.Connect("Lanrarel_System");
        return Db.Rows(con, @"select y.id, y.cytmallid as LanrarelMallId, o.ExpressCompanyName, o.hexuanOid
            from yinorder y inner join Lanrarel_Mall.Himall_orders o on o.id = y.cytmallid
            where o.hexuanOid is not null
              and not exists (select 1 from NORVIVIA_YJ.LogisticsOrder l where l.CytMallId = y.cytmallid)
            order by y.id");
    }

    /// <summary>
    /// 收货地址匹配配送区域与业务员：地址中包含的最长区域名胜出。
    /// </summary>
    static JsonNode AddressMatchDis(string address)
    {
        using var con = Tds.Connect("NORVIVIA_YJ");
        var rows = Db.Rows(con, @"select a.WayID, ifnull(a.AdminID, 0) as AdminID, m.RealName, m.Mobile as strMobile, a.WID, a.AddressCode
            from DeliveryArea a left join Admin m on m.Id = a.AdminID
            where @address like '%' || a.AreaName || '%'
            order by length(a.AreaName) desc limit 1", ("@address", address ?? ""));
        if (rows.Count == 0)
            return new JsonObject { ["errMsg"] = "地址【" + address + "】无匹配的配送区域" };
        var row = (JsonObject)rows[0];
        foreach (var key in row.Where(kv => kv.Value == null).Select(kv => kv.Key).ToList())
            row.Remove(key);
        return row;
    }

    /// <summary>
    /// 入仓：按传入的字段（与 LogisticsOrder 同名的列）新建物流单，返回新单 Id。
    /// </summary>
    static JsonNode EnterWhareHourse(JsonObject p)
    {
        using var con = Tds.Connect("NORVIVIA_YJ");
        // 商城订单号在 LogisticsOrder 中的列名为 CytMallId
        p["CytMallId"] = p["LanrarelMallId"]?.DeepClone();
        p.Remove("LanrarelMallId");
        var mallId = Db.Value(p["CytMallId"]);
        if ((long)Db.Cmd(con, "select count(1) from LogisticsOrder where CytMallId = @id", ("@id", mallId)).ExecuteScalar() > 0)
            return new JsonObject { ["errMsg"] = "订单【" + mallId + "】已入仓" };
        var columns = Db.Names(con, "select name from pragma_table_info('LogisticsOrder')");
        var keys = p.Select(kv => kv.Key).Where(columns.Contains).ToList();
        Db.Exec(con, "insert into LogisticsOrder (" + string.Join(",", keys) + ") values (" + string.Join(",", keys.Select((k, i) => "@p" + i)) + ")",
            keys.Select((k, i) => ("@p" + i, Db.Value(p[k]))).ToArray());
        var saved = Db.Rows(con, "select * from LogisticsOrder where rowid = last_insert_rowid()");
        return new JsonObject { ["Id"] = saved[0]["Id"]?.DeepClone() };
    }
}
