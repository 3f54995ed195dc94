using System.Windows.Forms;
using TALTANO.YJ.LogisticsSystem.Bll;
using System.IO.Ports;
using CCWin;
using System.Data.SqlClient;
using Model;
using TALTANO.YJ.LogisticsSystem.SysWarehouse;
using LogisticsSystemBll.SingleBill;
using System.Speech.Synthesis;
using System.Collections.Concurrent;
using System.Net.Sockets;
using WebSocket4Net;
using Newtonsoft.Json;
using tWebSocket;
using BLL;
using System.Runtime.Remoting.Contexts;
using CCWin.SkinControl;
using Microsoft.Win32;
using Microsoft.Reporting.WinForms;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class sMain:CCSkinMain
    {
        private void com_Delivery(int wId)
        {
        }
    }
}
