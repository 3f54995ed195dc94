/*
 * Shows one order group's header and its orders in two read-only grids, filled once on form load
 * from the id passed to the constructor.
 */
using System;
using System.Data;
using pub;
using static SysWarehouse.Socket.Common.Util;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    /// <summary>
    /// 订单包详情
    /// </summary>
    public partial class sLogisticsOrderGroupDetail : CCWin.CCSkinMain
    {
        private int orderGroupId;

        public sLogisticsOrderGroupDetail(int orderGroupId)
        {
            this.orderGroupId = orderGroupId;
            InitializeComponent();
        }

        private void sLogisticsOrderGroupDetail_Load(object sender, EventArgs e)
        {
            //订单包及其物流单
            Map map = PrintOrder.GetOrderGroupInfo(orderGroupId);
            // The "Head" and "Body" entries of the returned map each become a DataTable before
            // binding.
            dg_Head.DataSource = valueControler.objectToDataTable(map.get("Head"));
            dg_Orders.DataSource = valueControler.objectToDataTable(map.get("Body"));
        }
    }
}
