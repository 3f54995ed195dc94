/*
 * Sends one HTTP request with an optional UTF-8 body and returns the whole response body as UTF-8
 * text. The short overload sets the content type to JSON.
 */
using System.IO;
using System.Net;
using System.Text;

namespace pub
{
    /// <summary>
    /// HTTP请求
    /// </summary>
    public static class HttpRequestHelp
    {
        public static string Request(string url, string data, bool keepAlive, string method)
        {
            return Request(url, data, keepAlive, method, "application/json");
        }

        /// <summary>
        /// 发送请求，返回应答文本（UTF-8）
        /// </summary>
        public static string Request(string url, string data, bool keepAlive, string method, string contentType)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.KeepAlive = keepAlive;
            request.ContentType = contentType;
            // A body is written only when the method is not exactly "GET" and data is not null;
            // otherwise the request goes out without one.
            if (method != "GET" && data != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(data);
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            // GetResponse throws WebException for error status codes, so callers get an exception
            // instead of the error body.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
