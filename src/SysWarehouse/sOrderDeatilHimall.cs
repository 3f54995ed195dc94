/*
 * Shows one logistics order in a read-only dialog, looked up by the order number passed to the
 * constructor, with toolbar buttons to close, delete or print a label. When the form loads, the
 * Load handler locks the text boxes and calls InitData. InitData sends a query through the shared
 * Util.Param map, fills eight boxes from the first record returned, and stores that record's Id in
 * LogisId. The delete button sends that Id and then calls InitData again, so the boxes show what
 * the lookup returns after the delete.
 */
using CCWin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using pub;
using System.Configuration;
using SysWarehouse.Socket.Common;
using SysWarehouse.Model;

namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    public class sOrderDeatilHimall : CCSkinMain
    {
        /// <summary>
        /// These settings are read once, when the form is constructed. Convert.ToInt32 turns a
        /// missing RoleId key into 0, but a value that is not a number throws a FormatException
        /// while the form is being created.
        /// </summary>
        string UserId = ConfigurationManager.AppSettings["UserId"];
        string ThirdPlatformId = ConfigurationManager.AppSettings["ThirdPlatformId"];
        int RoleId = Convert.ToInt32(ConfigurationManager.AppSettings["RoleId"]);
        public String OrderNo;
        /// <summary>
        /// Holds the Id of the loaded order, or 0 when the lookup finds nothing; btn_Del_Click
        /// sends this value to the delete call.
        /// </summary>
        public Int64 LogisId;
        /// <summary>
        /// OrderNo is stored before the controls are built, but no data is fetched until the Load
        /// event runs InitData.
        /// </summary>
        public sOrderDeatilHimall(String OrderNo)
        {
            this.OrderNo = OrderNo;
            InitializeComponent();
        }
        private void sOrderDeatilHimall_Load(object sender, EventArgs e)
        {
            // The designer sets ReadOnly to false on each of these boxes, so they are locked here
            // at load time.
            txt_LogId.ReadOnly = true;
            txt_orderNo.ReadOnly = true;
            txt_good_quy.ReadOnly = true;
            txt_collMOney.ReadOnly = true;
            txt_warthName.ReadOnly = true;
            txt_routName.ReadOnly = true;
            txt_reInfo.ReadOnly = true;
            txt_reAddress.ReadOnly = true;
            //加载物流订单信息
            InitData();
        }
        /// <summary>
        /// 加载物流订单信息
        /// </summary>
        public void InitData()
        {
            // Util.Param is a shared map, so it is cleared first to keep keys left by an earlier
            // caller out of this query.
            Util.Param.Clear();
            Util.Param.put("ThirdPlatformId", ThirdPlatformId);
            Util.Param.put("RoleId", RoleId);
            Util.Param.put("LogisticsNo_PKey", OrderNo);
            IList<sLogisticsOrder> List = Util.Order.GetOrderInfo(Util.Param);
            // A null or empty result blanks every box and sets LogisId to 0, so a later delete
            // click would send 0.
            if (List == null || !(List.Count > 0))
            {
                txt_LogId.Text = "";
                txt_orderNo.Text = "";
                txt_good_quy.Text = "";
                txt_collMOney.Text = "";
                txt_warthName.Text = "";
                txt_routName.Text = "";
                txt_reInfo.Text = "";
                txt_reAddress.Text = "";
                LogisId = 0;
            }
            else
            {
                // Only the first record is used, even when the query returns several.
                sLogisticsOrder Entity = List[0];
                txt_LogId.Text = Entity.Id.ToString();
                txt_orderNo.Text = Entity.ThirdPlatformOrderNo;
                txt_good_quy.Text = Entity.Goods_Qty.ToString();
                // A null amount shows as "0", while the other null fields below show as empty
                // text.
                txt_collMOney.Text = (Entity.CollectionMoney == null ? "0" : Entity.CollectionMoney.ToString());
                txt_warthName.Text = (Entity.WareHouseName == null ? "" : Entity.WareHouseName.ToString());
                txt_routName.Text = (Entity.RouteName == null ? "" : Entity.RouteName.ToString());
                txt_reInfo.Text = (Entity.ReceiveInfo == null ? "" : Entity.ReceiveInfo.ToString());
                txt_reAddress.Text = (Entity.ReceiveAddress == null ? "" : Entity.ReceiveAddress.ToString());
                //获取订单列表
                Map Params = new Map();
                // This second query builds a new Map instead of reusing Util.Param, and looks up
                // the order's lines by its Id rather than by OrderNo.
                Params.put("LogisticsNO_PKey", Entity.Id);
                IList<sLogisticsOrder_List> list = Util.Order.GetOrderList(Params);
                LogisId = Entity.Id;
                // SupplierId + "" is empty only when SupplierId is null, which gives 0. Otherwise
                // the value is converted, so a SupplierId of 12 becomes "12" and then 12.
                int SupplierId = (Entity.SupplierId + "" == "" ? 0 : Convert.ToInt32(Entity.SupplierId));

                // UseState starts at 5 and becomes 1 when the configured role is the supplier role
                // or the order has a non-zero supplier.
                int UseState = 5;
                if (RoleId == Convert.ToInt32(RoleInfo.供应商) || SupplierId != 0)
                {
                    UseState = 1;
                }
            }
        }
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btn_Del_Click(object sender, EventArgs e)
        {
            // The delete runs only when the user answers Yes.
            if (MessageBox.Show("确实要删除数据吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // UserId is parsed on each click, so a non-numeric setting throws here. Afterwards
                // InitData reloads the form, and if the order is no longer found the boxes clear
                // and LogisId resets to 0.
                Util.Order.DelLogisticsOrder(LogisId, Convert.ToInt32(UserId));
                InitData();
            }
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {
            // The IsNewPrint.IsNewP flag picks which print routine runs. Both routines get the
            // same arguments: the order number from the constructor and the configured platform
            // id.
            if(IsNewPrint.IsNewP)
            {
                Util.PrintOrder.PrintNew(OrderNo.ToString(), ThirdPlatformId, 0, 1);
            }
            else
            {
                Util.PrintOrder.Print(OrderNo.ToString(), ThirdPlatformId, 0, 1);
            }
            
        }

        private void sOrderDeatilHimall_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a split container whose 38-pixel top panel holds the toolbar, with
        /// all labels and boxes in the bottom panel. It also wires the button Click handlers and
        /// the form's Load handler. Each box is created editable and empty.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sOrderDeatilHimall));
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel7 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel8 = new CCWin.SkinControl.SkinLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.skinToolStrip1 = new CCWin.SkinControl.SkinToolStrip();
            this.btn_close = new System.Windows.Forms.ToolStripButton();
            this.btn_Del = new System.Windows.Forms.ToolStripButton();
            this.btn_Print = new System.Windows.Forms.ToolStripButton();
            this.txt_routName = new CCWin.SkinControl.SkinTextBox();
            this.txt_collMOney = new CCWin.SkinControl.SkinTextBox();
            this.txt_orderNo = new CCWin.SkinControl.SkinTextBox();
            this.txt_warthName = new CCWin.SkinControl.SkinTextBox();
            this.txt_reAddress = new CCWin.SkinControl.SkinTextBox();
            this.txt_reInfo = new CCWin.SkinControl.SkinTextBox();
            this.txt_good_quy = new CCWin.SkinControl.SkinTextBox();
            this.txt_LogId = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox13 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox14 = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel21 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel22 = new CCWin.SkinControl.SkinLabel();
            this.skinTextBox1 = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel9 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel10 = new CCWin.SkinControl.SkinLabel();
            this.skinTextBox2 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox3 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox4 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox5 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox6 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox7 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox8 = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel11 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel12 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel13 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel14 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel15 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel16 = new CCWin.SkinControl.SkinLabel();
            this.skinTextBox9 = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel17 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel18 = new CCWin.SkinControl.SkinLabel();
            this.skinTextBox10 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox11 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox12 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox15 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox16 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox17 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox18 = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel19 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel20 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel23 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel24 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel25 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel26 = new CCWin.SkinControl.SkinLabel();
            this.skinTextBox19 = new CCWin.SkinControl.SkinTextBox();
            this.skinTextBox20 = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel27 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel28 = new CCWin.SkinControl.SkinLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.skinToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinLabel1
            // 
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = Color.Transparent;
            this.skinLabel1.BorderColor = Color.White;
            this.skinLabel1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel1.Location = new Point(6, 87);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new Size(68, 17);
            this.skinLabel1.TabIndex = 0;
            this.skinLabel1.Text = "商城单号：";
            // 
            // skinLabel2
            // 
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = Color.Transparent;
            this.skinLabel2.BorderColor = Color.White;
            this.skinLabel2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel2.Location = new Point(501, 87);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new Size(68, 17);
            this.skinLabel2.TabIndex = 1;
            this.skinLabel2.Text = "店铺编号：";
            // 
            // skinLabel3
            // 
            this.skinLabel3.AutoSize = true;
            this.skinLabel3.BackColor = Color.Transparent;
            this.skinLabel3.BorderColor = Color.White;
            this.skinLabel3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel3.Location = new Point(6, 125);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new Size(56, 17);
            this.skinLabel3.TabIndex = 2;
            this.skinLabel3.Text = "会员号：";
            // 
            // skinLabel4
            // 
            this.skinLabel4.AutoSize = true;
            this.skinLabel4.BackColor = Color.Transparent;
            this.skinLabel4.BorderColor = Color.White;
            this.skinLabel4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel4.Location = new Point(254, 87);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new Size(68, 17);
            this.skinLabel4.TabIndex = 3;
            this.skinLabel4.Text = "生产单号：";
            // 
            // skinLabel5
            // 
            this.skinLabel5.AutoSize = true;
            this.skinLabel5.BackColor = Color.Transparent;
            this.skinLabel5.BorderColor = Color.White;
            this.skinLabel5.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel5.Location = new Point(724, 87);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new Size(68, 17);
            this.skinLabel5.TabIndex = 4;
            this.skinLabel5.Text = "店铺名称：";
            // 
            // skinLabel6
            // 
            this.skinLabel6.AutoSize = true;
            this.skinLabel6.BackColor = Color.Transparent;
            this.skinLabel6.BorderColor = Color.White;
            this.skinLabel6.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel6.Location = new Point(254, 125);
            this.skinLabel6.Name = "skinLabel6";
            this.skinLabel6.Size = new Size(68, 17);
            this.skinLabel6.TabIndex = 5;
            this.skinLabel6.Text = "会员名称：";
            // 
            // skinLabel7
            // 
            this.skinLabel7.AutoSize = true;
            this.skinLabel7.BackColor = Color.Transparent;
            this.skinLabel7.BorderColor = Color.White;
            this.skinLabel7.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel7.Location = new Point(6, 322);
            this.skinLabel7.Name = "skinLabel7";
            this.skinLabel7.Size = new Size(68, 17);
            this.skinLabel7.TabIndex = 6;
            this.skinLabel7.Text = "收货信息：";
            // 
            // skinLabel8
            // 
            this.skinLabel8.AutoSize = true;
            this.skinLabel8.BackColor = Color.Transparent;
            this.skinLabel8.BorderColor = Color.White;
            this.skinLabel8.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel8.Location = new Point(6, 359);
            this.skinLabel8.Name = "skinLabel8";
            this.skinLabel8.Size = new Size(68, 17);
            this.skinLabel8.TabIndex = 7;
            this.skinLabel8.Text = "收货地址：";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(4, 28);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.skinToolStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox19);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox20);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel27);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel28);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox10);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox17);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox2);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox7);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox14);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox9);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel17);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel18);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox11);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox12);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox15);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox16);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox18);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel19);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel20);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel23);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel24);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel25);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel26);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox1);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel9);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel10);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox3);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox4);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox5);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox6);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox8);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel11);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel12);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel13);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel14);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel15);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel16);
            this.splitContainer1.Panel2.Controls.Add(this.skinTextBox13);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel22);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel21);
            this.splitContainer1.Panel2.Controls.Add(this.txt_routName);
            this.splitContainer1.Panel2.Controls.Add(this.txt_collMOney);
            this.splitContainer1.Panel2.Controls.Add(this.txt_orderNo);
            this.splitContainer1.Panel2.Controls.Add(this.txt_warthName);
            this.splitContainer1.Panel2.Controls.Add(this.txt_reAddress);
            this.splitContainer1.Panel2.Controls.Add(this.txt_reInfo);
            this.splitContainer1.Panel2.Controls.Add(this.txt_good_quy);
            this.splitContainer1.Panel2.Controls.Add(this.txt_LogId);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel1);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel8);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel2);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel7);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel3);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel6);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel4);
            this.splitContainer1.Panel2.Controls.Add(this.skinLabel5);
            this.splitContainer1.Size = new Size(933, 435);
            this.splitContainer1.SplitterDistance = 38;
            this.splitContainer1.TabIndex = 8;
            // 
            // skinToolStrip1
            // 
            this.skinToolStrip1.Arrow = Color.Black;
            this.skinToolStrip1.Back = Color.White;
            this.skinToolStrip1.BackgroundImageLayout = ImageLayout.Zoom;
            this.skinToolStrip1.BackRadius = 4;
            this.skinToolStrip1.BackRectangle = new Rectangle(10, 10, 10, 10);
            this.skinToolStrip1.Base = Color.FromArgb(105, 200, 254);
            this.skinToolStrip1.BaseFore = Color.Black;
            this.skinToolStrip1.BaseForeAnamorphosis = false;
            this.skinToolStrip1.BaseForeAnamorphosisBorder = 4;
            this.skinToolStrip1.BaseForeAnamorphosisColor = Color.White;
            this.skinToolStrip1.BaseForeOffset = new Point(0, 0);
            this.skinToolStrip1.BaseHoverFore = Color.White;
            this.skinToolStrip1.BaseItemAnamorphosis = true;
            this.skinToolStrip1.BaseItemBorder = Color.FromArgb(60, 148, 212);
            this.skinToolStrip1.BaseItemBorderShow = true;
            this.skinToolStrip1.BaseItemDown = ((Image)(resources.GetObject("skinToolStrip1.BaseItemDown")));
            this.skinToolStrip1.BaseItemHover = Color.FromArgb(60, 148, 212);
            this.skinToolStrip1.BaseItemMouse = ((Image)(resources.GetObject("skinToolStrip1.BaseItemMouse")));
            this.skinToolStrip1.BaseItemNorml = null;
            this.skinToolStrip1.BaseItemPressed = Color.FromArgb(60, 148, 212);
            this.skinToolStrip1.BaseItemRadius = 100;
            this.skinToolStrip1.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStrip1.BaseItemSplitter = Color.FromArgb(60, 148, 212);
            this.skinToolStrip1.BindTabControl = null;
            this.skinToolStrip1.Dock = DockStyle.Fill;
            this.skinToolStrip1.DropDownImageSeparator = Color.FromArgb(197, 197, 197);
            this.skinToolStrip1.Fore = Color.Black;
            this.skinToolStrip1.GripMargin = new Padding(2, 2, 4, 2);
            this.skinToolStrip1.HoverFore = Color.White;
            this.skinToolStrip1.ImageScalingSize = new Size(36, 36);
            this.skinToolStrip1.ItemAnamorphosis = true;
            this.skinToolStrip1.ItemBorder = Color.FromArgb(60, 148, 212);
            this.skinToolStrip1.ItemBorderShow = true;
            this.skinToolStrip1.ItemHover = Color.FromArgb(60, 148, 212);
            this.skinToolStrip1.ItemPressed = Color.FromArgb(60, 148, 212);
            this.skinToolStrip1.ItemRadius = 100;
            this.skinToolStrip1.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStrip1.Items.AddRange(new ToolStripItem[] {
            this.btn_close,
            this.btn_Del,
            this.btn_Print});
            this.skinToolStrip1.Location = new Point(0, 0);
            this.skinToolStrip1.Name = "skinToolStrip1";
            this.skinToolStrip1.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStrip1.Size = new Size(933, 38);
            this.skinToolStrip1.SkinAllColor = true;
            this.skinToolStrip1.TabIndex = 0;
            this.skinToolStrip1.Text = "skinToolStrip1";
            this.skinToolStrip1.TitleAnamorphosis = true;
            this.skinToolStrip1.TitleColor = Color.FromArgb(209, 228, 236);
            this.skinToolStrip1.TitleRadius = 4;
            this.skinToolStrip1.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // btn_close
            // 
            this.btn_close.Image = ((Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.ImageTransparentColor = Color.Magenta;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new Size(60, 35);
            this.btn_close.Text = "关闭页面";
            this.btn_close.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btn_close.ToolTipText = "关闭页面";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_Del
            // 
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new Size(60, 35);
            this.btn_Del.Text = "删除订单";
            this.btn_Del.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btn_Del.ToolTipText = "删除订单";
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Print
            // 
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new Size(60, 35);
            this.btn_Print.Text = "打印标签";
            this.btn_Print.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btn_Print.ToolTipText = "打印标签";
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // txt_routName
            // 
            this.txt_routName.BackColor = Color.Transparent;
            this.txt_routName.DownBack = null;
            this.txt_routName.Icon = null;
            this.txt_routName.IconIsButton = false;
            this.txt_routName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_routName.IsPasswordChat = '\0';
            this.txt_routName.IsSystemPasswordChar = false;
            this.txt_routName.Lines = new string[0];
            this.txt_routName.Location = new Point(313, 272);
            this.txt_routName.Margin = new Padding(0);
            this.txt_routName.MaxLength = 32767;
            this.txt_routName.MinimumSize = new Size(28, 28);
            this.txt_routName.MouseBack = null;
            this.txt_routName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_routName.Multiline = false;
            this.txt_routName.Name = "txt_routName";
            this.txt_routName.NormlBack = null;
            this.txt_routName.Padding = new Padding(5);
            this.txt_routName.ReadOnly = false;
            this.txt_routName.ScrollBars = ScrollBars.None;
            this.txt_routName.Size = new Size(185, 28);
            this.txt_routName.SkinTxt.BorderStyle = BorderStyle.None;
            this.txt_routName.SkinTxt.Dock = DockStyle.Fill;
            this.txt_routName.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.txt_routName.SkinTxt.Location = new Point(5, 5);
            this.txt_routName.SkinTxt.Name = "BaseText";
            this.txt_routName.SkinTxt.Size = new Size(175, 18);
            this.txt_routName.SkinTxt.TabIndex = 0;
            this.txt_routName.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_routName.SkinTxt.WaterText = "";
            this.txt_routName.TabIndex = 12;
            this.txt_routName.TextAlign = HorizontalAlignment.Left;
            this.txt_routName.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_routName.WaterText = "";
            this.txt_routName.WordWrap = true;
            // 
            // txt_collMOney
            // 
            this.txt_collMOney.BackColor = Color.Transparent;
            this.txt_collMOney.DownBack = null;
            this.txt_collMOney.Icon = null;
            this.txt_collMOney.IconIsButton = false;
            this.txt_collMOney.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_collMOney.IsPasswordChat = '\0';
            this.txt_collMOney.IsSystemPasswordChar = false;
            this.txt_collMOney.Lines = new string[0];
            this.txt_collMOney.Location = new Point(783, 235);
            this.txt_collMOney.Margin = new Padding(0);
            this.txt_collMOney.MaxLength = 32767;
            this.txt_collMOney.MinimumSize = new Size(28, 28);
            this.txt_collMOney.MouseBack = null;
            this.txt_collMOney.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_collMOney.Multiline = false;
            this.txt_collMOney.Name = "txt_collMOney";
            this.txt_collMOney.NormlBack = null;
            this.txt_collMOney.Padding = new Padding(5);
            this.txt_collMOney.ReadOnly = false;
            this.txt_collMOney.ScrollBars = ScrollBars.None;
            this.txt_collMOney.Size = new Size(146, 28);
            this.txt_collMOney.SkinTxt.BorderStyle = BorderStyle.None;
            this.txt_collMOney.SkinTxt.Dock = DockStyle.Fill;
            this.txt_collMOney.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.txt_collMOney.SkinTxt.Location = new Point(5, 5);
            this.txt_collMOney.SkinTxt.Name = "BaseText";
            this.txt_collMOney.SkinTxt.Size = new Size(136, 18);
            this.txt_collMOney.SkinTxt.TabIndex = 0;
            this.txt_collMOney.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_collMOney.SkinTxt.WaterText = "";
            this.txt_collMOney.TabIndex = 15;
            this.txt_collMOney.TextAlign = HorizontalAlignment.Left;
            this.txt_collMOney.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_collMOney.WaterText = "";
            this.txt_collMOney.WordWrap = true;
            // 
            // txt_orderNo
            // 
            this.txt_orderNo.BackColor = Color.Transparent;
            this.txt_orderNo.DownBack = null;
            this.txt_orderNo.Icon = null;
            this.txt_orderNo.IconIsButton = false;
            this.txt_orderNo.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_orderNo.IsPasswordChat = '\0';
            this.txt_orderNo.IsSystemPasswordChar = false;
            this.txt_orderNo.Lines = new string[0];
            this.txt_orderNo.Location = new Point(313, 81);
            this.txt_orderNo.Margin = new Padding(0);
            this.txt_orderNo.MaxLength = 32767;
            this.txt_orderNo.MinimumSize = new Size(28, 28);
            this.txt_orderNo.MouseBack = null;
            this.txt_orderNo.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_orderNo.Multiline = false;
            this.txt_orderNo.Name = "txt_orderNo";
            this.txt_orderNo.NormlBack = null;
            this.txt_orderNo.Padding = new Padding(5);
            this.txt_orderNo.ReadOnly = false;
            this.txt_orderNo.ScrollBars = ScrollBars.None;
            this.txt_orderNo.Size = new Size(185, 28);
            this.txt_orderNo.SkinTxt.BorderStyle = BorderStyle.None;
            this.txt_orderNo.SkinTxt.Dock = DockStyle.Fill;
            this.txt_orderNo.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.txt_orderNo.SkinTxt.Location = new Point(5, 5);
            this.txt_orderNo.SkinTxt.Name = "BaseText";
            this.txt_orderNo.SkinTxt.Size = new Size(175, 18);
            this.txt_orderNo.SkinTxt.TabIndex = 0;
            this.txt_orderNo.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_orderNo.SkinTxt.WaterText = "";
            this.txt_orderNo.TabIndex = 12;
            this.txt_orderNo.TextAlign = HorizontalAlignment.Left;
            this.txt_orderNo.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_orderNo.WaterText = "";
            this.txt_orderNo.WordWrap = true;
            // 
            // txt_warthName
            // 
            this.txt_warthName.BackColor = Color.Transparent;
            this.txt_warthName.DownBack = null;
            this.txt_warthName.Icon = null;
            this.txt_warthName.IconIsButton = false;
            this.txt_warthName.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_warthName.IsPasswordChat = '\0';
            this.txt_warthName.IsSystemPasswordChar = false;
            this.txt_warthName.Lines = new string[0];
            this.txt_warthName.Location = new Point(66, 272);
            this.txt_warthName.Margin = new Padding(0);
            this.txt_warthName.MaxLength = 32767;
            this.txt_warthName.MinimumSize = new Size(28, 28);
            this.txt_warthName.MouseBack = null;
            this.txt_warthName.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_warthName.Multiline = false;
            this.txt_warthName.Name = "txt_warthName";
            this.txt_warthName.NormlBack = null;
            this.txt_warthName.Padding = new Padding(5);
            this.txt_warthName.ReadOnly = false;
            this.txt_warthName.ScrollBars = ScrollBars.None;
            this.txt_warthName.Size = new Size(185, 28);
            this.txt_warthName.SkinTxt.BorderStyle = BorderStyle.None;
            this.txt_warthName.SkinTxt.Dock = DockStyle.Fill;
            this.txt_warthName.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.txt_warthName.SkinTxt.Location = new Point(5, 5);
            this.txt_warthName.SkinTxt.Name = "BaseText";
            this.txt_warthName.SkinTxt.Size = new Size(175, 18);
            this.txt_warthName.SkinTxt.TabIndex = 0;
            this.txt_warthName.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_warthName.SkinTxt.WaterText = "";
            this.txt_warthName.TabIndex = 14;
            this.txt_warthName.TextAlign = HorizontalAlignment.Left;
            this.txt_warthName.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_warthName.WaterText = "";
            this.txt_warthName.WordWrap = true;
            // 
            // txt_reAddress
            // 
            this.txt_reAddress.BackColor = Color.Transparent;
            this.txt_reAddress.DownBack = null;
            this.txt_reAddress.Icon = null;
            this.txt_reAddress.IconIsButton = false;
            this.txt_reAddress.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_reAddress.IsPasswordChat = '\0';
            this.txt_reAddress.IsSystemPasswordChar = false;
            this.txt_reAddress.Lines = new string[0];
            this.txt_reAddress.Location = new Point(66, 354);
            this.txt_reAddress.Margin = new Padding(0);
            this.txt_reAddress.MaxLength = 32767;
            this.txt_reAddress.MinimumSize = new Size(28, 28);
            this.txt_reAddress.MouseBack = null;
            this.txt_reAddress.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_reAddress.Multiline = false;
            this.txt_reAddress.Name = "txt_reAddress";
            this.txt_reAddress.NormlBack = null;
            this.txt_reAddress.Padding = new Padding(5);
            this.txt_reAddress.ReadOnly = false;
            this.txt_reAddress.ScrollBars = ScrollBars.None;
            this.txt_reAddress.Size = new Size(863, 28);
            this.txt_reAddress.SkinTxt.BorderStyle = BorderStyle.None;
            this.txt_reAddress.SkinTxt.Dock = DockStyle.Fill;
            this.txt_reAddress.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.txt_reAddress.SkinTxt.Location = new Point(5, 5);
            this.txt_reAddress.SkinTxt.Name = "BaseText";
            this.txt_reAddress.SkinTxt.Size = new Size(853, 18);
            this.txt_reAddress.SkinTxt.TabIndex = 0;
            this.txt_reAddress.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_reAddress.SkinTxt.WaterText = "";
            this.txt_reAddress.TabIndex = 13;
            this.txt_reAddress.TextAlign = HorizontalAlignment.Left;
            this.txt_reAddress.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_reAddress.WaterText = "";
            this.txt_reAddress.WordWrap = true;
            // 
            // txt_reInfo
            // 
            this.txt_reInfo.BackColor = Color.Transparent;
            this.txt_reInfo.DownBack = null;
            this.txt_reInfo.Icon = null;
            this.txt_reInfo.IconIsButton = false;
            this.txt_reInfo.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_reInfo.IsPasswordChat = '\0';
            this.txt_reInfo.IsSystemPasswordChar = false;
            this.txt_reInfo.Lines = new string[0];
            this.txt_reInfo.Location = new Point(66, 316);
            this.txt_reInfo.Margin = new Padding(0);
            this.txt_reInfo.MaxLength = 32767;
            this.txt_reInfo.MinimumSize = new Size(28, 28);
            this.txt_reInfo.MouseBack = null;
            this.txt_reInfo.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_reInfo.Multiline = false;
            this.txt_reInfo.Name = "txt_reInfo";
            this.txt_reInfo.NormlBack = null;
            this.txt_reInfo.Padding = new Padding(5);
            this.txt_reInfo.ReadOnly = false;
            this.txt_reInfo.ScrollBars = ScrollBars.None;
            this.txt_reInfo.Size = new Size(863, 28);
            this.txt_reInfo.SkinTxt.BorderStyle = BorderStyle.None;
            this.txt_reInfo.SkinTxt.Dock = DockStyle.Fill;
            this.txt_reInfo.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.txt_reInfo.SkinTxt.Location = new Point(5, 5);
            this.txt_reInfo.SkinTxt.Name = "BaseText";
            this.txt_reInfo.SkinTxt.Size = new Size(853, 18);
            this.txt_reInfo.SkinTxt.TabIndex = 0;
            this.txt_reInfo.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_reInfo.SkinTxt.WaterText = "";
            this.txt_reInfo.TabIndex = 12;
            this.txt_reInfo.TextAlign = HorizontalAlignment.Left;
            this.txt_reInfo.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_reInfo.WaterText = "";
            this.txt_reInfo.WordWrap = true;
            // 
            // txt_good_quy
            // 
            this.txt_good_quy.BackColor = Color.Transparent;
            this.txt_good_quy.DownBack = null;
            this.txt_good_quy.Icon = null;
            this.txt_good_quy.IconIsButton = false;
            this.txt_good_quy.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_good_quy.IsPasswordChat = '\0';
            this.txt_good_quy.IsSystemPasswordChar = false;
            this.txt_good_quy.Lines = new string[0];
            this.txt_good_quy.Location = new Point(572, 235);
            this.txt_good_quy.Margin = new Padding(0);
            this.txt_good_quy.MaxLength = 32767;
            this.txt_good_quy.MinimumSize = new Size(28, 28);
            this.txt_good_quy.MouseBack = null;
            this.txt_good_quy.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_good_quy.Multiline = false;
            this.txt_good_quy.Name = "txt_good_quy";
            this.txt_good_quy.NormlBack = null;
            this.txt_good_quy.Padding = new Padding(5);
            this.txt_good_quy.ReadOnly = false;
            this.txt_good_quy.ScrollBars = ScrollBars.None;
            this.txt_good_quy.Size = new Size(149, 28);
            this.txt_good_quy.SkinTxt.BorderStyle = BorderStyle.None;
            this.txt_good_quy.SkinTxt.Dock = DockStyle.Fill;
            this.txt_good_quy.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.txt_good_quy.SkinTxt.Location = new Point(5, 5);
            this.txt_good_quy.SkinTxt.Name = "BaseText";
            this.txt_good_quy.SkinTxt.Size = new Size(139, 18);
            this.txt_good_quy.SkinTxt.TabIndex = 0;
            this.txt_good_quy.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_good_quy.SkinTxt.WaterText = "";
            this.txt_good_quy.TabIndex = 10;
            this.txt_good_quy.TextAlign = HorizontalAlignment.Left;
            this.txt_good_quy.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_good_quy.WaterText = "";
            this.txt_good_quy.WordWrap = true;
            // 
            // txt_LogId
            // 
            this.txt_LogId.BackColor = Color.Transparent;
            this.txt_LogId.DownBack = null;
            this.txt_LogId.Icon = null;
            this.txt_LogId.IconIsButton = false;
            this.txt_LogId.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_LogId.IsPasswordChat = '\0';
            this.txt_LogId.IsSystemPasswordChar = false;
            this.txt_LogId.Lines = new string[0];
            this.txt_LogId.Location = new Point(66, 235);
            this.txt_LogId.Margin = new Padding(0);
            this.txt_LogId.MaxLength = 32767;
            this.txt_LogId.MinimumSize = new Size(28, 28);
            this.txt_LogId.MouseBack = null;
            this.txt_LogId.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txt_LogId.Multiline = false;
            this.txt_LogId.Name = "txt_LogId";
            this.txt_LogId.NormlBack = null;
            this.txt_LogId.Padding = new Padding(5);
            this.txt_LogId.ReadOnly = false;
            this.txt_LogId.ScrollBars = ScrollBars.None;
            this.txt_LogId.Size = new Size(185, 28);
            this.txt_LogId.SkinTxt.BorderStyle = BorderStyle.None;
            this.txt_LogId.SkinTxt.Dock = DockStyle.Fill;
            this.txt_LogId.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.txt_LogId.SkinTxt.Location = new Point(5, 5);
            this.txt_LogId.SkinTxt.Name = "BaseText";
            this.txt_LogId.SkinTxt.Size = new Size(175, 18);
            this.txt_LogId.SkinTxt.TabIndex = 0;
            this.txt_LogId.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_LogId.SkinTxt.WaterText = "";
            this.txt_LogId.TabIndex = 9;
            this.txt_LogId.TextAlign = HorizontalAlignment.Left;
            this.txt_LogId.WaterColor = Color.FromArgb(127, 127, 127);
            this.txt_LogId.WaterText = "";
            this.txt_LogId.WordWrap = true;
            // 
            // skinTextBox13
            // 
            this.skinTextBox13.BackColor = Color.Transparent;
            this.skinTextBox13.DownBack = null;
            this.skinTextBox13.Icon = null;
            this.skinTextBox13.IconIsButton = false;
            this.skinTextBox13.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox13.IsPasswordChat = '\0';
            this.skinTextBox13.IsSystemPasswordChar = false;
            this.skinTextBox13.Lines = new string[0];
            this.skinTextBox13.Location = new Point(783, 119);
            this.skinTextBox13.Margin = new Padding(0);
            this.skinTextBox13.MaxLength = 32767;
            this.skinTextBox13.MinimumSize = new Size(28, 28);
            this.skinTextBox13.MouseBack = null;
            this.skinTextBox13.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox13.Multiline = false;
            this.skinTextBox13.Name = "skinTextBox13";
            this.skinTextBox13.NormlBack = null;
            this.skinTextBox13.Padding = new Padding(5);
            this.skinTextBox13.ReadOnly = false;
            this.skinTextBox13.ScrollBars = ScrollBars.None;
            this.skinTextBox13.Size = new Size(146, 28);
            this.skinTextBox13.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox13.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox13.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox13.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox13.SkinTxt.Name = "BaseText";
            this.skinTextBox13.SkinTxt.Size = new Size(136, 18);
            this.skinTextBox13.SkinTxt.TabIndex = 0;
            this.skinTextBox13.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox13.SkinTxt.WaterText = "";
            this.skinTextBox13.TabIndex = 28;
            this.skinTextBox13.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox13.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox13.WaterText = "";
            this.skinTextBox13.WordWrap = true;
            // 
            // skinTextBox14
            // 
            this.skinTextBox14.BackColor = Color.Transparent;
            this.skinTextBox14.DownBack = null;
            this.skinTextBox14.Icon = null;
            this.skinTextBox14.IconIsButton = false;
            this.skinTextBox14.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox14.IsPasswordChat = '\0';
            this.skinTextBox14.IsSystemPasswordChar = false;
            this.skinTextBox14.Lines = new string[0];
            this.skinTextBox14.Location = new Point(572, 118);
            this.skinTextBox14.Margin = new Padding(0);
            this.skinTextBox14.MaxLength = 32767;
            this.skinTextBox14.MinimumSize = new Size(28, 28);
            this.skinTextBox14.MouseBack = null;
            this.skinTextBox14.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox14.Multiline = false;
            this.skinTextBox14.Name = "skinTextBox14";
            this.skinTextBox14.NormlBack = null;
            this.skinTextBox14.Padding = new Padding(5);
            this.skinTextBox14.ReadOnly = false;
            this.skinTextBox14.ScrollBars = ScrollBars.None;
            this.skinTextBox14.Size = new Size(149, 28);
            this.skinTextBox14.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox14.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox14.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox14.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox14.SkinTxt.Name = "BaseText";
            this.skinTextBox14.SkinTxt.Size = new Size(139, 18);
            this.skinTextBox14.SkinTxt.TabIndex = 0;
            this.skinTextBox14.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox14.SkinTxt.WaterText = "";
            this.skinTextBox14.TabIndex = 24;
            this.skinTextBox14.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox14.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox14.WaterText = "";
            this.skinTextBox14.WordWrap = true;
            // 
            // skinLabel21
            // 
            this.skinLabel21.AutoSize = true;
            this.skinLabel21.BackColor = Color.Transparent;
            this.skinLabel21.BorderColor = Color.White;
            this.skinLabel21.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel21.Location = new Point(501, 125);
            this.skinLabel21.Name = "skinLabel21";
            this.skinLabel21.Size = new Size(68, 17);
            this.skinLabel21.TabIndex = 29;
            this.skinLabel21.Text = "会员备注：";
            // 
            // skinLabel22
            // 
            this.skinLabel22.AutoSize = true;
            this.skinLabel22.BackColor = Color.Transparent;
            this.skinLabel22.BorderColor = Color.White;
            this.skinLabel22.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel22.Location = new Point(724, 125);
            this.skinLabel22.Name = "skinLabel22";
            this.skinLabel22.Size = new Size(68, 17);
            this.skinLabel22.TabIndex = 30;
            this.skinLabel22.Text = "下单时间：";
            // 
            // skinTextBox1
            // 
            this.skinTextBox1.BackColor = Color.Transparent;
            this.skinTextBox1.DownBack = null;
            this.skinTextBox1.Icon = null;
            this.skinTextBox1.IconIsButton = false;
            this.skinTextBox1.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox1.IsPasswordChat = '\0';
            this.skinTextBox1.IsSystemPasswordChar = false;
            this.skinTextBox1.Lines = new string[0];
            this.skinTextBox1.Location = new Point(783, 198);
            this.skinTextBox1.Margin = new Padding(0);
            this.skinTextBox1.MaxLength = 32767;
            this.skinTextBox1.MinimumSize = new Size(28, 28);
            this.skinTextBox1.MouseBack = null;
            this.skinTextBox1.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox1.Multiline = false;
            this.skinTextBox1.Name = "skinTextBox1";
            this.skinTextBox1.NormlBack = null;
            this.skinTextBox1.Padding = new Padding(5);
            this.skinTextBox1.ReadOnly = false;
            this.skinTextBox1.ScrollBars = ScrollBars.None;
            this.skinTextBox1.Size = new Size(146, 28);
            this.skinTextBox1.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox1.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox1.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox1.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox1.SkinTxt.Name = "BaseText";
            this.skinTextBox1.SkinTxt.Size = new Size(136, 18);
            this.skinTextBox1.SkinTxt.TabIndex = 0;
            this.skinTextBox1.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox1.SkinTxt.WaterText = "";
            this.skinTextBox1.TabIndex = 44;
            this.skinTextBox1.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox1.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox1.WaterText = "";
            this.skinTextBox1.WordWrap = true;
            // 
            // skinLabel9
            // 
            this.skinLabel9.AutoSize = true;
            this.skinLabel9.BackColor = Color.Transparent;
            this.skinLabel9.BorderColor = Color.White;
            this.skinLabel9.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel9.Location = new Point(724, 204);
            this.skinLabel9.Name = "skinLabel9";
            this.skinLabel9.Size = new Size(68, 17);
            this.skinLabel9.TabIndex = 46;
            this.skinLabel9.Text = "订单备注：";
            // 
            // skinLabel10
            // 
            this.skinLabel10.AutoSize = true;
            this.skinLabel10.BackColor = Color.Transparent;
            this.skinLabel10.BorderColor = Color.White;
            this.skinLabel10.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel10.Location = new Point(501, 204);
            this.skinLabel10.Name = "skinLabel10";
            this.skinLabel10.Size = new Size(68, 17);
            this.skinLabel10.TabIndex = 45;
            this.skinLabel10.Text = "是否完成：";
            // 
            // skinTextBox2
            // 
            this.skinTextBox2.BackColor = Color.Transparent;
            this.skinTextBox2.DownBack = null;
            this.skinTextBox2.Icon = null;
            this.skinTextBox2.IconIsButton = false;
            this.skinTextBox2.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox2.IsPasswordChat = '\0';
            this.skinTextBox2.IsSystemPasswordChar = false;
            this.skinTextBox2.Lines = new string[0];
            this.skinTextBox2.Location = new Point(572, 197);
            this.skinTextBox2.Margin = new Padding(0);
            this.skinTextBox2.MaxLength = 32767;
            this.skinTextBox2.MinimumSize = new Size(28, 28);
            this.skinTextBox2.MouseBack = null;
            this.skinTextBox2.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox2.Multiline = false;
            this.skinTextBox2.Name = "skinTextBox2";
            this.skinTextBox2.NormlBack = null;
            this.skinTextBox2.Padding = new Padding(5);
            this.skinTextBox2.ReadOnly = false;
            this.skinTextBox2.ScrollBars = ScrollBars.None;
            this.skinTextBox2.Size = new Size(149, 28);
            this.skinTextBox2.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox2.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox2.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox2.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox2.SkinTxt.Name = "BaseText";
            this.skinTextBox2.SkinTxt.Size = new Size(139, 18);
            this.skinTextBox2.SkinTxt.TabIndex = 0;
            this.skinTextBox2.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox2.SkinTxt.WaterText = "";
            this.skinTextBox2.TabIndex = 43;
            this.skinTextBox2.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox2.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox2.WaterText = "";
            this.skinTextBox2.WordWrap = true;
            // 
            // skinTextBox3
            // 
            this.skinTextBox3.BackColor = Color.Transparent;
            this.skinTextBox3.DownBack = null;
            this.skinTextBox3.Icon = null;
            this.skinTextBox3.IconIsButton = false;
            this.skinTextBox3.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox3.IsPasswordChat = '\0';
            this.skinTextBox3.IsSystemPasswordChar = false;
            this.skinTextBox3.Lines = new string[0];
            this.skinTextBox3.Location = new Point(313, 198);
            this.skinTextBox3.Margin = new Padding(0);
            this.skinTextBox3.MaxLength = 32767;
            this.skinTextBox3.MinimumSize = new Size(28, 28);
            this.skinTextBox3.MouseBack = null;
            this.skinTextBox3.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox3.Multiline = false;
            this.skinTextBox3.Name = "skinTextBox3";
            this.skinTextBox3.NormlBack = null;
            this.skinTextBox3.Padding = new Padding(5);
            this.skinTextBox3.ReadOnly = false;
            this.skinTextBox3.ScrollBars = ScrollBars.None;
            this.skinTextBox3.Size = new Size(185, 28);
            this.skinTextBox3.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox3.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox3.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox3.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox3.SkinTxt.Name = "BaseText";
            this.skinTextBox3.SkinTxt.Size = new Size(175, 18);
            this.skinTextBox3.SkinTxt.TabIndex = 0;
            this.skinTextBox3.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox3.SkinTxt.WaterText = "";
            this.skinTextBox3.TabIndex = 39;
            this.skinTextBox3.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox3.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox3.WaterText = "";
            this.skinTextBox3.WordWrap = true;
            // 
            // skinTextBox4
            // 
            this.skinTextBox4.BackColor = Color.Transparent;
            this.skinTextBox4.DownBack = null;
            this.skinTextBox4.Icon = null;
            this.skinTextBox4.IconIsButton = false;
            this.skinTextBox4.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox4.IsPasswordChat = '\0';
            this.skinTextBox4.IsSystemPasswordChar = false;
            this.skinTextBox4.Lines = new string[0];
            this.skinTextBox4.Location = new Point(783, 159);
            this.skinTextBox4.Margin = new Padding(0);
            this.skinTextBox4.MaxLength = 32767;
            this.skinTextBox4.MinimumSize = new Size(28, 28);
            this.skinTextBox4.MouseBack = null;
            this.skinTextBox4.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox4.Multiline = false;
            this.skinTextBox4.Name = "skinTextBox4";
            this.skinTextBox4.NormlBack = null;
            this.skinTextBox4.Padding = new Padding(5);
            this.skinTextBox4.ReadOnly = false;
            this.skinTextBox4.ScrollBars = ScrollBars.None;
            this.skinTextBox4.Size = new Size(146, 28);
            this.skinTextBox4.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox4.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox4.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox4.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox4.SkinTxt.Name = "BaseText";
            this.skinTextBox4.SkinTxt.Size = new Size(136, 18);
            this.skinTextBox4.SkinTxt.TabIndex = 0;
            this.skinTextBox4.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox4.SkinTxt.WaterText = "";
            this.skinTextBox4.TabIndex = 42;
            this.skinTextBox4.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox4.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox4.WaterText = "";
            this.skinTextBox4.WordWrap = true;
            // 
            // skinTextBox5
            // 
            this.skinTextBox5.BackColor = Color.Transparent;
            this.skinTextBox5.DownBack = null;
            this.skinTextBox5.Icon = null;
            this.skinTextBox5.IconIsButton = false;
            this.skinTextBox5.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox5.IsPasswordChat = '\0';
            this.skinTextBox5.IsSystemPasswordChar = false;
            this.skinTextBox5.Lines = new string[0];
            this.skinTextBox5.Location = new Point(313, 159);
            this.skinTextBox5.Margin = new Padding(0);
            this.skinTextBox5.MaxLength = 32767;
            this.skinTextBox5.MinimumSize = new Size(28, 28);
            this.skinTextBox5.MouseBack = null;
            this.skinTextBox5.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox5.Multiline = false;
            this.skinTextBox5.Name = "skinTextBox5";
            this.skinTextBox5.NormlBack = null;
            this.skinTextBox5.Padding = new Padding(5);
            this.skinTextBox5.ReadOnly = false;
            this.skinTextBox5.ScrollBars = ScrollBars.None;
            this.skinTextBox5.Size = new Size(185, 28);
            this.skinTextBox5.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox5.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox5.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox5.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox5.SkinTxt.Name = "BaseText";
            this.skinTextBox5.SkinTxt.Size = new Size(175, 18);
            this.skinTextBox5.SkinTxt.TabIndex = 0;
            this.skinTextBox5.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox5.SkinTxt.WaterText = "";
            this.skinTextBox5.TabIndex = 40;
            this.skinTextBox5.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox5.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox5.WaterText = "";
            this.skinTextBox5.WordWrap = true;
            // 
            // skinTextBox6
            // 
            this.skinTextBox6.BackColor = Color.Transparent;
            this.skinTextBox6.DownBack = null;
            this.skinTextBox6.Icon = null;
            this.skinTextBox6.IconIsButton = false;
            this.skinTextBox6.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox6.IsPasswordChat = '\0';
            this.skinTextBox6.IsSystemPasswordChar = false;
            this.skinTextBox6.Lines = new string[0];
            this.skinTextBox6.Location = new Point(66, 198);
            this.skinTextBox6.Margin = new Padding(0);
            this.skinTextBox6.MaxLength = 32767;
            this.skinTextBox6.MinimumSize = new Size(28, 28);
            this.skinTextBox6.MouseBack = null;
            this.skinTextBox6.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox6.Multiline = false;
            this.skinTextBox6.Name = "skinTextBox6";
            this.skinTextBox6.NormlBack = null;
            this.skinTextBox6.Padding = new Padding(5);
            this.skinTextBox6.ReadOnly = false;
            this.skinTextBox6.ScrollBars = ScrollBars.None;
            this.skinTextBox6.Size = new Size(185, 28);
            this.skinTextBox6.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox6.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox6.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox6.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox6.SkinTxt.Name = "BaseText";
            this.skinTextBox6.SkinTxt.Size = new Size(175, 18);
            this.skinTextBox6.SkinTxt.TabIndex = 0;
            this.skinTextBox6.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox6.SkinTxt.WaterText = "";
            this.skinTextBox6.TabIndex = 41;
            this.skinTextBox6.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox6.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox6.WaterText = "";
            this.skinTextBox6.WordWrap = true;
            // 
            // skinTextBox7
            // 
            this.skinTextBox7.BackColor = Color.Transparent;
            this.skinTextBox7.DownBack = null;
            this.skinTextBox7.Icon = null;
            this.skinTextBox7.IconIsButton = false;
            this.skinTextBox7.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox7.IsPasswordChat = '\0';
            this.skinTextBox7.IsSystemPasswordChar = false;
            this.skinTextBox7.Lines = new string[0];
            this.skinTextBox7.Location = new Point(572, 159);
            this.skinTextBox7.Margin = new Padding(0);
            this.skinTextBox7.MaxLength = 32767;
            this.skinTextBox7.MinimumSize = new Size(28, 28);
            this.skinTextBox7.MouseBack = null;
            this.skinTextBox7.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox7.Multiline = false;
            this.skinTextBox7.Name = "skinTextBox7";
            this.skinTextBox7.NormlBack = null;
            this.skinTextBox7.Padding = new Padding(5);
            this.skinTextBox7.ReadOnly = false;
            this.skinTextBox7.ScrollBars = ScrollBars.None;
            this.skinTextBox7.Size = new Size(149, 28);
            this.skinTextBox7.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox7.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox7.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox7.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox7.SkinTxt.Name = "BaseText";
            this.skinTextBox7.SkinTxt.Size = new Size(139, 18);
            this.skinTextBox7.SkinTxt.TabIndex = 0;
            this.skinTextBox7.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox7.SkinTxt.WaterText = "";
            this.skinTextBox7.TabIndex = 38;
            this.skinTextBox7.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox7.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox7.WaterText = "";
            this.skinTextBox7.WordWrap = true;
            // 
            // skinTextBox8
            // 
            this.skinTextBox8.BackColor = Color.Transparent;
            this.skinTextBox8.DownBack = null;
            this.skinTextBox8.Icon = null;
            this.skinTextBox8.IconIsButton = false;
            this.skinTextBox8.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox8.IsPasswordChat = '\0';
            this.skinTextBox8.IsSystemPasswordChar = false;
            this.skinTextBox8.Lines = new string[0];
            this.skinTextBox8.Location = new Point(66, 159);
            this.skinTextBox8.Margin = new Padding(0);
            this.skinTextBox8.MaxLength = 32767;
            this.skinTextBox8.MinimumSize = new Size(28, 28);
            this.skinTextBox8.MouseBack = null;
            this.skinTextBox8.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox8.Multiline = false;
            this.skinTextBox8.Name = "skinTextBox8";
            this.skinTextBox8.NormlBack = null;
            this.skinTextBox8.Padding = new Padding(5);
            this.skinTextBox8.ReadOnly = false;
            this.skinTextBox8.ScrollBars = ScrollBars.None;
            this.skinTextBox8.Size = new Size(185, 28);
            this.skinTextBox8.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox8.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox8.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox8.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox8.SkinTxt.Name = "BaseText";
            this.skinTextBox8.SkinTxt.Size = new Size(175, 18);
            this.skinTextBox8.SkinTxt.TabIndex = 0;
            this.skinTextBox8.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox8.SkinTxt.WaterText = "";
            this.skinTextBox8.TabIndex = 37;
            this.skinTextBox8.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox8.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox8.WaterText = "";
            this.skinTextBox8.WordWrap = true;
            // 
            // skinLabel11
            // 
            this.skinLabel11.AutoSize = true;
            this.skinLabel11.BackColor = Color.Transparent;
            this.skinLabel11.BorderColor = Color.White;
            this.skinLabel11.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel11.Location = new Point(6, 165);
            this.skinLabel11.Name = "skinLabel11";
            this.skinLabel11.Size = new Size(56, 17);
            this.skinLabel11.TabIndex = 31;
            this.skinLabel11.Text = "总金额：";
            // 
            // skinLabel12
            // 
            this.skinLabel12.AutoSize = true;
            this.skinLabel12.BackColor = Color.Transparent;
            this.skinLabel12.BorderColor = Color.White;
            this.skinLabel12.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel12.Location = new Point(501, 165);
            this.skinLabel12.Name = "skinLabel12";
            this.skinLabel12.Size = new Size(68, 17);
            this.skinLabel12.TabIndex = 32;
            this.skinLabel12.Text = "代收金额：";
            // 
            // skinLabel13
            // 
            this.skinLabel13.AutoSize = true;
            this.skinLabel13.BackColor = Color.Transparent;
            this.skinLabel13.BorderColor = Color.White;
            this.skinLabel13.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel13.Location = new Point(6, 204);
            this.skinLabel13.Name = "skinLabel13";
            this.skinLabel13.Size = new Size(68, 17);
            this.skinLabel13.TabIndex = 33;
            this.skinLabel13.Text = "付款类型：";
            // 
            // skinLabel14
            // 
            this.skinLabel14.AutoSize = true;
            this.skinLabel14.BackColor = Color.Transparent;
            this.skinLabel14.BorderColor = Color.White;
            this.skinLabel14.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel14.Location = new Point(254, 204);
            this.skinLabel14.Name = "skinLabel14";
            this.skinLabel14.Size = new Size(68, 17);
            this.skinLabel14.TabIndex = 36;
            this.skinLabel14.Text = "付款备注：";
            // 
            // skinLabel15
            // 
            this.skinLabel15.AutoSize = true;
            this.skinLabel15.BackColor = Color.Transparent;
            this.skinLabel15.BorderColor = Color.White;
            this.skinLabel15.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel15.Location = new Point(254, 165);
            this.skinLabel15.Name = "skinLabel15";
            this.skinLabel15.Size = new Size(68, 17);
            this.skinLabel15.TabIndex = 34;
            this.skinLabel15.Text = "已收金额：";
            // 
            // skinLabel16
            // 
            this.skinLabel16.AutoSize = true;
            this.skinLabel16.BackColor = Color.Transparent;
            this.skinLabel16.BorderColor = Color.White;
            this.skinLabel16.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel16.Location = new Point(724, 165);
            this.skinLabel16.Name = "skinLabel16";
            this.skinLabel16.Size = new Size(68, 17);
            this.skinLabel16.TabIndex = 35;
            this.skinLabel16.Text = "订单状态：";
            // 
            // skinTextBox9
            // 
            this.skinTextBox9.BackColor = Color.Transparent;
            this.skinTextBox9.DownBack = null;
            this.skinTextBox9.Icon = null;
            this.skinTextBox9.IconIsButton = false;
            this.skinTextBox9.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox9.IsPasswordChat = '\0';
            this.skinTextBox9.IsSystemPasswordChar = false;
            this.skinTextBox9.Lines = new string[0];
            this.skinTextBox9.Location = new Point(783, 272);
            this.skinTextBox9.Margin = new Padding(0);
            this.skinTextBox9.MaxLength = 32767;
            this.skinTextBox9.MinimumSize = new Size(28, 28);
            this.skinTextBox9.MouseBack = null;
            this.skinTextBox9.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox9.Multiline = false;
            this.skinTextBox9.Name = "skinTextBox9";
            this.skinTextBox9.NormlBack = null;
            this.skinTextBox9.Padding = new Padding(5);
            this.skinTextBox9.ReadOnly = false;
            this.skinTextBox9.ScrollBars = ScrollBars.None;
            this.skinTextBox9.Size = new Size(146, 28);
            this.skinTextBox9.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox9.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox9.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox9.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox9.SkinTxt.Name = "BaseText";
            this.skinTextBox9.SkinTxt.Size = new Size(136, 18);
            this.skinTextBox9.SkinTxt.TabIndex = 0;
            this.skinTextBox9.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox9.SkinTxt.WaterText = "";
            this.skinTextBox9.TabIndex = 60;
            this.skinTextBox9.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox9.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox9.WaterText = "";
            this.skinTextBox9.WordWrap = true;
            // 
            // skinLabel17
            // 
            this.skinLabel17.AutoSize = true;
            this.skinLabel17.BackColor = Color.Transparent;
            this.skinLabel17.BorderColor = Color.White;
            this.skinLabel17.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel17.Location = new Point(724, 278);
            this.skinLabel17.Name = "skinLabel17";
            this.skinLabel17.Size = new Size(68, 17);
            this.skinLabel17.TabIndex = 62;
            this.skinLabel17.Text = "代收金额：";
            // 
            // skinLabel18
            // 
            this.skinLabel18.AutoSize = true;
            this.skinLabel18.BackColor = Color.Transparent;
            this.skinLabel18.BorderColor = Color.White;
            this.skinLabel18.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel18.Location = new Point(501, 278);
            this.skinLabel18.Name = "skinLabel18";
            this.skinLabel18.Size = new Size(44, 17);
            this.skinLabel18.TabIndex = 61;
            this.skinLabel18.Text = "件数：";
            // 
            // skinTextBox10
            // 
            this.skinTextBox10.BackColor = Color.Transparent;
            this.skinTextBox10.DownBack = null;
            this.skinTextBox10.Icon = null;
            this.skinTextBox10.IconIsButton = false;
            this.skinTextBox10.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox10.IsPasswordChat = '\0';
            this.skinTextBox10.IsSystemPasswordChar = false;
            this.skinTextBox10.Lines = new string[0];
            this.skinTextBox10.Location = new Point(572, 271);
            this.skinTextBox10.Margin = new Padding(0);
            this.skinTextBox10.MaxLength = 32767;
            this.skinTextBox10.MinimumSize = new Size(28, 28);
            this.skinTextBox10.MouseBack = null;
            this.skinTextBox10.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox10.Multiline = false;
            this.skinTextBox10.Name = "skinTextBox10";
            this.skinTextBox10.NormlBack = null;
            this.skinTextBox10.Padding = new Padding(5);
            this.skinTextBox10.ReadOnly = false;
            this.skinTextBox10.ScrollBars = ScrollBars.None;
            this.skinTextBox10.Size = new Size(149, 28);
            this.skinTextBox10.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox10.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox10.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox10.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox10.SkinTxt.Name = "BaseText";
            this.skinTextBox10.SkinTxt.Size = new Size(139, 18);
            this.skinTextBox10.SkinTxt.TabIndex = 0;
            this.skinTextBox10.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox10.SkinTxt.WaterText = "";
            this.skinTextBox10.TabIndex = 59;
            this.skinTextBox10.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox10.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox10.WaterText = "";
            this.skinTextBox10.WordWrap = true;
            // 
            // skinTextBox11
            // 
            this.skinTextBox11.BackColor = Color.Transparent;
            this.skinTextBox11.DownBack = null;
            this.skinTextBox11.Icon = null;
            this.skinTextBox11.IconIsButton = false;
            this.skinTextBox11.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox11.IsPasswordChat = '\0';
            this.skinTextBox11.IsSystemPasswordChar = false;
            this.skinTextBox11.Lines = new string[0];
            this.skinTextBox11.Location = new Point(313, 119);
            this.skinTextBox11.Margin = new Padding(0);
            this.skinTextBox11.MaxLength = 32767;
            this.skinTextBox11.MinimumSize = new Size(28, 28);
            this.skinTextBox11.MouseBack = null;
            this.skinTextBox11.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox11.Multiline = false;
            this.skinTextBox11.Name = "skinTextBox11";
            this.skinTextBox11.NormlBack = null;
            this.skinTextBox11.Padding = new Padding(5);
            this.skinTextBox11.ReadOnly = false;
            this.skinTextBox11.ScrollBars = ScrollBars.None;
            this.skinTextBox11.Size = new Size(185, 28);
            this.skinTextBox11.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox11.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox11.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox11.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox11.SkinTxt.Name = "BaseText";
            this.skinTextBox11.SkinTxt.Size = new Size(175, 18);
            this.skinTextBox11.SkinTxt.TabIndex = 0;
            this.skinTextBox11.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox11.SkinTxt.WaterText = "";
            this.skinTextBox11.TabIndex = 55;
            this.skinTextBox11.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox11.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox11.WaterText = "";
            this.skinTextBox11.WordWrap = true;
            // 
            // skinTextBox12
            // 
            this.skinTextBox12.BackColor = Color.Transparent;
            this.skinTextBox12.DownBack = null;
            this.skinTextBox12.Icon = null;
            this.skinTextBox12.IconIsButton = false;
            this.skinTextBox12.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox12.IsPasswordChat = '\0';
            this.skinTextBox12.IsSystemPasswordChar = false;
            this.skinTextBox12.Lines = new string[0];
            this.skinTextBox12.Location = new Point(783, 81);
            this.skinTextBox12.Margin = new Padding(0);
            this.skinTextBox12.MaxLength = 32767;
            this.skinTextBox12.MinimumSize = new Size(28, 28);
            this.skinTextBox12.MouseBack = null;
            this.skinTextBox12.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox12.Multiline = false;
            this.skinTextBox12.Name = "skinTextBox12";
            this.skinTextBox12.NormlBack = null;
            this.skinTextBox12.Padding = new Padding(5);
            this.skinTextBox12.ReadOnly = false;
            this.skinTextBox12.ScrollBars = ScrollBars.None;
            this.skinTextBox12.Size = new Size(146, 28);
            this.skinTextBox12.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox12.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox12.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox12.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox12.SkinTxt.Name = "BaseText";
            this.skinTextBox12.SkinTxt.Size = new Size(136, 18);
            this.skinTextBox12.SkinTxt.TabIndex = 0;
            this.skinTextBox12.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox12.SkinTxt.WaterText = "";
            this.skinTextBox12.TabIndex = 58;
            this.skinTextBox12.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox12.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox12.WaterText = "";
            this.skinTextBox12.WordWrap = true;
            // 
            // skinTextBox15
            // 
            this.skinTextBox15.BackColor = Color.Transparent;
            this.skinTextBox15.DownBack = null;
            this.skinTextBox15.Icon = null;
            this.skinTextBox15.IconIsButton = false;
            this.skinTextBox15.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox15.IsPasswordChat = '\0';
            this.skinTextBox15.IsSystemPasswordChar = false;
            this.skinTextBox15.Lines = new string[0];
            this.skinTextBox15.Location = new Point(313, 235);
            this.skinTextBox15.Margin = new Padding(0);
            this.skinTextBox15.MaxLength = 32767;
            this.skinTextBox15.MinimumSize = new Size(28, 28);
            this.skinTextBox15.MouseBack = null;
            this.skinTextBox15.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox15.Multiline = false;
            this.skinTextBox15.Name = "skinTextBox15";
            this.skinTextBox15.NormlBack = null;
            this.skinTextBox15.Padding = new Padding(5);
            this.skinTextBox15.ReadOnly = false;
            this.skinTextBox15.ScrollBars = ScrollBars.None;
            this.skinTextBox15.Size = new Size(185, 28);
            this.skinTextBox15.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox15.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox15.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox15.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox15.SkinTxt.Name = "BaseText";
            this.skinTextBox15.SkinTxt.Size = new Size(175, 18);
            this.skinTextBox15.SkinTxt.TabIndex = 0;
            this.skinTextBox15.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox15.SkinTxt.WaterText = "";
            this.skinTextBox15.TabIndex = 56;
            this.skinTextBox15.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox15.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox15.WaterText = "";
            this.skinTextBox15.WordWrap = true;
            // 
            // skinTextBox16
            // 
            this.skinTextBox16.BackColor = Color.Transparent;
            this.skinTextBox16.DownBack = null;
            this.skinTextBox16.Icon = null;
            this.skinTextBox16.IconIsButton = false;
            this.skinTextBox16.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox16.IsPasswordChat = '\0';
            this.skinTextBox16.IsSystemPasswordChar = false;
            this.skinTextBox16.Lines = new string[0];
            this.skinTextBox16.Location = new Point(66, 119);
            this.skinTextBox16.Margin = new Padding(0);
            this.skinTextBox16.MaxLength = 32767;
            this.skinTextBox16.MinimumSize = new Size(28, 28);
            this.skinTextBox16.MouseBack = null;
            this.skinTextBox16.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox16.Multiline = false;
            this.skinTextBox16.Name = "skinTextBox16";
            this.skinTextBox16.NormlBack = null;
            this.skinTextBox16.Padding = new Padding(5);
            this.skinTextBox16.ReadOnly = false;
            this.skinTextBox16.ScrollBars = ScrollBars.None;
            this.skinTextBox16.Size = new Size(185, 28);
            this.skinTextBox16.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox16.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox16.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox16.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox16.SkinTxt.Name = "BaseText";
            this.skinTextBox16.SkinTxt.Size = new Size(175, 18);
            this.skinTextBox16.SkinTxt.TabIndex = 0;
            this.skinTextBox16.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox16.SkinTxt.WaterText = "";
            this.skinTextBox16.TabIndex = 57;
            this.skinTextBox16.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox16.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox16.WaterText = "";
            this.skinTextBox16.WordWrap = true;
            // 
            // skinTextBox17
            // 
            this.skinTextBox17.BackColor = Color.Transparent;
            this.skinTextBox17.DownBack = null;
            this.skinTextBox17.Icon = null;
            this.skinTextBox17.IconIsButton = false;
            this.skinTextBox17.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox17.IsPasswordChat = '\0';
            this.skinTextBox17.IsSystemPasswordChar = false;
            this.skinTextBox17.Lines = new string[0];
            this.skinTextBox17.Location = new Point(572, 81);
            this.skinTextBox17.Margin = new Padding(0);
            this.skinTextBox17.MaxLength = 32767;
            this.skinTextBox17.MinimumSize = new Size(28, 28);
            this.skinTextBox17.MouseBack = null;
            this.skinTextBox17.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox17.Multiline = false;
            this.skinTextBox17.Name = "skinTextBox17";
            this.skinTextBox17.NormlBack = null;
            this.skinTextBox17.Padding = new Padding(5);
            this.skinTextBox17.ReadOnly = false;
            this.skinTextBox17.ScrollBars = ScrollBars.None;
            this.skinTextBox17.Size = new Size(149, 28);
            this.skinTextBox17.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox17.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox17.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox17.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox17.SkinTxt.Name = "BaseText";
            this.skinTextBox17.SkinTxt.Size = new Size(139, 18);
            this.skinTextBox17.SkinTxt.TabIndex = 0;
            this.skinTextBox17.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox17.SkinTxt.WaterText = "";
            this.skinTextBox17.TabIndex = 54;
            this.skinTextBox17.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox17.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox17.WaterText = "";
            this.skinTextBox17.WordWrap = true;
            // 
            // skinTextBox18
            // 
            this.skinTextBox18.BackColor = Color.Transparent;
            this.skinTextBox18.DownBack = null;
            this.skinTextBox18.Icon = null;
            this.skinTextBox18.IconIsButton = false;
            this.skinTextBox18.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox18.IsPasswordChat = '\0';
            this.skinTextBox18.IsSystemPasswordChar = false;
            this.skinTextBox18.Lines = new string[0];
            this.skinTextBox18.Location = new Point(66, 81);
            this.skinTextBox18.Margin = new Padding(0);
            this.skinTextBox18.MaxLength = 32767;
            this.skinTextBox18.MinimumSize = new Size(28, 28);
            this.skinTextBox18.MouseBack = null;
            this.skinTextBox18.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox18.Multiline = false;
            this.skinTextBox18.Name = "skinTextBox18";
            this.skinTextBox18.NormlBack = null;
            this.skinTextBox18.Padding = new Padding(5);
            this.skinTextBox18.ReadOnly = false;
            this.skinTextBox18.ScrollBars = ScrollBars.None;
            this.skinTextBox18.Size = new Size(185, 28);
            this.skinTextBox18.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox18.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox18.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox18.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox18.SkinTxt.Name = "BaseText";
            this.skinTextBox18.SkinTxt.Size = new Size(175, 18);
            this.skinTextBox18.SkinTxt.TabIndex = 0;
            this.skinTextBox18.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox18.SkinTxt.WaterText = "";
            this.skinTextBox18.TabIndex = 53;
            this.skinTextBox18.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox18.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox18.WaterText = "";
            this.skinTextBox18.WordWrap = true;
            // 
            // skinLabel19
            // 
            this.skinLabel19.AutoSize = true;
            this.skinLabel19.BackColor = Color.Transparent;
            this.skinLabel19.BorderColor = Color.White;
            this.skinLabel19.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel19.Location = new Point(6, 241);
            this.skinLabel19.Name = "skinLabel19";
            this.skinLabel19.Size = new Size(68, 17);
            this.skinLabel19.TabIndex = 47;
            this.skinLabel19.Text = "物流单号：";
            // 
            // skinLabel20
            // 
            this.skinLabel20.AutoSize = true;
            this.skinLabel20.BackColor = Color.Transparent;
            this.skinLabel20.BorderColor = Color.White;
            this.skinLabel20.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel20.Location = new Point(501, 241);
            this.skinLabel20.Name = "skinLabel20";
            this.skinLabel20.Size = new Size(44, 17);
            this.skinLabel20.TabIndex = 48;
            this.skinLabel20.Text = "件数：";
            // 
            // skinLabel23
            // 
            this.skinLabel23.AutoSize = true;
            this.skinLabel23.BackColor = Color.Transparent;
            this.skinLabel23.BorderColor = Color.White;
            this.skinLabel23.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel23.Location = new Point(6, 278);
            this.skinLabel23.Name = "skinLabel23";
            this.skinLabel23.Size = new Size(68, 17);
            this.skinLabel23.TabIndex = 49;
            this.skinLabel23.Text = "仓库名称：";
            // 
            // skinLabel24
            // 
            this.skinLabel24.AutoSize = true;
            this.skinLabel24.BackColor = Color.Transparent;
            this.skinLabel24.BorderColor = Color.White;
            this.skinLabel24.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel24.Location = new Point(254, 278);
            this.skinLabel24.Name = "skinLabel24";
            this.skinLabel24.Size = new Size(68, 17);
            this.skinLabel24.TabIndex = 52;
            this.skinLabel24.Text = "路线名称：";
            // 
            // skinLabel25
            // 
            this.skinLabel25.AutoSize = true;
            this.skinLabel25.BackColor = Color.Transparent;
            this.skinLabel25.BorderColor = Color.White;
            this.skinLabel25.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel25.Location = new Point(254, 241);
            this.skinLabel25.Name = "skinLabel25";
            this.skinLabel25.Size = new Size(56, 17);
            this.skinLabel25.TabIndex = 50;
            this.skinLabel25.Text = "订单号：";
            // 
            // skinLabel26
            // 
            this.skinLabel26.AutoSize = true;
            this.skinLabel26.BackColor = Color.Transparent;
            this.skinLabel26.BorderColor = Color.White;
            this.skinLabel26.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel26.Location = new Point(724, 241);
            this.skinLabel26.Name = "skinLabel26";
            this.skinLabel26.Size = new Size(68, 17);
            this.skinLabel26.TabIndex = 51;
            this.skinLabel26.Text = "代收金额：";
            // 
            // skinTextBox19
            // 
            this.skinTextBox19.BackColor = Color.Transparent;
            this.skinTextBox19.DownBack = null;
            this.skinTextBox19.Icon = null;
            this.skinTextBox19.IconIsButton = false;
            this.skinTextBox19.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox19.IsPasswordChat = '\0';
            this.skinTextBox19.IsSystemPasswordChar = false;
            this.skinTextBox19.Lines = new string[0];
            this.skinTextBox19.Location = new Point(66, 48);
            this.skinTextBox19.Margin = new Padding(0);
            this.skinTextBox19.MaxLength = 32767;
            this.skinTextBox19.MinimumSize = new Size(28, 28);
            this.skinTextBox19.MouseBack = null;
            this.skinTextBox19.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox19.Multiline = false;
            this.skinTextBox19.Name = "skinTextBox19";
            this.skinTextBox19.NormlBack = null;
            this.skinTextBox19.Padding = new Padding(5);
            this.skinTextBox19.ReadOnly = false;
            this.skinTextBox19.ScrollBars = ScrollBars.None;
            this.skinTextBox19.Size = new Size(863, 28);
            this.skinTextBox19.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox19.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox19.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox19.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox19.SkinTxt.Name = "BaseText";
            this.skinTextBox19.SkinTxt.Size = new Size(853, 18);
            this.skinTextBox19.SkinTxt.TabIndex = 0;
            this.skinTextBox19.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox19.SkinTxt.WaterText = "";
            this.skinTextBox19.TabIndex = 66;
            this.skinTextBox19.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox19.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox19.WaterText = "";
            this.skinTextBox19.WordWrap = true;
            // 
            // skinTextBox20
            // 
            this.skinTextBox20.BackColor = Color.Transparent;
            this.skinTextBox20.DownBack = null;
            this.skinTextBox20.Icon = null;
            this.skinTextBox20.IconIsButton = false;
            this.skinTextBox20.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox20.IsPasswordChat = '\0';
            this.skinTextBox20.IsSystemPasswordChar = false;
            this.skinTextBox20.Lines = new string[0];
            this.skinTextBox20.Location = new Point(66, 11);
            this.skinTextBox20.Margin = new Padding(0);
            this.skinTextBox20.MaxLength = 32767;
            this.skinTextBox20.MinimumSize = new Size(28, 28);
            this.skinTextBox20.MouseBack = null;
            this.skinTextBox20.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox20.Multiline = false;
            this.skinTextBox20.Name = "skinTextBox20";
            this.skinTextBox20.NormlBack = null;
            this.skinTextBox20.Padding = new Padding(5);
            this.skinTextBox20.ReadOnly = false;
            this.skinTextBox20.ScrollBars = ScrollBars.None;
            this.skinTextBox20.Size = new Size(863, 28);
            this.skinTextBox20.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBox20.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBox20.SkinTxt.Font = new Font("微软雅黑", 9.75F);
            this.skinTextBox20.SkinTxt.Location = new Point(5, 5);
            this.skinTextBox20.SkinTxt.Name = "BaseText";
            this.skinTextBox20.SkinTxt.Size = new Size(853, 18);
            this.skinTextBox20.SkinTxt.TabIndex = 0;
            this.skinTextBox20.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox20.SkinTxt.WaterText = "";
            this.skinTextBox20.TabIndex = 65;
            this.skinTextBox20.TextAlign = HorizontalAlignment.Left;
            this.skinTextBox20.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBox20.WaterText = "";
            this.skinTextBox20.WordWrap = true;
            // 
            // skinLabel27
            // 
            this.skinLabel27.AutoSize = true;
            this.skinLabel27.BackColor = Color.Transparent;
            this.skinLabel27.BorderColor = Color.White;
            this.skinLabel27.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel27.Location = new Point(6, 53);
            this.skinLabel27.Name = "skinLabel27";
            this.skinLabel27.Size = new Size(68, 17);
            this.skinLabel27.TabIndex = 64;
            this.skinLabel27.Text = "发货地址：";
            // 
            // skinLabel28
            // 
            this.skinLabel28.AutoSize = true;
            this.skinLabel28.BackColor = Color.Transparent;
            this.skinLabel28.BorderColor = Color.White;
            this.skinLabel28.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel28.Location = new Point(6, 17);
            this.skinLabel28.Name = "skinLabel28";
            this.skinLabel28.Size = new Size(68, 17);
            this.skinLabel28.TabIndex = 63;
            this.skinLabel28.Text = "发货信息：";
            // 
            // sOrderDeatilHimall
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CanResize = false;
            this.ClientSize = new Size(941, 467);
            this.CloseBoxSize = new Size(32, 24);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaxSize = new Size(32, 24);
            this.MiniSize = new Size(32, 24);
            this.Name = "sOrderDeatilHimall";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "订单详情";
            this.Load += new System.EventHandler(this.sOrderDeatilHimall_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.skinToolStrip1.ResumeLayout(false);
            this.skinToolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The designer creates these control fields. InitData writes only to the txt_ boxes; the
        /// skinTextBox boxes keep their designer values.
        /// </summary>
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private CCWin.SkinControl.SkinLabel skinLabel4;
        private CCWin.SkinControl.SkinLabel skinLabel5;
        private CCWin.SkinControl.SkinLabel skinLabel6;
        private CCWin.SkinControl.SkinLabel skinLabel7;
        private CCWin.SkinControl.SkinLabel skinLabel8;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private CCWin.SkinControl.SkinTextBox txt_routName;
        private CCWin.SkinControl.SkinTextBox txt_collMOney;
        private CCWin.SkinControl.SkinTextBox txt_orderNo;
        private CCWin.SkinControl.SkinTextBox txt_warthName;
        private CCWin.SkinControl.SkinTextBox txt_reAddress;
        private CCWin.SkinControl.SkinTextBox txt_reInfo;
        private CCWin.SkinControl.SkinTextBox txt_good_quy;
        private CCWin.SkinControl.SkinTextBox txt_LogId;
        private CCWin.SkinControl.SkinToolStrip skinToolStrip1;
        private System.Windows.Forms.ToolStripButton btn_close;
        private System.Windows.Forms.ToolStripButton btn_Del;
        private System.Windows.Forms.ToolStripButton btn_Print;
        private CCWin.SkinControl.SkinTextBox skinTextBox10;
        private CCWin.SkinControl.SkinTextBox skinTextBox17;
        private CCWin.SkinControl.SkinTextBox skinTextBox2;
        private CCWin.SkinControl.SkinTextBox skinTextBox7;
        private CCWin.SkinControl.SkinTextBox skinTextBox14;
        private CCWin.SkinControl.SkinTextBox skinTextBox9;
        private CCWin.SkinControl.SkinLabel skinLabel17;
        private CCWin.SkinControl.SkinLabel skinLabel18;
        private CCWin.SkinControl.SkinTextBox skinTextBox11;
        private CCWin.SkinControl.SkinTextBox skinTextBox12;
        private CCWin.SkinControl.SkinTextBox skinTextBox15;
        private CCWin.SkinControl.SkinTextBox skinTextBox16;
        private CCWin.SkinControl.SkinTextBox skinTextBox18;
        private CCWin.SkinControl.SkinLabel skinLabel19;
        private CCWin.SkinControl.SkinLabel skinLabel20;
        private CCWin.SkinControl.SkinLabel skinLabel23;
        private CCWin.SkinControl.SkinLabel skinLabel24;
        private CCWin.SkinControl.SkinLabel skinLabel25;
        private CCWin.SkinControl.SkinLabel skinLabel26;
        private CCWin.SkinControl.SkinTextBox skinTextBox1;
        private CCWin.SkinControl.SkinLabel skinLabel9;
        private CCWin.SkinControl.SkinLabel skinLabel10;
        private CCWin.SkinControl.SkinTextBox skinTextBox3;
        private CCWin.SkinControl.SkinTextBox skinTextBox4;
        private CCWin.SkinControl.SkinTextBox skinTextBox5;
        private CCWin.SkinControl.SkinTextBox skinTextBox6;
        private CCWin.SkinControl.SkinTextBox skinTextBox8;
        private CCWin.SkinControl.SkinLabel skinLabel11;
        private CCWin.SkinControl.SkinLabel skinLabel12;
        private CCWin.SkinControl.SkinLabel skinLabel13;
        private CCWin.SkinControl.SkinLabel skinLabel14;
        private CCWin.SkinControl.SkinLabel skinLabel15;
        private CCWin.SkinControl.SkinLabel skinLabel16;
        private CCWin.SkinControl.SkinTextBox skinTextBox13;
        private CCWin.SkinControl.SkinLabel skinLabel22;
        private CCWin.SkinControl.SkinLabel skinLabel21;
        private CCWin.SkinControl.SkinTextBox skinTextBox19;
        private CCWin.SkinControl.SkinTextBox skinTextBox20;
        private CCWin.SkinControl.SkinLabel skinLabel27;
        private CCWin.SkinControl.SkinLabel skinLabel28;
    }
}
