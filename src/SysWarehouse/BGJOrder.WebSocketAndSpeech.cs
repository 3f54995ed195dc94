using System;
using System.Speech.Synthesis;
using System.Windows.Forms;
using CCWin;
using WebSocket4Net;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class BGJOrder : CCSkinMain
    {
        #region WebSocketServer服务与前台页面通讯

        /// <summary>
        /// 透过WebSocketServer服务端 ，发送消息到前台页面
        /// </summary>
        /// <param name="msg"></param>
        public void ToWebSocket(string msg)
        {
            try
            {
                // A new connection is opened for every message, and only one message is ever sent
                // on it, so nothing is reused between calls.
                WebSocket4Net.WebSocket webSocket4NetClient = new WebSocket4Net.WebSocket("ws://127.0.0.1:50000");
                bool sent = false;
                webSocket4NetClient.Opened += (object sender, EventArgs e) =>
                   {
                       // Open is asynchronous, so sending has to wait until this event fires.
                       webSocket4NetClient.Send(msg);
                       sent = true;
                       webSocket4NetClient.Close();
                       webSocket4NetClient.Dispose();
                   };
                webSocket4NetClient.MessageReceived += (object sender, MessageReceivedEventArgs e) =>
                    Console.WriteLine("Message received: " + e.Message);
                // Connection failures arrive through this event rather than the catch below.
                webSocket4NetClient.Error += (object sender, SuperSocket.ClientEngine.ErrorEventArgs e) =>
                    MessageBox.Show("入仓打快递服务出错了: " + e.Exception.Message);
                // Closed also fires after the normal Close above, and after a failed connect; the
                // message is shown, and the client released, only when nothing was sent.
                webSocket4NetClient.Closed += (object sender, EventArgs e) =>
                   { if (!sent) { MessageBox.Show("入仓打快递服务已关闭，请启动服务"); webSocket4NetClient.Dispose(); } };
                webSocket4NetClient.Open();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("扫码入仓打快递单发送到页面出错了"+Ex);
            }
        }
        #endregion

        #region 语音提示
        /// <summary>
        /// 使用 SpeechSynthesizer 将文字转为语音播报
        /// </summary>
        /// <param name="txt"></param>
        public void toyyts(string txt)
        {
            //避免系统中未安装 文字转语音 引擎 而报错，遂加入try语句
            try
            {
                using (SpeechSynthesizer player = new SpeechSynthesizer())
                {
                    player.Volume = 100; //增加音量 
                    // Rate runs from -10 to 10, and 1 is slightly faster than normal speech.
                    player.Rate = 1;     //语速  
                    // Speak blocks until playback ends, so the calling thread waits for the whole
                    // prompt.
                    player.Speak(txt);
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
}
