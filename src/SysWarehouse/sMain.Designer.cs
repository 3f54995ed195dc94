namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    partial class sMain
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.skinToolStrip3 = new CCWin.SkinControl.SkinToolStrip();
            this.btn_orderGroup = new System.Windows.Forms.ToolStripButton();
            this.btn_print = new System.Windows.Forms.ToolStripButton();
            this.btn_BackWarzhi = new System.Windows.Forms.ToolStripButton();
            this.btn_BackWar = new System.Windows.Forms.ToolStripButton();
            this.toBtn_xiang = new System.Windows.Forms.ToolStripButton();
            this.topTool = new CCWin.SkinControl.SkinToolStrip();
            this.but_ydh = new System.Windows.Forms.ToolStripButton();
            this.toolStripbgj = new System.Windows.Forms.ToolStripButton();
            this.toolDaiBanOrders = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lab_sMainTitle = new System.Windows.Forms.Label();
            this.skinComboBox1 = new CCWin.SkinControl.SkinComboBox();
            this.TabPrint = new CCWin.SkinControl.SkinTabControl();
            this.tabPatePrint = new CCWin.SkinControl.SkinTabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pic = new CCWin.SkinControl.SkinPictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.com_supper = new CCWin.SkinControl.SkinComboBox();
            this.cmb_OrderNoType = new CCWin.SkinControl.SkinComboBox();
            this.txt_selectValue = new CCWin.SkinControl.SkinWaterTextBox();
            this.benSeach_ = new CCWin.SkinControl.SkinButton();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.txtGoodsQty = new CCWin.SkinControl.SkinWaterTextBox();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.txtReceAddress = new CCWin.SkinControl.SkinTextBox();
            this.skinButton2 = new CCWin.SkinControl.SkinButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.leftDg = new CCWin.SkinControl.SkinDataGridView();
            this.orderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skinToolStrip2 = new CCWin.SkinControl.SkinToolStrip();
            this.tolTxtValue = new System.Windows.Forms.ToolStripTextBox();
            this.btn_leftSelect = new System.Windows.Forms.ToolStripButton();
            this.rightDg = new CCWin.SkinControl.SkinDataGridView();
            this.colorderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopUserId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeliverName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CategoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderStatusStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShopAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.txt_ThoNo = new CCWin.SkinControl.SkinWaterTextBox();
            this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
            this.txt_newUserId = new CCWin.SkinControl.SkinWaterTextBox();
            this.skinLabel11 = new CCWin.SkinControl.SkinLabel();
            this.txt_DriverMobile = new CCWin.SkinControl.SkinWaterTextBox();
            this.lab_Throm = new CCWin.SkinControl.SkinLabel();
            this.cmb_isInWar = new CCWin.SkinControl.SkinComboBox();
            this.btn_Query = new CCWin.SkinControl.SkinButton();
            this.skinButton3 = new CCWin.SkinControl.SkinButton();
            this.skinToolStrip4 = new CCWin.SkinControl.SkinToolStrip();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.lab_sumCountMain = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.lab_sumPageMain = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.lab_pageMain = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.page_Up = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.page_Dn = new System.Windows.Forms.ToolStripLabel();
            this.txt_jumpNumMain = new System.Windows.Forms.ToolStripTextBox();
            this.txt_Jump = new System.Windows.Forms.ToolStripButton();
            this.cmb_pageCountSelect = new System.Windows.Forms.ToolStripComboBox();
            this.tabPageScann = new CCWin.SkinControl.SkinTabPage();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.btn_scannStart = new CCWin.SkinControl.SkinButton();
            this.btn_scannStop = new CCWin.SkinControl.SkinButton();
            this.ScannRefush = new CCWin.SkinControl.SkinButton();
            this.comWarehouse = new CCWin.SkinControl.SkinComboBox();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.ScannLabCount = new CCWin.SkinControl.SkinLabel();
            this.ScannDg = new CCWin.SkinControl.SkinDataGridView();
            this.ScannId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScannOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScannTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScannCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Scanngood = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScannPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScannWar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScannRoute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScannStatu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageList = new CCWin.SkinControl.SkinTabPage();
            this.mc_startTime = new System.Windows.Forms.MonthCalendar();
            this.mc_stopTime = new System.Windows.Forms.MonthCalendar();
            this.scannPic = new CCWin.SkinControl.SkinPictureBox();
            this.SacnnListDg = new CCWin.SkinControl.SkinDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.test = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skinToolStrip1 = new CCWin.SkinControl.SkinToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txt_startDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.txt_stopDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.keyWord = new System.Windows.Forms.ToolStripTextBox();
            this.btn_scannSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.lab_sumCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.lab_sumPage = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.lab_page = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.lab_pave = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.lab_next = new System.Windows.Forms.ToolStripLabel();
            this.txt_jumpNum = new System.Windows.Forms.ToolStripTextBox();
            this.btn_Jump = new System.Windows.Forms.ToolStripButton();
            this.comItem = new System.Windows.Forms.ToolStripComboBox();
            this.tabZiTi = new CCWin.SkinControl.SkinTabPage();
            this.box_ziTi_Box = new CCWin.SkinControl.SkinPictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_ziTi_No = new System.Windows.Forms.TextBox();
            this.btn_ziTi = new CCWin.SkinControl.SkinButton();
            this.lab_ziTiTip = new System.Windows.Forms.Label();
            this.dg_ziTi = new CCWin.SkinControl.SkinDataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabReplaceCouriered = new CCWin.SkinControl.SkinTabPage();
            this.skinPanel3 = new CCWin.SkinControl.SkinPanel();
            this.skinLabel12 = new CCWin.SkinControl.SkinLabel();
            this.txtOrderId = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel13 = new CCWin.SkinControl.SkinLabel();
            this.txtUserId = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel14 = new CCWin.SkinControl.SkinLabel();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.skinLabel15 = new CCWin.SkinControl.SkinLabel();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new CCWin.SkinControl.SkinButton();
            this.btnChange = new CCWin.SkinControl.SkinButton();
            this.dgRecords = new CCWin.SkinControl.SkinDataGridView();
            this.rowNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayCollectionMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.intMustPay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CollectionMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Attn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skinToolStrip6 = new CCWin.SkinControl.SkinToolStrip();
            this.lblTTPage1 = new System.Windows.Forms.ToolStripLabel();
            this.lblTTPage = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            this.lblCntRecord = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel17 = new System.Windows.Forms.ToolStripLabel();
            this.lblPage = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.btnUp = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNext = new System.Windows.Forms.ToolStripLabel();
            this.txtPageNum = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.cbbPageSize = new System.Windows.Forms.ToolStripComboBox();
            this.tabBudan = new CCWin.SkinControl.SkinTabPage();
            this.skinPanel2 = new CCWin.SkinControl.SkinPanel();
            this.skinLabel7 = new CCWin.SkinControl.SkinLabel();
            this.txt_No = new CCWin.SkinControl.SkinWaterTextBox();
            this.skinLabel8 = new CCWin.SkinControl.SkinLabel();
            this.txt_Goods_Qty = new CCWin.SkinControl.SkinWaterTextBox();
            this.skinLabel10 = new CCWin.SkinControl.SkinLabel();
            this.com_Type = new CCWin.SkinControl.SkinComboBox();
            this.btn_seach = new CCWin.SkinControl.SkinButton();
            this.skinLabel9 = new CCWin.SkinControl.SkinLabel();
            this.comProvice = new CCWin.SkinControl.SkinComboBox();
            this.comCity = new CCWin.SkinControl.SkinComboBox();
            this.comArea = new CCWin.SkinControl.SkinComboBox();
            this.txt_address = new CCWin.SkinControl.SkinTextBox();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.labError = new CCWin.SkinControl.SkinLabel();
            this.dg_buDan = new CCWin.SkinControl.SkinDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.miniToolStrip = new CCWin.SkinControl.SkinToolStrip();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.skinToolStrip3.SuspendLayout();
            this.topTool.SuspendLayout();
            this.panel1.SuspendLayout();
            this.TabPrint.SuspendLayout();
            this.tabPatePrint.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftDg)).BeginInit();
            this.skinToolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightDg)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.skinToolStrip4.SuspendLayout();
            this.tabPageScann.SuspendLayout();
            this.skinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScannDg)).BeginInit();
            this.tabPageList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scannPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SacnnListDg)).BeginInit();
            this.skinToolStrip1.SuspendLayout();
            this.tabZiTi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.box_ziTi_Box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_ziTi)).BeginInit();
            this.tabReplaceCouriered.SuspendLayout();
            this.skinPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRecords)).BeginInit();
            this.skinToolStrip6.SuspendLayout();
            this.tabBudan.SuspendLayout();
            this.skinPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_buDan)).BeginInit();
            this.miniToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinToolStrip3
            // 
            this.skinToolStrip3.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinToolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_orderGroup,
            this.btn_print,
            this.btn_BackWarzhi,
            this.btn_BackWar,
            this.toBtn_xiang});
            this.skinToolStrip3.Name = "skinToolStrip3";
            this.skinToolStrip3.Text = "skinToolStrip3";
            // 
            // btn_orderGroup
            // 
            this.btn_orderGroup.Name = "btn_orderGroup";
            this.btn_orderGroup.Text = "订单分组";
            this.btn_orderGroup.Click += new System.EventHandler(this.btn_orderGroup_Click);
            // 
            // btn_print
            // 
            this.btn_print.Name = "btn_print";
            this.btn_print.Text = "打印";
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_BackWarzhi
            // 
            this.btn_BackWarzhi.Name = "btn_BackWarzhi";
            this.btn_BackWarzhi.Text = "退回仓库(自提)";
            this.btn_BackWarzhi.Visible = false;
            // 
            // btn_BackWar
            // 
            this.btn_BackWar.Name = "btn_BackWar";
            this.btn_BackWar.Text = "退回仓库";
            this.btn_BackWar.Visible = false;
            // 
            // toBtn_xiang
            // 
            this.toBtn_xiang.Name = "toBtn_xiang";
            this.toBtn_xiang.Text = "详细";
            // 
            // topTool
            // 
            this.topTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.topTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.but_ydh,
            this.toolStripbgj,
            this.toolDaiBanOrders,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4});
            this.topTool.Name = "topTool";
            this.topTool.Text = "topTool";
            // 
            // but_ydh
            // 
            this.but_ydh.Name = "but_ydh";
            this.but_ydh.Text = "扫二维码入仓";
            this.but_ydh.Click += new System.EventHandler(this.but_ydh_Click);
            // 
            // toolStripbgj
            // 
            this.toolStripbgj.Name = "toolStripbgj";
            this.toolStripbgj.Text = "不干胶大版入仓";
            this.toolStripbgj.Click += new System.EventHandler(this.toolStripbgj_Click);
            // 
            // toolDaiBanOrders
            // 
            this.toolDaiBanOrders.Name = "toolDaiBanOrders";
            this.toolDaiBanOrders.Text = "大版订单";
            this.toolDaiBanOrders.Click += new System.EventHandler(this.toolDaiBanOrders_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "员工打卡";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "退出打卡";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "特殊后工列表";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lab_sMainTitle);
            this.panel1.Controls.Add(this.skinComboBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1264, 32);
            // 
            // lab_sMainTitle
            // 
            this.lab_sMainTitle.AutoSize = true;
            this.lab_sMainTitle.Location = new System.Drawing.Point(8, 9);
            this.lab_sMainTitle.Name = "lab_sMainTitle";
            this.lab_sMainTitle.Text = "当前用户：";
            // 
            // skinComboBox1
            // 
            this.skinComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.skinComboBox1.Items.AddRange(new object[] {
            "新打印机",
            "旧打印机"});
            this.skinComboBox1.Location = new System.Drawing.Point(1130, 5);
            this.skinComboBox1.Name = "skinComboBox1";
            this.skinComboBox1.Size = new System.Drawing.Size(121, 22);
            this.skinComboBox1.SelectedIndexChanged += new System.EventHandler(this.skinComboBox1_SelectedIndexChanged);
            // 
            // TabPrint
            // 
            this.TabPrint.Controls.Add(this.tabPatePrint);
            this.TabPrint.Controls.Add(this.tabPageScann);
            this.TabPrint.Controls.Add(this.tabPageList);
            this.TabPrint.Controls.Add(this.tabZiTi);
            this.TabPrint.Controls.Add(this.tabReplaceCouriered);
            this.TabPrint.Controls.Add(this.tabBudan);
            this.TabPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabPrint.Name = "TabPrint";
            this.TabPrint.SelectedIndexChanged += new System.EventHandler(this.TabPrint_SelectedIndexChanged);
            // 
            // tabPatePrint
            // 
            this.tabPatePrint.Controls.Add(this.splitContainer1);
            this.tabPatePrint.Name = "tabPatePrint";
            this.tabPatePrint.Text = "入仓";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.pic);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel1);
            this.splitContainer1.Panel1.Controls.Add(this.com_supper);
            this.splitContainer1.Panel1.Controls.Add(this.cmb_OrderNoType);
            this.splitContainer1.Panel1.Controls.Add(this.txt_selectValue);
            this.splitContainer1.Panel1.Controls.Add(this.benSeach_);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel3);
            this.splitContainer1.Panel1.Controls.Add(this.txtGoodsQty);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel4);
            this.splitContainer1.Panel1.Controls.Add(this.txtReceAddress);
            this.splitContainer1.Panel1.Controls.Add(this.skinButton2);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1256, 670);
            this.splitContainer1.SplitterDistance = 100;
            // 
            // pic
            // 
            this.pic.Location = new System.Drawing.Point(900, 10);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(48, 48);
            this.pic.TabStop = false;
            this.pic.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(8, 76);
            this.label2.Name = "label2";
            this.label2.Text = "";
            // 
            // skinLabel1
            // 
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.Location = new System.Drawing.Point(8, 14);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Text = "平台：";
            // 
            // com_supper
            // 
            this.com_supper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_supper.Location = new System.Drawing.Point(52, 10);
            this.com_supper.Name = "com_supper";
            this.com_supper.Size = new System.Drawing.Size(140, 22);
            this.com_supper.SelectedIndexChanged += new System.EventHandler(this.com_supper_SelectedIndexChanged);
            // 
            // cmb_OrderNoType
            // 
            this.cmb_OrderNoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_OrderNoType.Items.AddRange(new object[] {
            "订单号",
            "生产单号",
            "物流单号",
            "三方单号"});
            this.cmb_OrderNoType.Location = new System.Drawing.Point(200, 10);
            this.cmb_OrderNoType.Name = "cmb_OrderNoType";
            this.cmb_OrderNoType.Size = new System.Drawing.Size(100, 22);
            // 
            // txt_selectValue
            // 
            this.txt_selectValue.Location = new System.Drawing.Point(308, 10);
            this.txt_selectValue.Name = "txt_selectValue";
            this.txt_selectValue.Size = new System.Drawing.Size(260, 23);
            this.txt_selectValue.TextChanged += new System.EventHandler(this.txt_selectValue_TextChanged);
            this.txt_selectValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_selectValue_KeyPress);
            // 
            // benSeach_
            // 
            this.benSeach_.Location = new System.Drawing.Point(576, 8);
            this.benSeach_.Name = "benSeach_";
            this.benSeach_.Size = new System.Drawing.Size(75, 28);
            this.benSeach_.Text = "查询";
            this.benSeach_.Click += new System.EventHandler(this.benSeach__Click);
            // 
            // skinLabel3
            // 
            this.skinLabel3.AutoSize = true;
            this.skinLabel3.Location = new System.Drawing.Point(8, 48);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Text = "件数：";
            // 
            // txtGoodsQty
            // 
            this.txtGoodsQty.Location = new System.Drawing.Point(52, 44);
            this.txtGoodsQty.Name = "txtGoodsQty";
            this.txtGoodsQty.Size = new System.Drawing.Size(60, 23);
            this.txtGoodsQty.TextChanged += new System.EventHandler(this.txtGoodsQty_TextChanged);
            this.txtGoodsQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGoodsQty_KeyPress);
            // 
            // skinLabel4
            // 
            this.skinLabel4.AutoSize = true;
            this.skinLabel4.Location = new System.Drawing.Point(124, 48);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Text = "收货地址：";
            // 
            // txtReceAddress
            // 
            this.txtReceAddress.Location = new System.Drawing.Point(196, 44);
            this.txtReceAddress.Name = "txtReceAddress";
            this.txtReceAddress.Size = new System.Drawing.Size(372, 28);
            // 
            // skinButton2
            // 
            this.skinButton2.Location = new System.Drawing.Point(576, 44);
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.Size = new System.Drawing.Size(75, 28);
            this.skinButton2.Text = "入仓";
            this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.leftDg);
            this.splitContainer2.Panel1.Controls.Add(this.skinToolStrip2);
            this.splitContainer2.Panel2.Controls.Add(this.rightDg);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.skinToolStrip4);
            this.splitContainer2.Size = new System.Drawing.Size(1256, 566);
            this.splitContainer2.SplitterDistance = 420;
            // 
            // leftDg
            // 
            this.leftDg.AllowUserToAddRows = false;
            this.leftDg.AllowUserToDeleteRows = false;
            this.leftDg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.leftDg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.orderNo,
            this.Id});
            this.leftDg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftDg.Name = "leftDg";
            this.leftDg.ReadOnly = true;
            this.leftDg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.leftDg.DoubleClick += new System.EventHandler(this.leftDg_DoubleClick);
            // 
            // orderNo
            // 
            this.orderNo.DataPropertyName = "CytMallId";
            this.orderNo.HeaderText = "订单号";
            this.orderNo.Name = "orderNo";
            this.orderNo.ReadOnly = true;
            this.orderNo.Width = 180;
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "物流单号";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Width = 180;
            // 
            // skinToolStrip2
            // 
            this.skinToolStrip2.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tolTxtValue,
            this.btn_leftSelect});
            this.skinToolStrip2.Name = "skinToolStrip2";
            this.skinToolStrip2.Text = "skinToolStrip2";
            // 
            // tolTxtValue
            // 
            this.tolTxtValue.Control.MinimumSize = new System.Drawing.Size(200, 0);//Mono 按文字宽度排版
            this.tolTxtValue.Name = "tolTxtValue";
            this.tolTxtValue.Size = new System.Drawing.Size(200, 25);
            this.tolTxtValue.ToolTipText = "关键字";
            this.tolTxtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tolTxtValue_KeyPress);
            // 
            // btn_leftSelect
            // 
            this.btn_leftSelect.Name = "btn_leftSelect";
            this.btn_leftSelect.Text = "查询";
            this.btn_leftSelect.Click += new System.EventHandler(this.btn_leftSelect_Click);
            // 
            // rightDg
            // 
            this.rightDg.AllowUserToAddRows = false;
            this.rightDg.AllowUserToDeleteRows = false;
            this.rightDg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rightDg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colorderNo,
            this.ShopName,
            this.ShopUserId,
            this.DeliverName,
            this.CategoryName,
            this.orderTime,
            this.OrderAmount,
            this.OrderStatusStr,
            this.ShopAddress,
            this.FileName});
            this.rightDg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightDg.Name = "rightDg";
            this.rightDg.ReadOnly = true;
            this.rightDg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.rightDg.DoubleClick += new System.EventHandler(this.rightDg_DoubleClick);
            // 
            // colorderNo
            // 
            this.colorderNo.DataPropertyName = "orderNo";
            this.colorderNo.HeaderText = "订单号";
            this.colorderNo.Name = "colorderNo";
            this.colorderNo.ReadOnly = true;
            // 
            // ShopName
            // 
            this.ShopName.DataPropertyName = "ShopName";
            this.ShopName.HeaderText = "店铺";
            this.ShopName.Name = "ShopName";
            this.ShopName.ReadOnly = true;
            // 
            // ShopUserId
            // 
            this.ShopUserId.DataPropertyName = "ShopUserId";
            this.ShopUserId.HeaderText = "用户ID";
            this.ShopUserId.Name = "ShopUserId";
            this.ShopUserId.ReadOnly = true;
            // 
            // DeliverName
            // 
            this.DeliverName.DataPropertyName = "DeliverName";
            this.DeliverName.HeaderText = "配送员";
            this.DeliverName.Name = "DeliverName";
            this.DeliverName.ReadOnly = true;
            // 
            // CategoryName
            // 
            this.CategoryName.DataPropertyName = "CategoryName";
            this.CategoryName.HeaderText = "品类";
            this.CategoryName.Name = "CategoryName";
            this.CategoryName.ReadOnly = true;
            // 
            // orderTime
            // 
            this.orderTime.DataPropertyName = "orderTime";
            this.orderTime.HeaderText = "下单时间";
            this.orderTime.Name = "orderTime";
            this.orderTime.ReadOnly = true;
            // 
            // OrderAmount
            // 
            this.OrderAmount.DataPropertyName = "OrderAmount";
            this.OrderAmount.HeaderText = "金额";
            this.OrderAmount.Name = "OrderAmount";
            this.OrderAmount.ReadOnly = true;
            // 
            // OrderStatusStr
            // 
            this.OrderStatusStr.DataPropertyName = "OrderStatusStr";
            this.OrderStatusStr.HeaderText = "状态";
            this.OrderStatusStr.Name = "OrderStatusStr";
            this.OrderStatusStr.ReadOnly = true;
            // 
            // ShopAddress
            // 
            this.ShopAddress.DataPropertyName = "ShopAddress";
            this.ShopAddress.HeaderText = "地址";
            this.ShopAddress.Name = "ShopAddress";
            this.ShopAddress.ReadOnly = true;
            // 
            // FileName
            // 
            this.FileName.DataPropertyName = "FileName";
            this.FileName.HeaderText = "文件名";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.skinLabel2);
            this.groupBox1.Controls.Add(this.txt_ThoNo);
            this.groupBox1.Controls.Add(this.skinLabel6);
            this.groupBox1.Controls.Add(this.txt_newUserId);
            this.groupBox1.Controls.Add(this.skinLabel11);
            this.groupBox1.Controls.Add(this.txt_DriverMobile);
            this.groupBox1.Controls.Add(this.lab_Throm);
            this.groupBox1.Controls.Add(this.cmb_isInWar);
            this.groupBox1.Controls.Add(this.btn_Query);
            this.groupBox1.Controls.Add(this.skinButton3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(830, 52);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "运单查询";
            // 
            // skinLabel2
            // 
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.Location = new System.Drawing.Point(6, 22);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Text = "订单号：";
            // 
            // txt_ThoNo
            // 
            this.txt_ThoNo.Location = new System.Drawing.Point(58, 18);
            this.txt_ThoNo.Name = "txt_ThoNo";
            this.txt_ThoNo.Size = new System.Drawing.Size(100, 23);
            this.txt_ThoNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ThoNo_KeyPress);
            // 
            // skinLabel6
            // 
            this.skinLabel6.AutoSize = true;
            this.skinLabel6.Location = new System.Drawing.Point(164, 22);
            this.skinLabel6.Name = "skinLabel6";
            this.skinLabel6.Text = "用户ID：";
            // 
            // txt_newUserId
            // 
            this.txt_newUserId.Location = new System.Drawing.Point(216, 18);
            this.txt_newUserId.Name = "txt_newUserId";
            this.txt_newUserId.Size = new System.Drawing.Size(80, 23);
            this.txt_newUserId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_newUserId_KeyPress);
            // 
            // skinLabel11
            // 
            this.skinLabel11.AutoSize = true;
            this.skinLabel11.Location = new System.Drawing.Point(302, 22);
            this.skinLabel11.Name = "skinLabel11";
            this.skinLabel11.Text = "司机手机：";
            // 
            // txt_DriverMobile
            // 
            this.txt_DriverMobile.Location = new System.Drawing.Point(366, 18);
            this.txt_DriverMobile.Name = "txt_DriverMobile";
            this.txt_DriverMobile.Size = new System.Drawing.Size(100, 23);
            this.txt_DriverMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_DriverMobile_KeyPress);
            // 
            // lab_Throm
            // 
            this.lab_Throm.AutoSize = true;
            this.lab_Throm.Location = new System.Drawing.Point(472, 22);
            this.lab_Throm.Name = "lab_Throm";
            this.lab_Throm.Text = "入仓：";
            // 
            // cmb_isInWar
            // 
            this.cmb_isInWar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_isInWar.Items.AddRange(new object[] {
            "全部",
            "已入仓",
            "未入仓"});
            this.cmb_isInWar.Location = new System.Drawing.Point(512, 18);
            this.cmb_isInWar.Name = "cmb_isInWar";
            this.cmb_isInWar.Size = new System.Drawing.Size(80, 22);
            this.cmb_isInWar.SelectedIndexChanged += new System.EventHandler(this.cmb_isInWar_SelectedIndexChanged);
            // 
            // btn_Query
            // 
            this.btn_Query.Location = new System.Drawing.Point(600, 16);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Size = new System.Drawing.Size(75, 28);
            this.btn_Query.Text = "查询";
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // skinButton3
            // 
            this.skinButton3.Location = new System.Drawing.Point(680, 16);
            this.skinButton3.Name = "skinButton3";
            this.skinButton3.Size = new System.Drawing.Size(75, 28);
            this.skinButton3.Text = "手动入库";
            this.skinButton3.Visible = false;
            this.skinButton3.Click += new System.EventHandler(this.skinButton3_Click);
            // 
            // skinToolStrip4
            // 
            this.skinToolStrip4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinToolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel6,
            this.lab_sumCountMain,
            this.toolStripSeparator10,
            this.toolStripLabel9,
            this.lab_sumPageMain,
            this.toolStripSeparator11,
            this.toolStripLabel11,
            this.lab_pageMain,
            this.toolStripSeparator12,
            this.page_Up,
            this.toolStripSeparator13,
            this.page_Dn,
            this.txt_jumpNumMain,
            this.txt_Jump,
            this.cmb_pageCountSelect});
            this.skinToolStrip4.Name = "skinToolStrip4";
            this.skinToolStrip4.Text = "skinToolStrip4";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Text = "总记录:";
            // 
            // lab_sumCountMain
            // 
            this.lab_sumCountMain.Name = "lab_sumCountMain";
            this.lab_sumCountMain.Text = "0";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Text = "总页数:";
            // 
            // lab_sumPageMain
            // 
            this.lab_sumPageMain.Name = "lab_sumPageMain";
            this.lab_sumPageMain.Text = "0";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Text = "当前页:";
            // 
            // lab_pageMain
            // 
            this.lab_pageMain.Name = "lab_pageMain";
            this.lab_pageMain.Text = "1";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // page_Up
            // 
            this.page_Up.IsLink = true;
            this.page_Up.Name = "page_Up";
            this.page_Up.Text = "上一页";
            this.page_Up.Click += new System.EventHandler(this.page_Up_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // page_Dn
            // 
            this.page_Dn.IsLink = true;
            this.page_Dn.Name = "page_Dn";
            this.page_Dn.Text = "下一页";
            this.page_Dn.Click += new System.EventHandler(this.page_Dn_Click);
            // 
            // txt_jumpNumMain
            // 
            this.txt_jumpNumMain.Control.MinimumSize = new System.Drawing.Size(40, 0);//Mono 按文字宽度排版
            this.txt_jumpNumMain.Name = "txt_jumpNumMain";
            this.txt_jumpNumMain.Size = new System.Drawing.Size(40, 25);
            // 
            // txt_Jump
            // 
            this.txt_Jump.Name = "txt_Jump";
            this.txt_Jump.Text = "跳转";
            this.txt_Jump.Click += new System.EventHandler(this.txt_Jump_Click);
            // 
            // cmb_pageCountSelect
            // 
            this.cmb_pageCountSelect.Items.AddRange(new object[] {
            "50",
            "100",
            "200",
            "500"});
            this.cmb_pageCountSelect.Name = "cmb_pageCountSelect";
            this.cmb_pageCountSelect.Size = new System.Drawing.Size(60, 25);
            // 
            // tabPageScann
            // 
            this.tabPageScann.Controls.Add(this.ScannDg);
            this.tabPageScann.Controls.Add(this.skinPanel1);
            this.tabPageScann.Name = "tabPageScann";
            this.tabPageScann.Text = "扫描入仓";
            // 
            // skinPanel1
            // 
            this.skinPanel1.Controls.Add(this.btn_scannStart);
            this.skinPanel1.Controls.Add(this.btn_scannStop);
            this.skinPanel1.Controls.Add(this.ScannRefush);
            this.skinPanel1.Controls.Add(this.comWarehouse);
            this.skinPanel1.Controls.Add(this.skinLabel5);
            this.skinPanel1.Controls.Add(this.ScannLabCount);
            this.skinPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.Size = new System.Drawing.Size(1256, 56);
            // 
            // btn_scannStart
            // 
            this.btn_scannStart.Location = new System.Drawing.Point(8, 14);
            this.btn_scannStart.Name = "btn_scannStart";
            this.btn_scannStart.Size = new System.Drawing.Size(75, 28);
            this.btn_scannStart.Text = "开始扫描";
            this.btn_scannStart.Click += new System.EventHandler(this.btn_scannStart_Click);
            // 
            // btn_scannStop
            // 
            this.btn_scannStop.Location = new System.Drawing.Point(90, 14);
            this.btn_scannStop.Name = "btn_scannStop";
            this.btn_scannStop.Size = new System.Drawing.Size(75, 28);
            this.btn_scannStop.Text = "停止扫描";
            this.btn_scannStop.Click += new System.EventHandler(this.btn_scannStop_Click);
            // 
            // ScannRefush
            // 
            this.ScannRefush.Location = new System.Drawing.Point(172, 14);
            this.ScannRefush.Name = "ScannRefush";
            this.ScannRefush.Size = new System.Drawing.Size(75, 28);
            this.ScannRefush.Text = "刷新";
            this.ScannRefush.Click += new System.EventHandler(this.ScannRefush_Click);
            // 
            // comWarehouse
            // 
            this.comWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comWarehouse.Location = new System.Drawing.Point(256, 17);
            this.comWarehouse.Name = "comWarehouse";
            this.comWarehouse.Size = new System.Drawing.Size(120, 22);
            this.comWarehouse.Visible = false;
            this.comWarehouse.SelectedIndexChanged += new System.EventHandler(this.comWarehouse_SelectedIndexChanged);
            // 
            // skinLabel5
            // 
            this.skinLabel5.AutoSize = true;
            this.skinLabel5.ForeColor = System.Drawing.Color.Red;
            this.skinLabel5.Location = new System.Drawing.Point(390, 20);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Text = "";
            // 
            // ScannLabCount
            // 
            this.ScannLabCount.AutoSize = true;
            this.ScannLabCount.Location = new System.Drawing.Point(800, 20);
            this.ScannLabCount.Name = "ScannLabCount";
            this.ScannLabCount.Text = "共0行";
            // 
            // ScannDg
            // 
            this.ScannDg.AllowUserToAddRows = false;
            this.ScannDg.AllowUserToDeleteRows = false;
            this.ScannDg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ScannDg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ScannId,
            this.ScannOrderNo,
            this.ScannTime,
            this.ScannCompany,
            this.Scanngood,
            this.ScannPrice,
            this.ScannWar,
            this.ScannRoute,
            this.ScannStatu});
            this.ScannDg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScannDg.Name = "ScannDg";
            this.ScannDg.ReadOnly = true;
            this.ScannDg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // ScannId
            // 
            this.ScannId.DataPropertyName = "Id";
            this.ScannId.HeaderText = "物流单号";
            this.ScannId.Name = "ScannId";
            this.ScannId.ReadOnly = true;
            // 
            // ScannOrderNo
            // 
            this.ScannOrderNo.DataPropertyName = "CytMallId";
            this.ScannOrderNo.HeaderText = "订单号";
            this.ScannOrderNo.Name = "ScannOrderNo";
            this.ScannOrderNo.ReadOnly = true;
            // 
            // ScannTime
            // 
            this.ScannTime.DataPropertyName = "StartDate";
            this.ScannTime.HeaderText = "下单时间";
            this.ScannTime.Name = "ScannTime";
            this.ScannTime.ReadOnly = true;
            // 
            // ScannCompany
            // 
            this.ScannCompany.DataPropertyName = "ReceiveName";
            this.ScannCompany.HeaderText = "收货人";
            this.ScannCompany.Name = "ScannCompany";
            this.ScannCompany.ReadOnly = true;
            // 
            // Scanngood
            // 
            this.Scanngood.DataPropertyName = "Goods_Qty";
            this.Scanngood.HeaderText = "件数";
            this.Scanngood.Name = "Scanngood";
            this.Scanngood.ReadOnly = true;
            // 
            // ScannPrice
            // 
            this.ScannPrice.DataPropertyName = "OrderSumPrice";
            this.ScannPrice.HeaderText = "金额";
            this.ScannPrice.Name = "ScannPrice";
            this.ScannPrice.ReadOnly = true;
            // 
            // ScannWar
            // 
            this.ScannWar.DataPropertyName = "WareHouseName";
            this.ScannWar.HeaderText = "仓库";
            this.ScannWar.Name = "ScannWar";
            this.ScannWar.ReadOnly = true;
            // 
            // ScannRoute
            // 
            this.ScannRoute.DataPropertyName = "RouteName";
            this.ScannRoute.HeaderText = "路线";
            this.ScannRoute.Name = "ScannRoute";
            this.ScannRoute.ReadOnly = true;
            // 
            // ScannStatu
            // 
            this.ScannStatu.DataPropertyName = "Status";
            this.ScannStatu.HeaderText = "状态";
            this.ScannStatu.Name = "ScannStatu";
            this.ScannStatu.ReadOnly = true;
            // 
            // tabPageList
            // 
            this.tabPageList.Controls.Add(this.mc_startTime);
            this.tabPageList.Controls.Add(this.mc_stopTime);
            this.tabPageList.Controls.Add(this.scannPic);
            this.tabPageList.Controls.Add(this.SacnnListDg);
            this.tabPageList.Controls.Add(this.skinToolStrip1);
            this.tabPageList.Name = "tabPageList";
            this.tabPageList.Text = "扫描记录";
            // 
            // mc_startTime
            // 
            this.mc_startTime.Location = new System.Drawing.Point(60, 28);
            this.mc_startTime.Name = "mc_startTime";
            this.mc_startTime.Visible = false;
            // 
            // mc_stopTime
            // 
            this.mc_stopTime.Location = new System.Drawing.Point(220, 28);
            this.mc_stopTime.Name = "mc_stopTime";
            this.mc_stopTime.Visible = false;
            // 
            // scannPic
            // 
            this.scannPic.Location = new System.Drawing.Point(600, 200);
            this.scannPic.Name = "scannPic";
            this.scannPic.Size = new System.Drawing.Size(48, 48);
            this.scannPic.TabStop = false;
            this.scannPic.Visible = false;
            // 
            // SacnnListDg
            // 
            this.SacnnListDg.AllowUserToAddRows = false;
            this.SacnnListDg.AllowUserToDeleteRows = false;
            this.SacnnListDg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SacnnListDg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.test});
            this.SacnnListDg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SacnnListDg.Name = "SacnnListDg";
            this.SacnnListDg.ReadOnly = true;
            this.SacnnListDg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "箱号";
            this.Column1.HeaderText = "箱号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "订单编号";
            this.Column2.HeaderText = "订单编号";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "收件人";
            this.Column3.HeaderText = "收件人";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "收货地址";
            this.Column4.HeaderText = "收货地址";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 300;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "扫描时间";
            this.Column5.HeaderText = "扫描时间";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 150;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Column6";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Visible = false;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Column7";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Visible = false;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Column8";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Column9";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Visible = false;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Column10";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Visible = false;
            // 
            // test
            // 
            this.test.HeaderText = "test";
            this.test.Name = "test";
            this.test.ReadOnly = true;
            this.test.Visible = false;
            // 
            // skinToolStrip1
            // 
            this.skinToolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.txt_startDate,
            this.toolStripSeparator6,
            this.toolStripLabel2,
            this.txt_stopDate,
            this.toolStripSeparator7,
            this.toolStripLabel4,
            this.keyWord,
            this.btn_scannSearch,
            this.toolStripSeparator5,
            this.toolStripLabel3,
            this.lab_sumCount,
            this.toolStripSeparator1,
            this.toolStripLabel5,
            this.lab_sumPage,
            this.toolStripSeparator2,
            this.toolStripLabel7,
            this.lab_page,
            this.toolStripSeparator3,
            this.lab_pave,
            this.toolStripSeparator4,
            this.lab_next,
            this.txt_jumpNum,
            this.btn_Jump,
            this.comItem});
            this.skinToolStrip1.Name = "skinToolStrip1";
            this.skinToolStrip1.Text = "skinToolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "开始日期:";
            // 
            // txt_startDate
            // 
            this.txt_startDate.Control.Click += new System.EventHandler((s, e) => this.txt_startDate.PerformClick());//Mono 不转发文本框的 Click
            this.txt_startDate.Control.MinimumSize = new System.Drawing.Size(90, 0);//Mono 按文字宽度排版
            this.txt_startDate.Name = "txt_startDate";
            this.txt_startDate.Size = new System.Drawing.Size(90, 25);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Text = "结束日期:";
            // 
            // txt_stopDate
            // 
            this.txt_stopDate.Control.Click += new System.EventHandler((s, e) => this.txt_stopDate.PerformClick());//Mono 不转发文本框的 Click
            this.txt_stopDate.Control.MinimumSize = new System.Drawing.Size(90, 0);//Mono 按文字宽度排版
            this.txt_stopDate.Name = "txt_stopDate";
            this.txt_stopDate.Size = new System.Drawing.Size(90, 25);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Text = "关键字:";
            // 
            // keyWord
            // 
            this.keyWord.Control.MinimumSize = new System.Drawing.Size(120, 0);//Mono 按文字宽度排版
            this.keyWord.Name = "keyWord";
            this.keyWord.Size = new System.Drawing.Size(120, 25);
            // 
            // btn_scannSearch
            // 
            this.btn_scannSearch.Name = "btn_scannSearch";
            this.btn_scannSearch.Text = "查询";
            this.btn_scannSearch.Click += new System.EventHandler(this.btn_scannSearch_Click_1);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Text = "总记录:";
            // 
            // lab_sumCount
            // 
            this.lab_sumCount.Name = "lab_sumCount";
            this.lab_sumCount.Text = "0";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Text = "总页数:";
            // 
            // lab_sumPage
            // 
            this.lab_sumPage.Name = "lab_sumPage";
            this.lab_sumPage.Text = "0";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Text = "当前页:";
            // 
            // lab_page
            // 
            this.lab_page.Name = "lab_page";
            this.lab_page.Text = "1";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // lab_pave
            // 
            this.lab_pave.IsLink = true;
            this.lab_pave.Name = "lab_pave";
            this.lab_pave.Text = "上一页";
            this.lab_pave.Click += new System.EventHandler(this.lab_pave_Click_1);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // lab_next
            // 
            this.lab_next.IsLink = true;
            this.lab_next.Name = "lab_next";
            this.lab_next.Text = "下一页";
            this.lab_next.Click += new System.EventHandler(this.lab_next_Click_1);
            // 
            // txt_jumpNum
            // 
            this.txt_jumpNum.Control.MinimumSize = new System.Drawing.Size(40, 0);//Mono 按文字宽度排版
            this.txt_jumpNum.Name = "txt_jumpNum";
            this.txt_jumpNum.Size = new System.Drawing.Size(40, 25);
            // 
            // btn_Jump
            // 
            this.btn_Jump.Name = "btn_Jump";
            this.btn_Jump.Text = "跳转";
            this.btn_Jump.Click += new System.EventHandler(this.btn_Jump_Click_1);
            // 
            // comItem
            // 
            this.comItem.Name = "comItem";
            this.comItem.Size = new System.Drawing.Size(60, 25);
            // 
            // tabZiTi
            // 
            this.tabZiTi.Controls.Add(this.box_ziTi_Box);
            this.tabZiTi.Controls.Add(this.label1);
            this.tabZiTi.Controls.Add(this.txt_ziTi_No);
            this.tabZiTi.Controls.Add(this.btn_ziTi);
            this.tabZiTi.Controls.Add(this.lab_ziTiTip);
            this.tabZiTi.Controls.Add(this.dg_ziTi);
            this.tabZiTi.Name = "tabZiTi";
            this.tabZiTi.Text = "自提";
            // 
            // box_ziTi_Box
            // 
            this.box_ziTi_Box.Location = new System.Drawing.Point(620, 8);
            this.box_ziTi_Box.Name = "box_ziTi_Box";
            this.box_ziTi_Box.Size = new System.Drawing.Size(48, 48);
            this.box_ziTi_Box.TabStop = false;
            this.box_ziTi_Box.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Text = "自提单号：";
            // 
            // txt_ziTi_No
            // 
            this.txt_ziTi_No.Location = new System.Drawing.Point(80, 12);
            this.txt_ziTi_No.Name = "txt_ziTi_No";
            this.txt_ziTi_No.Size = new System.Drawing.Size(240, 23);
            this.txt_ziTi_No.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ziTi_No_KeyPress);
            this.txt_ziTi_No.TextChanged += new System.EventHandler(this.txt_ziTi_No_TextChanged);
            // 
            // btn_ziTi
            // 
            this.btn_ziTi.Location = new System.Drawing.Point(330, 10);
            this.btn_ziTi.Name = "btn_ziTi";
            this.btn_ziTi.Size = new System.Drawing.Size(75, 28);
            this.btn_ziTi.Text = "确认自提";
            this.btn_ziTi.Click += new System.EventHandler(this.btn_ziTi_Click);
            // 
            // lab_ziTiTip
            // 
            this.lab_ziTiTip.AutoSize = true;
            this.lab_ziTiTip.ForeColor = System.Drawing.Color.Red;
            this.lab_ziTiTip.Location = new System.Drawing.Point(420, 16);
            this.lab_ziTiTip.Name = "lab_ziTiTip";
            this.lab_ziTiTip.Text = "";
            // 
            // dg_ziTi
            // 
            this.dg_ziTi.AllowUserToAddRows = false;
            this.dg_ziTi.AllowUserToDeleteRows = false;
            this.dg_ziTi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_ziTi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_ziTi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14});
            this.dg_ziTi.Location = new System.Drawing.Point(0, 44);
            this.dg_ziTi.Name = "dg_ziTi";
            this.dg_ziTi.ReadOnly = true;
            this.dg_ziTi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_ziTi.Size = new System.Drawing.Size(1256, 560);
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Id";
            this.dataGridViewTextBoxColumn8.HeaderText = "物流单号";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "CytMallId";
            this.dataGridViewTextBoxColumn9.HeaderText = "订单号";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "ThirdPlatformOrderNo";
            this.dataGridViewTextBoxColumn10.HeaderText = "生产单号";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "ReceiveName";
            this.dataGridViewTextBoxColumn11.HeaderText = "收货人";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "ReceiveTelePhone";
            this.dataGridViewTextBoxColumn12.HeaderText = "电话";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "ReceiveAddress";
            this.dataGridViewTextBoxColumn13.HeaderText = "地址";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "Goods_Qty";
            this.dataGridViewTextBoxColumn14.HeaderText = "件数";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // tabReplaceCouriered
            // 
            this.tabReplaceCouriered.Controls.Add(this.dgRecords);
            this.tabReplaceCouriered.Controls.Add(this.skinPanel3);
            this.tabReplaceCouriered.Controls.Add(this.skinToolStrip6);
            this.tabReplaceCouriered.Name = "tabReplaceCouriered";
            this.tabReplaceCouriered.Text = "快件转配送";
            // 
            // skinPanel3
            // 
            this.skinPanel3.Controls.Add(this.skinLabel12);
            this.skinPanel3.Controls.Add(this.txtOrderId);
            this.skinPanel3.Controls.Add(this.skinLabel13);
            this.skinPanel3.Controls.Add(this.txtUserId);
            this.skinPanel3.Controls.Add(this.skinLabel14);
            this.skinPanel3.Controls.Add(this.dtpStartDate);
            this.skinPanel3.Controls.Add(this.skinLabel15);
            this.skinPanel3.Controls.Add(this.dtpEndDate);
            this.skinPanel3.Controls.Add(this.btnSearch);
            this.skinPanel3.Controls.Add(this.btnChange);
            this.skinPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinPanel3.Name = "skinPanel3";
            this.skinPanel3.Size = new System.Drawing.Size(1256, 44);
            // 
            // skinLabel12
            // 
            this.skinLabel12.AutoSize = true;
            this.skinLabel12.Location = new System.Drawing.Point(8, 14);
            this.skinLabel12.Name = "skinLabel12";
            this.skinLabel12.Text = "订单号：";
            // 
            // txtOrderId
            // 
            this.txtOrderId.Location = new System.Drawing.Point(60, 8);
            this.txtOrderId.Name = "txtOrderId";
            this.txtOrderId.Size = new System.Drawing.Size(100, 28);
            // 
            // skinLabel13
            // 
            this.skinLabel13.AutoSize = true;
            this.skinLabel13.Location = new System.Drawing.Point(170, 14);
            this.skinLabel13.Name = "skinLabel13";
            this.skinLabel13.Text = "用户ID：";
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new System.Drawing.Point(222, 8);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(80, 28);
            // 
            // skinLabel14
            // 
            this.skinLabel14.AutoSize = true;
            this.skinLabel14.Location = new System.Drawing.Point(312, 14);
            this.skinLabel14.Name = "skinLabel14";
            this.skinLabel14.Text = "开始日期：";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate.Location = new System.Drawing.Point(378, 10);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(110, 21);
            // 
            // skinLabel15
            // 
            this.skinLabel15.AutoSize = true;
            this.skinLabel15.Location = new System.Drawing.Point(496, 14);
            this.skinLabel15.Name = "skinLabel15";
            this.skinLabel15.Text = "结束日期：";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(562, 10);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(110, 21);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(684, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 28);
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(766, 8);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 28);
            this.btnChange.Text = "转配送";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // dgRecords
            // 
            this.dgRecords.AllowUserToAddRows = false;
            this.dgRecords.AllowUserToDeleteRows = false;
            this.dgRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rowNum,
            this.OrderId,
            this.uid,
            this.dDate,
            this.PayCollectionMoney,
            this.intMustPay,
            this.CollectionMoney,
            this.Attn});
            this.dgRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRecords.Name = "dgRecords";
            this.dgRecords.ReadOnly = true;
            this.dgRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // rowNum
            // 
            this.rowNum.DataPropertyName = "RowNum";
            this.rowNum.HeaderText = "序号";
            this.rowNum.Name = "rowNum";
            this.rowNum.ReadOnly = true;
            // 
            // OrderId
            // 
            this.OrderId.DataPropertyName = "OrderId";
            this.OrderId.HeaderText = "物流单号";
            this.OrderId.Name = "OrderId";
            this.OrderId.ReadOnly = true;
            // 
            // uid
            // 
            this.uid.DataPropertyName = "UserId";
            this.uid.HeaderText = "用户ID";
            this.uid.Name = "uid";
            this.uid.ReadOnly = true;
            // 
            // dDate
            // 
            this.dDate.DataPropertyName = "CreateDate";
            this.dDate.HeaderText = "日期";
            this.dDate.Name = "dDate";
            this.dDate.ReadOnly = true;
            // 
            // PayCollectionMoney
            // 
            this.PayCollectionMoney.DataPropertyName = "PayCollectionMoney";
            this.PayCollectionMoney.HeaderText = "已收代收款";
            this.PayCollectionMoney.Name = "PayCollectionMoney";
            this.PayCollectionMoney.ReadOnly = true;
            // 
            // intMustPay
            // 
            this.intMustPay.DataPropertyName = "intMustPay";
            this.intMustPay.HeaderText = "应付";
            this.intMustPay.Name = "intMustPay";
            this.intMustPay.ReadOnly = true;
            // 
            // CollectionMoney
            // 
            this.CollectionMoney.DataPropertyName = "CollectionMoney";
            this.CollectionMoney.HeaderText = "代收款";
            this.CollectionMoney.Name = "CollectionMoney";
            this.CollectionMoney.ReadOnly = true;
            // 
            // Attn
            // 
            this.Attn.DataPropertyName = "ReceiveName";
            this.Attn.HeaderText = "收货人";
            this.Attn.Name = "Attn";
            this.Attn.ReadOnly = true;
            // 
            // skinToolStrip6
            // 
            this.skinToolStrip6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinToolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblTTPage1,
            this.lblTTPage,
            this.toolStripSeparator15,
            this.toolStripLabel12,
            this.lblCntRecord,
            this.toolStripSeparator16,
            this.toolStripLabel17,
            this.lblPage,
            this.toolStripSeparator17,
            this.btnUp,
            this.toolStripSeparator18,
            this.btnNext,
            this.txtPageNum,
            this.toolStripButton1,
            this.cbbPageSize});
            this.skinToolStrip6.Name = "skinToolStrip6";
            this.skinToolStrip6.Text = "skinToolStrip6";
            // 
            // lblTTPage1
            // 
            this.lblTTPage1.Name = "lblTTPage1";
            this.lblTTPage1.Text = "总页数:";
            // 
            // lblTTPage
            // 
            this.lblTTPage.Name = "lblTTPage";
            this.lblTTPage.Text = "0";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // toolStripLabel12
            // 
            this.toolStripLabel12.Name = "toolStripLabel12";
            this.toolStripLabel12.Text = "总记录:";
            // 
            // lblCntRecord
            // 
            this.lblCntRecord.Name = "lblCntRecord";
            this.lblCntRecord.Text = "0";
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            // 
            // toolStripLabel17
            // 
            this.toolStripLabel17.Name = "toolStripLabel17";
            this.toolStripLabel17.Text = "当前页:";
            // 
            // lblPage
            // 
            this.lblPage.Name = "lblPage";
            this.lblPage.Text = "1";
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            // 
            // btnUp
            // 
            this.btnUp.IsLink = true;
            this.btnUp.Name = "btnUp";
            this.btnUp.Text = "上一页";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            // 
            // btnNext
            // 
            this.btnNext.IsLink = true;
            this.btnNext.Name = "btnNext";
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // txtPageNum
            // 
            this.txtPageNum.Control.MinimumSize = new System.Drawing.Size(40, 0);//Mono 按文字宽度排版
            this.txtPageNum.Name = "txtPageNum";
            this.txtPageNum.Size = new System.Drawing.Size(40, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "跳转";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // cbbPageSize
            // 
            this.cbbPageSize.Items.AddRange(new object[] {
            "50",
            "100",
            "200"});
            this.cbbPageSize.Name = "cbbPageSize";
            this.cbbPageSize.Size = new System.Drawing.Size(60, 25);
            // 
            // tabBudan
            // 
            this.tabBudan.Controls.Add(this.skinPanel2);
            this.tabBudan.Name = "tabBudan";
            this.tabBudan.Text = "补单";
            // 
            // skinPanel2
            // 
            this.skinPanel2.Controls.Add(this.skinLabel7);
            this.skinPanel2.Controls.Add(this.txt_No);
            this.skinPanel2.Controls.Add(this.skinLabel8);
            this.skinPanel2.Controls.Add(this.txt_Goods_Qty);
            this.skinPanel2.Controls.Add(this.skinLabel10);
            this.skinPanel2.Controls.Add(this.com_Type);
            this.skinPanel2.Controls.Add(this.btn_seach);
            this.skinPanel2.Controls.Add(this.skinLabel9);
            this.skinPanel2.Controls.Add(this.comProvice);
            this.skinPanel2.Controls.Add(this.comCity);
            this.skinPanel2.Controls.Add(this.comArea);
            this.skinPanel2.Controls.Add(this.txt_address);
            this.skinPanel2.Controls.Add(this.btn_save);
            this.skinPanel2.Controls.Add(this.labError);
            this.skinPanel2.Controls.Add(this.dg_buDan);
            this.skinPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinPanel2.Name = "skinPanel2";
            // 
            // skinLabel7
            // 
            this.skinLabel7.AutoSize = true;
            this.skinLabel7.Location = new System.Drawing.Point(8, 14);
            this.skinLabel7.Name = "skinLabel7";
            this.skinLabel7.Text = "订单号：";
            // 
            // txt_No
            // 
            this.txt_No.Location = new System.Drawing.Point(60, 10);
            this.txt_No.Name = "txt_No";
            this.txt_No.Size = new System.Drawing.Size(160, 23);
            // 
            // skinLabel8
            // 
            this.skinLabel8.AutoSize = true;
            this.skinLabel8.Location = new System.Drawing.Point(230, 14);
            this.skinLabel8.Name = "skinLabel8";
            this.skinLabel8.Text = "件数：";
            // 
            // txt_Goods_Qty
            // 
            this.txt_Goods_Qty.Location = new System.Drawing.Point(270, 10);
            this.txt_Goods_Qty.Name = "txt_Goods_Qty";
            this.txt_Goods_Qty.Size = new System.Drawing.Size(60, 23);
            // 
            // skinLabel10
            // 
            this.skinLabel10.AutoSize = true;
            this.skinLabel10.Location = new System.Drawing.Point(340, 14);
            this.skinLabel10.Name = "skinLabel10";
            this.skinLabel10.Text = "类型：";
            // 
            // com_Type
            // 
            this.com_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_Type.Location = new System.Drawing.Point(380, 10);
            this.com_Type.Name = "com_Type";
            this.com_Type.Size = new System.Drawing.Size(100, 22);
            // 
            // btn_seach
            // 
            this.btn_seach.Location = new System.Drawing.Point(490, 8);
            this.btn_seach.Name = "btn_seach";
            this.btn_seach.Size = new System.Drawing.Size(75, 28);
            this.btn_seach.Text = "查询";
            // 
            // skinLabel9
            // 
            this.skinLabel9.AutoSize = true;
            this.skinLabel9.Location = new System.Drawing.Point(8, 48);
            this.skinLabel9.Name = "skinLabel9";
            this.skinLabel9.Text = "地址：";
            // 
            // comProvice
            // 
            this.comProvice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comProvice.Location = new System.Drawing.Point(60, 44);
            this.comProvice.Name = "comProvice";
            this.comProvice.Size = new System.Drawing.Size(100, 22);
            // 
            // comCity
            // 
            this.comCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCity.Location = new System.Drawing.Point(166, 44);
            this.comCity.Name = "comCity";
            this.comCity.Size = new System.Drawing.Size(100, 22);
            // 
            // comArea
            // 
            this.comArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comArea.Location = new System.Drawing.Point(272, 44);
            this.comArea.Name = "comArea";
            this.comArea.Size = new System.Drawing.Size(100, 22);
            // 
            // txt_address
            // 
            this.txt_address.Location = new System.Drawing.Point(380, 42);
            this.txt_address.Name = "txt_address";
            this.txt_address.Size = new System.Drawing.Size(300, 28);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(690, 42);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 28);
            this.btn_save.Text = "保存";
            // 
            // labError
            // 
            this.labError.AutoSize = true;
            this.labError.ForeColor = System.Drawing.Color.Red;
            this.labError.Location = new System.Drawing.Point(8, 80);
            this.labError.Name = "labError";
            this.labError.Text = "";
            // 
            // dg_buDan
            // 
            this.dg_buDan.AllowUserToAddRows = false;
            this.dg_buDan.AllowUserToDeleteRows = false;
            this.dg_buDan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_buDan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_buDan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7});
            this.dg_buDan.Location = new System.Drawing.Point(0, 104);
            this.dg_buDan.Name = "dg_buDan";
            this.dg_buDan.ReadOnly = true;
            this.dg_buDan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_buDan.Size = new System.Drawing.Size(1256, 500);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "物流单号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "订单号";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "收货人";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "电话";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "地址";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "件数";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "状态";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Visible = false;
            // 
            // pageSetupDialog1
            // 
            // 
            // sMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 760);
            this.Controls.Add(this.TabPrint);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.topTool);
            this.Controls.Add(this.skinToolStrip3);
            this.Name = "sMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仓库入仓";
            this.Activated += new System.EventHandler(this.sMain_Activated);
            this.Click += new System.EventHandler(this.sMain_Click);
            this.Deactivate += new System.EventHandler(this.sMain_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.sMain_FormClosing);
            this.Load += new System.EventHandler(this.sMain_Load);
            this.Shown += new System.EventHandler(this.sMain_Shown);
            this.miniToolStrip.ResumeLayout(false);
            this.miniToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_buDan)).EndInit();
            this.skinPanel2.ResumeLayout(false);
            this.skinPanel2.PerformLayout();
            this.tabBudan.ResumeLayout(false);
            this.tabBudan.PerformLayout();
            this.skinToolStrip6.ResumeLayout(false);
            this.skinToolStrip6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRecords)).EndInit();
            this.skinPanel3.ResumeLayout(false);
            this.skinPanel3.PerformLayout();
            this.tabReplaceCouriered.ResumeLayout(false);
            this.tabReplaceCouriered.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_ziTi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.box_ziTi_Box)).EndInit();
            this.tabZiTi.ResumeLayout(false);
            this.tabZiTi.PerformLayout();
            this.skinToolStrip1.ResumeLayout(false);
            this.skinToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SacnnListDg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scannPic)).EndInit();
            this.tabPageList.ResumeLayout(false);
            this.tabPageList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScannDg)).EndInit();
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            this.tabPageScann.ResumeLayout(false);
            this.tabPageScann.PerformLayout();
            this.skinToolStrip4.ResumeLayout(false);
            this.skinToolStrip4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightDg)).EndInit();
            this.skinToolStrip2.ResumeLayout(false);
            this.skinToolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftDg)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer1.PerformLayout();
            this.tabPatePrint.ResumeLayout(false);
            this.tabPatePrint.PerformLayout();
            this.TabPrint.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.topTool.ResumeLayout(false);
            this.topTool.PerformLayout();
            this.skinToolStrip3.ResumeLayout(false);
            this.skinToolStrip3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
