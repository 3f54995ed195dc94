/*
 * A process-wide client for the application server that opens one TCP connection per request. Each
 * call wraps the area, method and parameters in a Map and writes it as one JSON line. It then
 * reads one reply line and returns it raw for string T, or deserializes it otherwise. The two
 * shorter overloads pass an empty area.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;

namespace pub.DranelorSocket.SingletonSocket
{
    /// <summary>
    /// 应用服务器客户端（地址：appSettings SocketServer，host:port）。
    /// 每次请求一行JSON {Area, Method, Param}，应答一行JSON。
    /// </summary>
    public class Singleton
    {
        /// <summary>
        /// Holds no per-call state; each call opens and closes its own connection.
        /// </summary>
        private static readonly Singleton instance = new Singleton();

        public static Singleton Instance
        {
            get { return instance; }
        }

        private Singleton() { }

        public T SendMessage<T>(string method)
        {
            return SendMessage<T>("", method, null);
        }

        public T SendMessage<T>(string method, Map param)
        {
            return SendMessage<T>("", method, param);
        }

        /// <summary>
        /// 发送请求；T 为 string 时返回应答原文，否则按JSON转换
        /// </summary>
        public T SendMessage<T>(string area, string method, Map param)
        {
            // Expects host:port, e.g. appsrv:9000 splits into appsrv and 9000. A missing setting
            // or a missing port throws before any connection is made.
            string[] server = ConfigurationManager.AppSettings["SocketServer"].Split(':');
            Map request = new Map();
            request.put("Area", area);
            request.put("Method", method);
            request.put("Param", param);
            string reply;
            using (TcpClient client = new TcpClient(server[0], Convert.ToInt32(server[1])))
            {
                // Only reads are limited to 30 seconds; connecting and writing use the socket
                // defaults.
                client.ReceiveTimeout = 30000;
                NetworkStream stream = client.GetStream();
                // The trailing newline ends the request line.
                byte[] data = Encoding.UTF8.GetBytes(valueControler.GetJsonString(request) + "\n");
                stream.Write(data, 0, data.Length);
                // ReadLine gives null if the server closes without sending a line. For string T
                // that null is returned; for other T deserializing it throws.
                reply = new StreamReader(stream, Encoding.UTF8).ReadLine();
            }
            if (typeof(T) == typeof(string))
                return (T)(object)reply;
            return JsonConvert.DeserializeObject<T>(reply, valueControler.JsonSettings);
        }
    }
}
