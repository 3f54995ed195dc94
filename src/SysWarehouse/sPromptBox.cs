/*
 * Tells the user which orders ship together with the current one and, on confirmation, prints the
 * entry label for the record unless the opener already printed it. The three constructors chain to
 * the last one, which stores the record id, platform id and print flag for btn_ok_Click and builds
 * the message. The opener must set LabelPrinted before the button is clicked if no label should be
 * printed.
 */
using System;
using System.Windows.Forms;
using CCWin;
using SysWarehouse.Model;
using SysWarehouse.Socket.Common;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    /// <summary>
    /// 合并订单提示：显示合并订单的收货信息，确认后打印本次入仓的标签
    /// </summary>
    public partial class sPromptBox : CCSkinMain
    {
        /// <summary>
        /// 打开本窗口的窗口已打印标签时为 true，确定不再打印
        /// </summary>
        public bool LabelPrinted;
        string RecordId;
        string ThirdPlatformId;
        /// <summary>
        /// Every constructor path ends in the last constructor, which overwrites this with
        /// printFlag.
        /// </summary>
        int PrintFlag = 1;

        /// <summary>
        /// mallId is passed twice, so it also fills orderNo and appears in the message as the order
        /// number.
        /// </summary>
        public sPromptBox(string ids, string shipTo, string cellPhone, string address, string recordId, string thirdPlatformId, string mallId, string userName)
            : this(ids, shipTo, cellPhone, address, recordId, thirdPlatformId, mallId, mallId, userName)
        {
        }

        /// <summary>
        /// Passes an empty daBanNo, so the 大版号 line is left out, and print flag 1.
        /// </summary>
        public sPromptBox(string ids, string shipTo, string cellPhone, string address, string recordId, string thirdPlatformId, string mallId, string orderNo, string userName)
            : this(ids, shipTo, cellPhone, address, recordId, thirdPlatformId, mallId, orderNo, userName, "", 1)
        {
        }

        public sPromptBox(string ids, string shipTo, string cellPhone, string address, string recordId, string thirdPlatformId, string mallId, string orderNo, string userName, string daBanNo, int printFlag)
        {
            InitializeComponent();
            RecordId = recordId;
            ThirdPlatformId = thirdPlatformId;
            PrintFlag = printFlag;
            // Each part goes on its own line: the header naming orderNo, the ids, receiver, phone,
            // address, the 大版号 line only when daBanNo is non-empty, then the operator.
            lab_msg.Text = "订单" + orderNo + "与以下订单合并一起发货：\n" + ids
                + "\n收货人：" + shipTo + "\n电话：" + cellPhone + "\n地址：" + address
                + (string.IsNullOrEmpty(daBanNo) ? "" : "\n大版号：" + daBanNo) + "\n操作人：" + userName;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            //打印入仓标签（打开本窗口的窗口未打印时）
            if (!LabelPrinted)
            {
                // YinorderSorder.Id is read when the button is clicked, not when the form is
                // built.
                if (IsNewPrint.IsNewP)
                    Util.PrintOrder.PrintNew(RecordId, ThirdPlatformId, YinorderSorder.Id, PrintFlag);
                else
                    Util.PrintOrder.Print(RecordId, ThirdPlatformId, YinorderSorder.Id, PrintFlag);
            }
            this.Close();
        }
    }
}
