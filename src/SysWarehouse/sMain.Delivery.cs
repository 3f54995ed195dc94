/*
 * Adds a private com_Delivery method, which takes an integer, to the partial sMain class, a form
 * derived from CCSkinMain; the method body has no statements, so a call returns at once.
 */
using System.Windows.Forms;
using System.IO.Ports;
using CCWin;
using System.Data.SqlClient;
using TALTANO.YJ.LogisticsSystem.SysWarehouse;
using System.Speech.Synthesis;
using System.Collections.Concurrent;
using System.Net.Sockets;
using WebSocket4Net;
using Newtonsoft.Json;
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
