// Stand-in for the local websocket page at ws://127.0.0.1:50000 that the program sends
// intake messages to (ToWebSocket): it accepts each connection and records every text
// message in websocket.log in the data folder.
using System.Net;
using System.Net.WebSockets;
using System.Text;

static class WebSocketPage
{
    public static void Start(int port)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Hosts.Loop(listener.GetContext, context => _ = Serve(context));
    }

    static async Task Serve(HttpListenerContext context)
    {
        if (!context.Request.IsWebSocketRequest)
        {
            context.Response.StatusCode = 400;
            context.Response.Close();
            return;
        }
        try
        {
            using var socket = (await context.AcceptWebSocketAsync(null)).WebSocket;
            var buffer = new byte[8192];
            var message = new MemoryStream();
            while (socket.State == WebSocketState.Open)
            {
                var result = await socket.ReceiveAsync(buffer, CancellationToken.None);
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                    break;
                }
                message.Write(buffer, 0, result.Count);
                if (result.EndOfMessage)
                {
                    Db.Record("websocket.log", Encoding.UTF8.GetString(message.ToArray()));
                    message.SetLength(0);
                }
            }
        }
        catch (Exception ex)
        {
            Db.Record("websocket.log", "error: " + ex.Message);
        }
    }
}
