/*
 * Loads suppliers and order lists into the controls of a warehouse form, passing every query's
 * filters through the shared Util.Param object. BindSupper fetches the suppliers for the current
 * UserId and RoleId, binds them to com_supper and, when the list is not empty, selects the first
 * one and runs the selection handler. InitDataGrid decides what to load from the grid passed in:
 * leftDg is filled from Util.Order.GetOrderInfo, and rightDg is filled through initRightData.
 * initRightData builds filters from the search boxes, asks GetOrderListByHIMall for one page, and
 * writes the row and page totals to labels, locking the query and paging controls while it runs.
 * Each load clears Util.Param first, so filters from an earlier call are not sent again.
 */
using CCWin;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Speech.Synthesis;
using SysWarehouse;
using SysWarehouse.Model;

using ThoughtWorks.QRCode.Codec;
using WebSocket4Net;
using Newtonsoft.Json;
using System.Linq.Expressions;
using System.Data.SqlClient;
using SysWarehouse.Socket.Common;


namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public partial class sMain : CCSkinMain
    {
        private BGJOrder bGJOrder;
        /// <summary>
        /// InitDataGrid declares a local string also named keyWord, which hides this field inside
        /// that method.
        /// </summary>
        private ToolStripTextBox keyWord;
        private ToolStripLabel toolStripLabel4;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn test;
        private ToolStripSeparator toolStripSeparator5;
        private SkinDataGridView SacnnListDg;
        private ToolStripButton btn_Jump;
        private ToolStripTextBox txt_jumpNum;
        private ToolStripLabel lab_next;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel lab_pave;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel lab_page;
        private ToolStripLabel toolStripLabel7;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel lab_sumPage;
        private ToolStripLabel toolStripLabel5;
        private SkinToolStrip skinToolStrip1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox txt_startDate;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripLabel toolStripLabel2;
        private ToolStripTextBox txt_stopDate;
        private ToolStripButton btn_scannSearch;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox comItem;
        private PageSetupDialog pageSetupDialog1;
        private Label lab_sMainTitle;
        private ToolStripLabel lab_sumCount;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private SkinDataGridView dg_buDan;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private SkinLabel labError;
        private SkinWaterTextBox txt_Goods_Qty;
        private SkinWaterTextBox txt_No;
        private SkinLabel skinLabel7;
        private SkinTextBox txt_address;
        private SkinLabel skinLabel8;
        private SkinLabel skinLabel9;
        private SkinLabel skinLabel10;
        private SkinComboBox com_Type;
        private SkinButton btn_save;
        private SkinComboBox comArea;
        private SkinComboBox comCity;
        private SkinComboBox comProvice;
        private SkinButton btn_seach;
        private SkinTabPage tabBudan;
        private ToolStripLabel toolStripLabel3;
        private SkinWaterTextBox txtGoodsQty;
        private SkinWaterTextBox txt_selectValue;
        private SkinLabel skinLabel4;
        private SkinTextBox txtReceAddress;
        private SkinLabel skinLabel3;
        private SkinLabel skinLabel1;
        private SkinComboBox com_supper;
        private SkinButton skinButton2;
        private SkinButton benSeach_;
        private SplitContainer splitContainer2;
        private SkinPictureBox pic;
        private SkinDataGridView rightDg;
        private ToolStripButton btn_leftSelect;
        private ToolStripTextBox tolTxtValue;
        private SkinToolStrip skinToolStrip2;
        private DataGridViewTextBoxColumn orderNo;
        private DataGridViewTextBoxColumn Id;
        private SkinDataGridView leftDg;
        private SplitContainer splitContainer1;
        private SkinTabPage tabPatePrint;
        private SkinTabControl TabPrint;
        private SkinTabPage tabPageScann;
        private SkinPanel skinPanel1;
        private SkinLabel ScannLabCount;
        private SkinButton ScannRefush;
        private SkinLabel skinLabel5;
        private SkinButton btn_scannStop;
        private SkinButton btn_scannStart;
        private SkinDataGridView ScannDg;
        private DataGridViewTextBoxColumn ScannId;
        private DataGridViewTextBoxColumn ScannOrderNo;
        private DataGridViewTextBoxColumn ScannTime;
        private DataGridViewTextBoxColumn ScannCompany;
        private DataGridViewTextBoxColumn Scanngood;
        private DataGridViewTextBoxColumn ScannPrice;
        private DataGridViewTextBoxColumn ScannWar;
        private DataGridViewTextBoxColumn ScannRoute;
        private DataGridViewTextBoxColumn ScannStatu;
        private SkinTabPage tabPageList;
        private SkinPictureBox scannPic;
        private MonthCalendar mc_stopTime;
        private MonthCalendar mc_startTime;
        private SkinPanel skinPanel2;
        private SkinToolStrip skinToolStrip3;
        private ToolStripButton btn_orderGroup;
        private ToolStripButton btn_print;
        private ToolStripButton btn_BackWarzhi;
        private ToolStripButton btn_BackWar;
        private ToolStripButton toBtn_xiang;
        private SkinToolStrip topTool;
        private SkinTabPage tabZiTi;
        private TextBox txt_ziTi_No;
        private SkinButton btn_ziTi;
        private SkinDataGridView dg_ziTi;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private Label label1;
        private SkinPictureBox box_ziTi_Box;
        private Label lab_ziTiTip;
        private SkinComboBox comWarehouse;
        private Panel panel1;
        private Label label2;
        private SkinComboBox cmb_OrderNoType;
        private SkinLabel skinLabel6;
        private SkinLabel skinLabel2;
        private SkinWaterTextBox txt_newUserId;
        private SkinLabel lab_Throm;
        private SkinButton btn_Query;
        private SkinWaterTextBox txt_ThoNo;
        private SkinComboBox cmb_isInWar;
        private SkinWaterTextBox txt_DriverMobile;
        private SkinLabel skinLabel11;
        private SkinToolStrip skinToolStrip4;
        private ToolStripLabel toolStripLabel6;
        private ToolStripLabel lab_sumCountMain;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripLabel toolStripLabel9;
        private ToolStripLabel lab_sumPageMain;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripLabel toolStripLabel11;
        private ToolStripLabel lab_pageMain;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripLabel page_Up;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripLabel page_Dn;
        private ToolStripTextBox txt_jumpNumMain;
        private ToolStripButton txt_Jump;
        private ToolStripComboBox cmb_pageCountSelect;
        private DataGridViewTextBoxColumn colorderNo;
        private DataGridViewTextBoxColumn ShopName;
        private DataGridViewTextBoxColumn ShopUserId;
        private DataGridViewTextBoxColumn DeliverName;
        private DataGridViewTextBoxColumn CategoryName;
        private DataGridViewTextBoxColumn orderTime;
        private DataGridViewTextBoxColumn OrderAmount;
        private DataGridViewTextBoxColumn OrderStatusStr;
        private DataGridViewTextBoxColumn ShopAddress;
        private DataGridViewTextBoxColumn FileName;
        private SkinButton skinButton3;
        private SkinTabPage tabReplaceCouriered;
        private SkinPanel skinPanel3;
        private SkinLabel skinLabel15;
        private SkinLabel skinLabel14;
        private SkinButton btnChange;
        private SkinButton btnSearch;
        private SkinTextBox txtUserId;
        private SkinLabel skinLabel13;
        private SkinTextBox txtOrderId;
        private SkinLabel skinLabel12;
        private SkinToolStrip miniToolStrip;
        private GroupBox groupBox1;
        private SkinDataGridView dgRecords;
        private DataGridViewTextBoxColumn rowNum;
        private DataGridViewTextBoxColumn OrderId;
        private DataGridViewTextBoxColumn uid;
        private DataGridViewTextBoxColumn dDate;
        private DataGridViewTextBoxColumn PayCollectionMoney;
        private DataGridViewTextBoxColumn intMustPay;
        private DataGridViewTextBoxColumn CollectionMoney;
        private DataGridViewTextBoxColumn Attn;
        private SkinToolStrip skinToolStrip6;
        private ToolStripLabel lblTTPage1;
        private ToolStripLabel lblTTPage;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripLabel toolStripLabel12;
        private ToolStripLabel lblCntRecord;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripLabel toolStripLabel17;
        private ToolStripLabel lblPage;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripLabel btnUp;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripLabel btnNext;
        private ToolStripTextBox txtPageNum;
        private ToolStripButton toolStripButton1;
        private ToolStripComboBox cbbPageSize;
        private DateTimePicker dtpEndDate;
        private DateTimePicker dtpStartDate;
        private ToolStripButton but_ydh;
        private ToolStripButton toolStripbgj;
        private ToolStripButton toolDaiBanOrders;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private SkinComboBox skinComboBox1;

        /// <summary>
        /// 加载绑定出入库员账号对应的供应商
        /// </summary>
        public void BindSupper()
        {
            // Util.Param is shared by every query in this class, so it is cleared first; otherwise
            // filters left from an earlier grid load, such as ThirdPlatformId or KeyWord, would
            // also be sent to GetSupplier.
            Util.Param.Clear();
            Util.Param.put("UserId", UserId);
            Util.Param.put("RoleId", RoleId);
            IList<sThirdPlatform> list = Util.User.GetSupplier(Util.Param);
            // The box shows each sThirdPlatform's Name and uses its Id as the selected value, as
            // set by DisplayMember and ValueMember below.
            com_supper.DataSource = list;
            com_supper.SelectedIndexChanged += com_supper_SelectedIndexChanged;
            com_supper.DisplayMember = "Name";
            com_supper.ValueMember = "Id";
            // A user with no supplier bound gets an empty list, which leaves nothing to select.
            if (list.Count == 0) return;
            com_supper.SelectedIndex = 0;
            // After the first supplier is made current, the handler is also called directly with a
            // null sender and null args, so it must not rely on either argument.
            com_supper_SelectedIndexChanged(null, null);
        }

        /// <summary>
        ///     初始化显示订单信息的表格
        /// </summary>
        public void InitDataGrid(SkinDataGridView _dg)
        {
            //得到输入框搜索的值
            string keyWord = tolTxtValue.Text;
            // The grid is matched by reference, so any grid other than leftDg or rightDg leaves
            // the method without loading anything.
            if (_dg == leftDg)
            {
                Util.Param.Clear();
                // ThirdPlatformId is sent only when it holds text.
                if (!string.IsNullOrEmpty(ThirdPlatformId)) Util.Param.put("ThirdPlatformId", ThirdPlatformId);
              
                    // For the RoleInfo.转第三方平台操作者 role the key is put again without the emptiness
                    // check, so that role's query carries ThirdPlatformId even when it is null or
                    // empty.
                    if (RoleId == Convert.ToInt32(RoleInfo.转第三方平台操作者))
                    {
                        Util.Param.put("ThirdPlatformId", ThirdPlatformId);
                    }
               
                // The keyword comes from tolTxtValue, not from the keyWord field, and blank input
                // sends no KeyWord filter.
                if (!string.IsNullOrEmpty(keyWord)) Util.Param.put("KeyWord", keyWord);
                // RoleId is sent with every left-grid query, whatever the other filters are.
                Util.Param.put("RoleId", RoleId);
                // leftDg is rebound in full with the returned list, and no page number or size is
                // passed here, unlike the rightDg load.
                leftDg.DataSource = Util.Order.GetOrderInfo(Util.Param);
            }
            else if (_dg == rightDg)
            {
                initRightData();
            }
        }


        private void initRightData()
        {
            // skinButton3 is only ever made visible here; for the RoleInfo.转第三方平台操作者 role it keeps
            // whatever visibility it already had.
            if (RoleId != Convert.ToInt32(RoleInfo.转第三方平台操作者))
                skinButton3.Visible = true;
            // The query and paging controls are disabled and pic is shown while the load runs, so
            // another request cannot be started from them; the finally block restores them whether
            // or not the load succeeds.
            btn_Query.Enabled = false;
            page_Dn.Enabled = false;
            page_Up.Enabled = false;
            this.pic.Show();
            try
            {
                // Cleared so that no filter from BindSupper or the leftDg load reaches this paged
                // query.
                Util.Param.Clear();
                //获取条件
                if (RoleId == Convert.ToInt32(RoleInfo.转第三方平台操作者))
                    Util.Param.put("ThirdPlatformId", ThirdPlatformId);
                // The combo's position is sent, not its text, so the meaning of each value depends
                // on the item order in cmb_isInWar; with nothing selected the value is -1.
                Util.Param.put("isInwar", cmb_isInWar.SelectedIndex);

                // Each text filter is trimmed and added only when non-empty, so a blank or
                // whitespace-only box means no filter rather than a match on an empty string.
                var orderText = txt_ThoNo.Text.Trim();
                if (!string.IsNullOrEmpty(orderText)) Util.Param.put("orderId", orderText);

                var uidText = txt_newUserId.Text.Trim();
                if (!string.IsNullOrEmpty(uidText)) Util.Param.put("userId", uidText);

                var DeliverPhone = txt_DriverMobile.Text.Trim();
                if (!string.IsNullOrEmpty(DeliverPhone)) Util.Param.put("DeliverPhone", DeliverPhone);

                // GetOrderListByHIMall fills totalCount through the ref argument, and it is used
                // below as the total of matching rows, separate from the single page of rows bound
                // to the grid.
                int totalCount = 0;

                // The page number and size are parsed from the label and combo text; non-numeric
                // text makes Convert.ToInt32 throw, and the exception reaches the caller after
                // finally has re-enabled the controls.
                int pageNo = Convert.ToInt32(lab_pageMain.Text);
                int pageSize = Convert.ToInt32(cmb_pageCountSelect.Text);
                // pageNo and pageSize select which slice of the filtered orders is bound to
                // rightDg, and the totals written below describe the whole filtered set.
                rightDg.DataSource = Util.Order.GetOrderListByHIMall(Util.Param, ref totalCount, pageNo, pageSize);

               

                // The total row count is shown as is, before the page count is derived from it.
                lab_sumCountMain.Text = totalCount.ToString();
                // The cast to decimal avoids integer division: 45 rows at 20 per page gives 2.25,
                // which Math.Ceiling turns into 3 pages, while int division would give 2. Zero
                // rows gives 0 pages, and a page size of 0 makes this division throw
                // DivideByZeroException after the grid has already been bound.
                decimal div = (decimal)totalCount / pageSize;
                lab_sumPageMain.Text = Math.Ceiling(div).ToString();
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged with its original stack trace, so callers
                // see the same failure, and the finally block still runs first.
                throw;
            }
            finally
            {
                // This runs on both success and failure, so the controls disabled above are never
                // left locked and the busy picture is always hidden.
                pic.Hide();
                btn_Query.Enabled = true;
                page_Dn.Enabled = true;
                page_Up.Enabled = true;
            }

        }

    }
}
