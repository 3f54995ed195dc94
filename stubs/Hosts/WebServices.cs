// Stand-in for the HTTP services the program calls, on loopback:
//   POST /newShop/BuildLogisOrder        {OrderId}              -> {Success, Data{...}, Message} from Lanrarel_Mall.Himall_orders
//   POST /YJApp/ExpressChangeDistribution {OrderId, OperatorName} -> {Success, Message} from NORVIVIA_YJ.LogisticsOrder
//   POST /WeiXin/PeiSongOver             {UserId, OrderNo, Date} -> {Success, Message} (the WeChat delivery notice)
// Each request and its reply are recorded in webservices.log in the data folder.
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

static class WebServices
{
    public static void Start(int port)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Hosts.Loop(listener.GetContext, Serve);
    }

    static void Serve(HttpListenerContext context)
    {
        string path = context.Request.Url.AbsolutePath;
        string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
        JsonObject reply;
        try
        {
            var p = JsonNode.Parse(body) as JsonObject ?? new JsonObject();
            // The PeiSongOver arm only builds a reply from the posted fields; no WeChat notice is
            // sent to the user.
            reply = path switch
            {
                "/newShop/BuildLogisOrder" => BuildLogisOrder(p["OrderId"]?.ToString()),
                "/YJApp/ExpressChangeDistribution" => ExpressChangeDistribution(p["OrderId"]?.ToString()),
                "/WeiXin/PeiSongOver" => new JsonObject { ["Success"] = true, ["Message"] = "已通知用户" + p["UserId"] + "：订单" + p["OrderNo"] + "于" + p["Date"] + "配送完成" },
                _ => null
            };
        }
        catch (Exception ex)
        {
            reply = new JsonObject { ["Success"] = false, ["Message"] = ex.Message };
        }
        string text = reply?.ToJsonString(Db.Json) ?? "";
        Db.Record("webservices.log", context.Request.HttpMethod + " " + path + " " + body + " => " + text);
        context.Response.StatusCode = reply == null ? 404 : 200;
        context.Response.ContentType = "application/json;charset=UTF-8";
        byte[] data = Encoding.UTF8.GetBytes(text);
        context.Response.OutputStream.Write(data, 0, data.Length);
        context.Response.Close();
    }

    /// <summary>商城订单生成物流单所需的信息</summary>
    static JsonObject BuildLogisOrder(string orderId)
    {
        using var con = Tds.Connect("Lanrarel_Mall");
        var rows = Db.Rows(con, @"select QitemTitle, Address, UserId, GradeName, StartDate, ShopId, ReceName, Company, UserTel,
                IsCollect, CollectionMoney, PrintFileName, Price, remindtype as Remindtype
            from Himall_orders where id = @id", ("@id", orderId));
        if (rows.Count == 0)
            return new JsonObject { ["Success"] = false, ["Message"] = "订单" + orderId + "不存在" };
        var data = rows[0].DeepClone().AsObject();
        data["IsCollect"] = data["IsCollect"] != null && data["IsCollect"].GetValue<long>() != 0;
        return new JsonObject { ["Success"] = true, ["Data"] = data };
    }

    /// <summary>快递单转配送：通知配送端该物流单改由自己配送</summary>
    static JsonObject ExpressChangeDistribution(string orderId)
    {
        using var con = Tds.Connect("NORVIVIA_YJ");
        var rows = Db.Rows(con, "select Id, ThirdPlatformOrderNo from LogisticsOrder where Id = @id", ("@id", orderId));
        if (rows.Count == 0)
            return new JsonObject { ["Success"] = false, ["Message"] = "物流单" + orderId + "不存在" };
        return new JsonObject { ["Success"] = true, ["Message"] = "物流单" + orderId + "（订单" + rows[0]["ThirdPlatformOrderNo"] + "）已转为配送" };
    }
}
