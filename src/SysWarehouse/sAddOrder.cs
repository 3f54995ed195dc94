/*
 * Shows the warehoused logistics order that matches a mall order and, once the operator confirms,
 * adds this delivery to it. The Load handler looks the order up and keeps it in the shared field
 * order. If nothing is found it disables the OK button, so the click handler only runs once order
 * is set.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using CCWin;
using pub;
using SysWarehouse.Model;
using SysWarehouse.Socket.Common;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    /// <summary>
    /// 追加订单：订单已入仓时，把本次来货追加到已有的物流单上
    /// </summary>
    public partial class sAddOrder : CCSkinMain
    {
        /// <summary>
        /// Read from app settings and converted with Convert.ToInt32 on each confirm; a non-numeric
        /// value throws there.
        /// </summary>
        string UserId = ConfigurationManager.AppSettings["UserId"];
        string MallId;
        int RoleId;
        int Status;
        sLogisticsOrder order;

        public sAddOrder(string mallId, int roleId, int status, string thirdPlatformName)
        {
            InitializeComponent();
            MallId = mallId;
            RoleId = roleId;
            Status = status;
            this.Text = "追加订单 " + thirdPlatformName;
        }

        private void sAddOrder_Load(object sender, EventArgs e)
        {
            //加载已入仓的物流单
            Map map = new Map();
            map.put("LanrarelMallId", MallId);
            map.put("RoleId", RoleId);
            IList<sLogisticsOrder> list = Util.Order.GetOrderInfo(map);
            // A null result and an empty list both count as not found.
            if (list == null || list.Count == 0)
            {
                lab_info.Text = "订单" + MallId + "未找到入仓记录";
                btn_ok.Enabled = false;
                return;
            }
            // Only the first match is used when the query returns several orders.
            order = list[0];
            lab_info.Text = "订单" + MallId + "已入仓，是否追加入仓？\n物流单号：" + order.Id + "\n已入仓件数：" + order.Goods_Qty
                + "\n收货人：" + order.ReceiveName + "\n地址：" + order.ReceiveAddress;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string msg = "";
            // Passes the order's current Goods_Qty and a remark stamped to the millisecond; on
            // failure the call can fill msg with a reason.
            if (Util.Order.AdditionGoodsQtyByYC(Convert.ToInt32(UserId), Convert.ToInt32(order.Id), Status, order.Goods_Qty, "追加入仓：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), ref msg))
            {
                //打印追加标签
                if (IsNewPrint.IsNewP)
                    Util.PrintOrder.Print_AddtionNew(order.Id + "-001", YinorderSorder.Id, 1);
                else
                    Util.PrintOrder.Print_Addtion(order.Id + "-001", YinorderSorder.Id, 1);
                // The form closes only on success, so after a failure the operator can retry.
                this.Close();
            }
            else
            {
                MessageBox.Show(string.IsNullOrEmpty(msg) ? "追加失败" : msg);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
