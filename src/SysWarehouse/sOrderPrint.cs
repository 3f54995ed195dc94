/*
 * Reprints the warehouse entry label for one logistics order number typed by the user. The print
 * button, which the Enter key also triggers, trims the box, picks the new or old print path and
 * then clears the box for the next number.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using CCWin;
using SysWarehouse.Model;
using SysWarehouse.Socket.Common;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    /// <summary>
    /// 打印：按物流单号补打入仓标签
    /// </summary>
    public partial class sOrderPrint : CCSkinMain
    {
        /// <summary>
        /// Read once per form instance; it is null when the setting is missing and is passed to the
        /// print call as it is.
        /// </summary>
        string ThirdPlatformId = ConfigurationManager.AppSettings["ThirdPlatformId"];

        public sOrderPrint()
        {
            InitializeComponent();
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            string no = txt_No.Text.Trim();
            if (string.IsNullOrEmpty(no))
            {
                MessageBox.Show("请输入物流单号!");
                return;
            }
            if (IsNewPrint.IsNewP)
                Util.PrintOrder.PrintNew(no, ThirdPlatformId, 0, 1);
            else
                Util.PrintOrder.Print(no, ThirdPlatformId, 0, 1);
            // Clearing and refocusing lets the next number be scanned or typed straight away.
            txt_No.Text = "";
            txt_No.Focus();
        }
    }
}
