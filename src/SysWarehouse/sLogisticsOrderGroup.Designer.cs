namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    partial class sLogisticsOrderGroup
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.orderPrinter = new System.Drawing.Printing.PrintDocument();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Mobile = new System.Windows.Forms.TextBox();
            this.btn_Seach = new CCWin.SkinControl.SkinButton();
            this.lab_DistName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_MemberId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDis = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.com_Qitems = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cob_OrderStatu = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbCreateWar = new System.Windows.Forms.ComboBox();
            this.skinToolStrip1 = new CCWin.SkinControl.SkinToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.pageStartDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.pageStopDate = new System.Windows.Forms.ToolStripTextBox();
            this.btn_All = new CCWin.SkinControl.SkinButton();
            this.btn_UnAll = new CCWin.SkinControl.SkinButton();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_checkNum = new System.Windows.Forms.Label();
            this.ckb_dayin_Now = new System.Windows.Forms.CheckBox();
            this.btn_CreateGroup = new CCWin.SkinControl.SkinButton();
            this.btn_OneKeyCreate = new CCWin.SkinControl.SkinButton();
            this.mc_startTime = new System.Windows.Forms.MonthCalendar();
            this.mc_stopTime = new System.Windows.Forms.MonthCalendar();
            this.dg_MemberList = new CCWin.SkinControl.SkinDataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GradeName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg_OrderGroup = new CCWin.SkinControl.SkinDataGridView();
            this.check = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogisId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CytMallId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThirdPlatformOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qitems = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Goods_Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReceiveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_StartFDate = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_EndFDate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_KeyRecord = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_MobileRecord = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmb_Dis = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbWarehouse = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.com_PrintStatu = new System.Windows.Forms.ComboBox();
            this.btn_RecordSeach = new CCWin.SkinControl.SkinButton();
            this.btn_PrintOrderGroup = new CCWin.SkinControl.SkinButton();
            this.mc_startFDate = new System.Windows.Forms.MonthCalendar();
            this.mc_endFDate = new System.Windows.Forms.MonthCalendar();
            this.dg_GroupRecords = new CCWin.SkinControl.SkinDataGridView();
            this.check1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GroupId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Attn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fahuoer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adminName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isPrint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skinToolStrip2 = new CCWin.SkinControl.SkinToolStrip();
            this.pageSelectAll = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.NoSelect = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pageBtn_Print = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.lab_sumPage = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.lab_RecordNum = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.lab_page = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.lab_pave = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.lab_next = new System.Windows.Forms.ToolStripLabel();
            this.txt_jumpNum = new System.Windows.Forms.ToolStripTextBox();
            this.btn_Jump = new System.Windows.Forms.ToolStripButton();
            this.comItem = new System.Windows.Forms.ToolStripComboBox();
            this.pic = new CCWin.SkinControl.SkinPictureBox();
            this.skinToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_MemberList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_OrderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_GroupRecords)).BeginInit();
            this.skinToolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "业务员手机:";
            // 
            // txt_Mobile
            // 
            this.txt_Mobile.Location = new System.Drawing.Point(90, 12);
            this.txt_Mobile.MaxLength = 11;
            this.txt_Mobile.Name = "txt_Mobile";
            this.txt_Mobile.Size = new System.Drawing.Size(110, 21);
            this.txt_Mobile.TabIndex = 1;
            this.txt_Mobile.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Mobile_KeyUp);
            // 
            // btn_Seach
            // 
            this.btn_Seach.BackColor = System.Drawing.Color.Transparent;
            this.btn_Seach.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Seach.DownBack = null;
            this.btn_Seach.Location = new System.Drawing.Point(206, 10);
            this.btn_Seach.MouseBack = null;
            this.btn_Seach.Name = "btn_Seach";
            this.btn_Seach.NormlBack = null;
            this.btn_Seach.Size = new System.Drawing.Size(60, 25);
            this.btn_Seach.TabIndex = 2;
            this.btn_Seach.Text = "查询";
            this.btn_Seach.UseVisualStyleBackColor = false;
            this.btn_Seach.Click += new System.EventHandler(this.btn_Seach_Click);
            // 
            // lab_DistName
            // 
            this.lab_DistName.AutoSize = true;
            this.lab_DistName.ForeColor = System.Drawing.Color.Red;
            this.lab_DistName.Location = new System.Drawing.Point(272, 16);
            this.lab_DistName.Name = "lab_DistName";
            this.lab_DistName.Size = new System.Drawing.Size(0, 12);
            this.lab_DistName.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(366, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "会员号:";
            // 
            // txt_MemberId
            // 
            this.txt_MemberId.Location = new System.Drawing.Point(414, 12);
            this.txt_MemberId.Name = "txt_MemberId";
            this.txt_MemberId.Size = new System.Drawing.Size(80, 21);
            this.txt_MemberId.TabIndex = 5;
            this.txt_MemberId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_MemberId_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(502, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "业务员:";
            // 
            // cmbDis
            // 
            this.cmbDis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDis.Location = new System.Drawing.Point(550, 12);
            this.cmbDis.Name = "cmbDis";
            this.cmbDis.Size = new System.Drawing.Size(100, 20);
            this.cmbDis.TabIndex = 7;
            this.cmbDis.SelectedIndexChanged += new System.EventHandler(this.cmbDis_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(658, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "产品:";
            // 
            // com_Qitems
            // 
            this.com_Qitems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_Qitems.Location = new System.Drawing.Point(694, 12);
            this.com_Qitems.Name = "com_Qitems";
            this.com_Qitems.Size = new System.Drawing.Size(100, 20);
            this.com_Qitems.TabIndex = 9;
            this.com_Qitems.SelectedIndexChanged += new System.EventHandler(this.com_Qitems_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(802, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "状态:";
            // 
            // cob_OrderStatu
            // 
            this.cob_OrderStatu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_OrderStatu.Location = new System.Drawing.Point(838, 12);
            this.cob_OrderStatu.Name = "cob_OrderStatu";
            this.cob_OrderStatu.Size = new System.Drawing.Size(100, 20);
            this.cob_OrderStatu.TabIndex = 11;
            this.cob_OrderStatu.SelectedIndexChanged += new System.EventHandler(this.cob_OrderStatu_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(946, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "仓库:";
            // 
            // cmbCreateWar
            // 
            this.cmbCreateWar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCreateWar.Location = new System.Drawing.Point(982, 12);
            this.cmbCreateWar.Name = "cmbCreateWar";
            this.cmbCreateWar.Size = new System.Drawing.Size(110, 20);
            this.cmbCreateWar.TabIndex = 13;
            this.cmbCreateWar.SelectedIndexChanged += new System.EventHandler(this.cmbCreateWar_SelectedIndexChanged);
            // 
            // skinToolStrip1
            // 
            this.skinToolStrip1.Arrow = System.Drawing.Color.Black;
            this.skinToolStrip1.AutoSize = false;
            this.skinToolStrip1.Back = System.Drawing.Color.White;
            this.skinToolStrip1.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.skinToolStrip1.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.skinToolStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinToolStrip1.Fore = System.Drawing.Color.Black;
            this.skinToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.pageStartDate,
            this.toolStripLabel2,
            this.pageStopDate});
            this.skinToolStrip1.Location = new System.Drawing.Point(6, 40);
            this.skinToolStrip1.Name = "skinToolStrip1";
            this.skinToolStrip1.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStrip1.Size = new System.Drawing.Size(400, 27);
            this.skinToolStrip1.SkinAllColor = true;
            this.skinToolStrip1.TabIndex = 14;
            this.skinToolStrip1.Text = "skinToolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(59, 24);
            this.toolStripLabel1.Text = "下单时间:";
            // 
            // pageStartDate
            // 
            this.pageStartDate.Name = "pageStartDate";
            this.pageStartDate.Size = new System.Drawing.Size(120, 27);
            this.pageStartDate.TextBox.MinimumSize = new System.Drawing.Size(120, 0);//Mono 按文字宽度排版
            this.pageStartDate.TextBox.Click += new System.EventHandler(this.pageStartDate_Click);//Mono 不转发文本框的 Click
            this.pageStartDate.Leave += new System.EventHandler(this.toolStripTextBox_Leave);
            this.pageStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Time_KeyPress);
            this.pageStartDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.pageStartDate_KeyUp);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(23, 24);
            this.toolStripLabel2.Text = "至:";
            // 
            // pageStopDate
            // 
            this.pageStopDate.Name = "pageStopDate";
            this.pageStopDate.Size = new System.Drawing.Size(120, 27);
            this.pageStopDate.TextBox.MinimumSize = new System.Drawing.Size(120, 0);//Mono 按文字宽度排版
            this.pageStopDate.TextBox.Click += new System.EventHandler(this.pageStopDate_Click);//Mono 不转发文本框的 Click
            this.pageStopDate.Leave += new System.EventHandler(this.toolStripTextBox_Leave);
            this.pageStopDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Time_KeyPress);
            this.pageStopDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.pageStopDate_KeyUp);
            // 
            // btn_All
            // 
            this.btn_All.BackColor = System.Drawing.Color.Transparent;
            this.btn_All.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_All.DownBack = null;
            this.btn_All.Location = new System.Drawing.Point(420, 41);
            this.btn_All.MouseBack = null;
            this.btn_All.Name = "btn_All";
            this.btn_All.NormlBack = null;
            this.btn_All.Size = new System.Drawing.Size(60, 25);
            this.btn_All.TabIndex = 15;
            this.btn_All.Text = "全选";
            this.btn_All.UseVisualStyleBackColor = false;
            this.btn_All.Click += new System.EventHandler(this.btn_All_Click);
            // 
            // btn_UnAll
            // 
            this.btn_UnAll.BackColor = System.Drawing.Color.Transparent;
            this.btn_UnAll.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_UnAll.DownBack = null;
            this.btn_UnAll.Location = new System.Drawing.Point(486, 41);
            this.btn_UnAll.MouseBack = null;
            this.btn_UnAll.Name = "btn_UnAll";
            this.btn_UnAll.NormlBack = null;
            this.btn_UnAll.Size = new System.Drawing.Size(60, 25);
            this.btn_UnAll.TabIndex = 16;
            this.btn_UnAll.Text = "反选";
            this.btn_UnAll.UseVisualStyleBackColor = false;
            this.btn_UnAll.Click += new System.EventHandler(this.btn_UnAll_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(554, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "已选:";
            // 
            // lab_checkNum
            // 
            this.lab_checkNum.AutoSize = true;
            this.lab_checkNum.ForeColor = System.Drawing.Color.Red;
            this.lab_checkNum.Location = new System.Drawing.Point(590, 47);
            this.lab_checkNum.Name = "lab_checkNum";
            this.lab_checkNum.Size = new System.Drawing.Size(11, 12);
            this.lab_checkNum.TabIndex = 18;
            this.lab_checkNum.Text = "0";
            // 
            // ckb_dayin_Now
            // 
            this.ckb_dayin_Now.AutoSize = true;
            this.ckb_dayin_Now.Checked = true;
            this.ckb_dayin_Now.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_dayin_Now.Location = new System.Drawing.Point(630, 45);
            this.ckb_dayin_Now.Name = "ckb_dayin_Now";
            this.ckb_dayin_Now.Size = new System.Drawing.Size(72, 16);
            this.ckb_dayin_Now.TabIndex = 19;
            this.ckb_dayin_Now.Text = "立即打印";
            this.ckb_dayin_Now.UseVisualStyleBackColor = true;
            // 
            // btn_CreateGroup
            // 
            this.btn_CreateGroup.BackColor = System.Drawing.Color.Transparent;
            this.btn_CreateGroup.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_CreateGroup.DownBack = null;
            this.btn_CreateGroup.Location = new System.Drawing.Point(720, 41);
            this.btn_CreateGroup.MouseBack = null;
            this.btn_CreateGroup.Name = "btn_CreateGroup";
            this.btn_CreateGroup.NormlBack = null;
            this.btn_CreateGroup.Size = new System.Drawing.Size(90, 25);
            this.btn_CreateGroup.TabIndex = 20;
            this.btn_CreateGroup.Text = "生成订单包";
            this.btn_CreateGroup.UseVisualStyleBackColor = false;
            this.btn_CreateGroup.Click += new System.EventHandler(this.btn_CreateGroup_Click);
            // 
            // btn_OneKeyCreate
            // 
            this.btn_OneKeyCreate.BackColor = System.Drawing.Color.Transparent;
            this.btn_OneKeyCreate.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_OneKeyCreate.DownBack = null;
            this.btn_OneKeyCreate.Enabled = false;
            this.btn_OneKeyCreate.Location = new System.Drawing.Point(816, 41);
            this.btn_OneKeyCreate.MouseBack = null;
            this.btn_OneKeyCreate.Name = "btn_OneKeyCreate";
            this.btn_OneKeyCreate.NormlBack = null;
            this.btn_OneKeyCreate.Size = new System.Drawing.Size(90, 25);
            this.btn_OneKeyCreate.TabIndex = 21;
            this.btn_OneKeyCreate.Text = "一键生成";
            this.btn_OneKeyCreate.UseVisualStyleBackColor = false;
            this.btn_OneKeyCreate.Click += new System.EventHandler(this.btn_OneKeyCreate_Click);
            // 
            // mc_startTime
            // 
            this.mc_startTime.Location = new System.Drawing.Point(70, 67);
            this.mc_startTime.Name = "mc_startTime";
            this.mc_startTime.TabIndex = 22;
            this.mc_startTime.Visible = false;
            this.mc_startTime.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
            // 
            // mc_stopTime
            // 
            this.mc_stopTime.Location = new System.Drawing.Point(230, 67);
            this.mc_stopTime.Name = "mc_stopTime";
            this.mc_stopTime.TabIndex = 23;
            this.mc_stopTime.Visible = false;
            this.mc_stopTime.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
            // 
            // dg_MemberList
            // 
            this.dg_MemberList.AllowUserToAddRows = false;
            this.dg_MemberList.AllowUserToDeleteRows = false;
            this.dg_MemberList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_MemberList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg_MemberList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_MemberList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.GradeName1});
            this.dg_MemberList.Location = new System.Drawing.Point(6, 72);
            this.dg_MemberList.Name = "dg_MemberList";
            this.dg_MemberList.ReadOnly = true;
            this.dg_MemberList.RowHeadersVisible = false;
            this.dg_MemberList.RowTemplate.Height = 23;
            this.dg_MemberList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_MemberList.Size = new System.Drawing.Size(300, 330);
            this.dg_MemberList.TabIndex = 24;
            this.dg_MemberList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_MemberList_CellClick);
            this.dg_MemberList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_MemberList_CellDoubleClick);
            // 
            // Id
            // 
            this.Id.DataPropertyName = "UserId";
            this.Id.HeaderText = "会员号";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            // 
            // GradeName1
            // 
            this.GradeName1.DataPropertyName = "GradeName";
            this.GradeName1.HeaderText = "会员等级";
            this.GradeName1.Name = "GradeName1";
            this.GradeName1.ReadOnly = true;
            // 
            // dg_OrderGroup
            // 
            this.dg_OrderGroup.AllowUserToAddRows = false;
            this.dg_OrderGroup.AllowUserToDeleteRows = false;
            this.dg_OrderGroup.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_OrderGroup.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg_OrderGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_OrderGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.LogisId,
            this.CytMallId,
            this.ThirdPlatformOrderNo,
            this.Qitems,
            this.Goods_Qty,
            this.ReceiveName,
            this.OrderDate});
            this.dg_OrderGroup.Location = new System.Drawing.Point(312, 72);
            this.dg_OrderGroup.MultiSelect = false;
            this.dg_OrderGroup.Name = "dg_OrderGroup";
            this.dg_OrderGroup.ReadOnly = true;
            this.dg_OrderGroup.RowHeadersVisible = false;
            this.dg_OrderGroup.RowTemplate.Height = 23;
            this.dg_OrderGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_OrderGroup.Size = new System.Drawing.Size(882, 330);
            this.dg_OrderGroup.TabIndex = 25;
            this.dg_OrderGroup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_OrderGroup_CellClick);
            this.dg_OrderGroup.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_OrderGroup_CellDoubleClick);
            // 
            // check
            // 
            this.check.FillWeight = 30F;
            this.check.HeaderText = "选择";
            this.check.Name = "check";
            this.check.ReadOnly = true;
            // 
            // LogisId
            // 
            this.LogisId.DataPropertyName = "Id";
            this.LogisId.HeaderText = "物流单号";
            this.LogisId.Name = "LogisId";
            this.LogisId.ReadOnly = true;
            // 
            // CytMallId
            // 
            this.CytMallId.DataPropertyName = "CytMallId";
            this.CytMallId.HeaderText = "商城单号";
            this.CytMallId.Name = "CytMallId";
            this.CytMallId.ReadOnly = true;
            // 
            // ThirdPlatformOrderNo
            // 
            this.ThirdPlatformOrderNo.DataPropertyName = "ThirdPlatformOrderNo";
            this.ThirdPlatformOrderNo.HeaderText = "订单号";
            this.ThirdPlatformOrderNo.Name = "ThirdPlatformOrderNo";
            this.ThirdPlatformOrderNo.ReadOnly = true;
            // 
            // Qitems
            // 
            this.Qitems.DataPropertyName = "Qitems";
            this.Qitems.HeaderText = "产品";
            this.Qitems.Name = "Qitems";
            this.Qitems.ReadOnly = true;
            // 
            // Goods_Qty
            // 
            this.Goods_Qty.DataPropertyName = "Goods_Qty";
            this.Goods_Qty.FillWeight = 50F;
            this.Goods_Qty.HeaderText = "件数";
            this.Goods_Qty.Name = "Goods_Qty";
            this.Goods_Qty.ReadOnly = true;
            // 
            // ReceiveName
            // 
            this.ReceiveName.DataPropertyName = "ReceiveName";
            this.ReceiveName.HeaderText = "收货人";
            this.ReceiveName.Name = "ReceiveName";
            this.ReceiveName.ReadOnly = true;
            // 
            // OrderDate
            // 
            this.OrderDate.DataPropertyName = "CreateDate";
            this.OrderDate.HeaderText = "入仓时间";
            this.OrderDate.Name = "OrderDate";
            this.OrderDate.ReadOnly = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 416);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 26;
            this.label8.Text = "生成时间:";
            // 
            // txt_StartFDate
            // 
            this.txt_StartFDate.Location = new System.Drawing.Point(72, 412);
            this.txt_StartFDate.Name = "txt_StartFDate";
            this.txt_StartFDate.Size = new System.Drawing.Size(80, 21);
            this.txt_StartFDate.TabIndex = 27;
            this.txt_StartFDate.Click += new System.EventHandler(this.txt_StartFDate_Click);
            this.txt_StartFDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Time_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(156, 416);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 28;
            this.label9.Text = "至";
            // 
            // txt_EndFDate
            // 
            this.txt_EndFDate.Location = new System.Drawing.Point(174, 412);
            this.txt_EndFDate.Name = "txt_EndFDate";
            this.txt_EndFDate.Size = new System.Drawing.Size(80, 21);
            this.txt_EndFDate.TabIndex = 29;
            this.txt_EndFDate.Click += new System.EventHandler(this.txt_EndFDate_Click);
            this.txt_EndFDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Time_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(262, 416);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 12);
            this.label10.TabIndex = 30;
            this.label10.Text = "关键字:";
            // 
            // txt_KeyRecord
            // 
            this.txt_KeyRecord.Location = new System.Drawing.Point(310, 412);
            this.txt_KeyRecord.Name = "txt_KeyRecord";
            this.txt_KeyRecord.Size = new System.Drawing.Size(90, 21);
            this.txt_KeyRecord.TabIndex = 31;
            this.txt_KeyRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyRecord_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(408, 416);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 32;
            this.label11.Text = "手机:";
            // 
            // txt_MobileRecord
            // 
            this.txt_MobileRecord.Location = new System.Drawing.Point(444, 412);
            this.txt_MobileRecord.Name = "txt_MobileRecord";
            this.txt_MobileRecord.Size = new System.Drawing.Size(90, 21);
            this.txt_MobileRecord.TabIndex = 33;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(542, 416);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 34;
            this.label12.Text = "业务员:";
            // 
            // cmb_Dis
            // 
            this.cmb_Dis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Dis.Location = new System.Drawing.Point(590, 412);
            this.cmb_Dis.Name = "cmb_Dis";
            this.cmb_Dis.Size = new System.Drawing.Size(90, 20);
            this.cmb_Dis.TabIndex = 35;
            this.cmb_Dis.SelectedIndexChanged += new System.EventHandler(this.cmb_Dis_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(688, 416);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 12);
            this.label13.TabIndex = 36;
            this.label13.Text = "仓库:";
            // 
            // cmbWarehouse
            // 
            this.cmbWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWarehouse.Location = new System.Drawing.Point(724, 412);
            this.cmbWarehouse.Name = "cmbWarehouse";
            this.cmbWarehouse.Size = new System.Drawing.Size(100, 20);
            this.cmbWarehouse.TabIndex = 37;
            this.cmbWarehouse.SelectedIndexChanged += new System.EventHandler(this.cmbWarehouse_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(832, 416);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 12);
            this.label14.TabIndex = 38;
            this.label14.Text = "打印:";
            // 
            // com_PrintStatu
            // 
            this.com_PrintStatu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_PrintStatu.Items.AddRange(new object[] {
            "全部",
            "已打印",
            "未打印"});
            this.com_PrintStatu.Location = new System.Drawing.Point(868, 412);
            this.com_PrintStatu.Name = "com_PrintStatu";
            this.com_PrintStatu.Size = new System.Drawing.Size(70, 20);
            this.com_PrintStatu.TabIndex = 39;
            // 
            // btn_RecordSeach
            // 
            this.btn_RecordSeach.BackColor = System.Drawing.Color.Transparent;
            this.btn_RecordSeach.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_RecordSeach.DownBack = null;
            this.btn_RecordSeach.Location = new System.Drawing.Point(946, 410);
            this.btn_RecordSeach.MouseBack = null;
            this.btn_RecordSeach.Name = "btn_RecordSeach";
            this.btn_RecordSeach.NormlBack = null;
            this.btn_RecordSeach.Size = new System.Drawing.Size(60, 25);
            this.btn_RecordSeach.TabIndex = 40;
            this.btn_RecordSeach.Text = "查询";
            this.btn_RecordSeach.UseVisualStyleBackColor = false;
            this.btn_RecordSeach.Click += new System.EventHandler(this.btn_RecordSeach_Click);
            // 
            // btn_PrintOrderGroup
            // 
            this.btn_PrintOrderGroup.BackColor = System.Drawing.Color.Transparent;
            this.btn_PrintOrderGroup.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_PrintOrderGroup.DownBack = null;
            this.btn_PrintOrderGroup.Location = new System.Drawing.Point(1012, 410);
            this.btn_PrintOrderGroup.MouseBack = null;
            this.btn_PrintOrderGroup.Name = "btn_PrintOrderGroup";
            this.btn_PrintOrderGroup.NormlBack = null;
            this.btn_PrintOrderGroup.Size = new System.Drawing.Size(60, 25);
            this.btn_PrintOrderGroup.TabIndex = 41;
            this.btn_PrintOrderGroup.Text = "打印";
            this.btn_PrintOrderGroup.UseVisualStyleBackColor = false;
            this.btn_PrintOrderGroup.Click += new System.EventHandler(this.btn_PrintOrderGroup_Click);
            // 
            // mc_startFDate
            // 
            this.mc_startFDate.Location = new System.Drawing.Point(72, 435);
            this.mc_startFDate.Name = "mc_startFDate";
            this.mc_startFDate.TabIndex = 42;
            this.mc_startFDate.Visible = false;
            this.mc_startFDate.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
            // 
            // mc_endFDate
            // 
            this.mc_endFDate.Location = new System.Drawing.Point(174, 435);
            this.mc_endFDate.Name = "mc_endFDate";
            this.mc_endFDate.TabIndex = 43;
            this.mc_endFDate.Visible = false;
            this.mc_endFDate.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
            // 
            // dg_GroupRecords
            // 
            this.dg_GroupRecords.AllowUserToAddRows = false;
            this.dg_GroupRecords.AllowUserToDeleteRows = false;
            this.dg_GroupRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_GroupRecords.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_GroupRecords.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg_GroupRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_GroupRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check1,
            this.GroupId,
            this.uid,
            this.GradeName,
            this.Company,
            this.Attn,
            this.Tel,
            this.Address,
            this.adminName1,
            this.fahuoer,
            this.isPrint,
            this.CreateDate});
            this.dg_GroupRecords.Location = new System.Drawing.Point(6, 440);
            this.dg_GroupRecords.Name = "dg_GroupRecords";
            this.dg_GroupRecords.ReadOnly = true;
            this.dg_GroupRecords.RowHeadersVisible = false;
            this.dg_GroupRecords.RowTemplate.Height = 23;
            this.dg_GroupRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_GroupRecords.Size = new System.Drawing.Size(1188, 288);
            this.dg_GroupRecords.TabIndex = 44;
            this.dg_GroupRecords.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_GroupRecords_CellClick);
            this.dg_GroupRecords.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_GroupRecords_CellDoubleClick);
            // 
            // check1
            // 
            this.check1.FillWeight = 30F;
            this.check1.HeaderText = "选择";
            this.check1.Name = "check1";
            this.check1.ReadOnly = true;
            // 
            // GroupId
            // 
            this.GroupId.DataPropertyName = "Id";
            this.GroupId.FillWeight = 60F;
            this.GroupId.HeaderText = "订单包号";
            this.GroupId.Name = "GroupId";
            this.GroupId.ReadOnly = true;
            // 
            // uid
            // 
            this.uid.DataPropertyName = "uid";
            this.uid.FillWeight = 60F;
            this.uid.HeaderText = "会员号";
            this.uid.Name = "uid";
            this.uid.ReadOnly = true;
            // 
            // GradeName
            // 
            this.GradeName.DataPropertyName = "GradeName";
            this.GradeName.FillWeight = 60F;
            this.GradeName.HeaderText = "会员等级";
            this.GradeName.Name = "GradeName";
            this.GradeName.ReadOnly = true;
            // 
            // Company
            // 
            this.Company.DataPropertyName = "Company";
            this.Company.HeaderText = "收货公司";
            this.Company.Name = "Company";
            this.Company.ReadOnly = true;
            // 
            // Attn
            // 
            this.Attn.DataPropertyName = "Attn";
            this.Attn.FillWeight = 60F;
            this.Attn.HeaderText = "收件人";
            this.Attn.Name = "Attn";
            this.Attn.ReadOnly = true;
            // 
            // Tel
            // 
            this.Tel.DataPropertyName = "Tel";
            this.Tel.FillWeight = 80F;
            this.Tel.HeaderText = "电话";
            this.Tel.Name = "Tel";
            this.Tel.ReadOnly = true;
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            this.Address.FillWeight = 200F;
            this.Address.HeaderText = "收件地址";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            // 
            // adminName1
            // 
            this.adminName1.DataPropertyName = "adminName";
            this.adminName1.FillWeight = 60F;
            this.adminName1.HeaderText = "配送员";
            this.adminName1.Name = "adminName1";
            this.adminName1.ReadOnly = true;
            // 
            // fahuoer
            // 
            this.fahuoer.DataPropertyName = "fahuoer";
            this.fahuoer.FillWeight = 60F;
            this.fahuoer.HeaderText = "发货人";
            this.fahuoer.Name = "fahuoer";
            this.fahuoer.ReadOnly = true;
            // 
            // isPrint
            // 
            this.isPrint.DataPropertyName = "isPrint";
            this.isPrint.FillWeight = 40F;
            this.isPrint.HeaderText = "已打印";
            this.isPrint.Name = "isPrint";
            this.isPrint.ReadOnly = true;
            // 
            // CreateDate
            // 
            this.CreateDate.DataPropertyName = "CreateDate";
            this.CreateDate.HeaderText = "生成时间";
            this.CreateDate.Name = "CreateDate";
            this.CreateDate.ReadOnly = true;
            // 
            // skinToolStrip2
            // 
            this.skinToolStrip2.Arrow = System.Drawing.Color.Black;
            this.skinToolStrip2.Back = System.Drawing.Color.White;
            this.skinToolStrip2.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.skinToolStrip2.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinToolStrip2.Fore = System.Drawing.Color.Black;
            this.skinToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageSelectAll,
            this.toolStripSeparator1,
            this.NoSelect,
            this.toolStripSeparator2,
            this.pageBtn_Print,
            this.toolStripSeparator3,
            this.toolStripLabel3,
            this.lab_sumPage,
            this.toolStripSeparator4,
            this.toolStripLabel4,
            this.lab_RecordNum,
            this.toolStripSeparator5,
            this.toolStripLabel5,
            this.lab_page,
            this.toolStripSeparator6,
            this.lab_pave,
            this.toolStripSeparator7,
            this.lab_next,
            this.txt_jumpNum,
            this.btn_Jump,
            this.comItem});
            this.skinToolStrip2.Location = new System.Drawing.Point(0, 733);
            this.skinToolStrip2.Name = "skinToolStrip2";
            this.skinToolStrip2.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStrip2.Size = new System.Drawing.Size(1200, 27);
            this.skinToolStrip2.SkinAllColor = true;
            this.skinToolStrip2.TabIndex = 45;
            this.skinToolStrip2.Text = "skinToolStrip2";
            // 
            // pageSelectAll
            // 
            this.pageSelectAll.Name = "pageSelectAll";
            this.pageSelectAll.Size = new System.Drawing.Size(29, 24);
            this.pageSelectAll.Text = "全选";
            this.pageSelectAll.Click += new System.EventHandler(this.pageSelectAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // NoSelect
            // 
            this.NoSelect.Name = "NoSelect";
            this.NoSelect.Size = new System.Drawing.Size(29, 24);
            this.NoSelect.Text = "反选";
            this.NoSelect.Click += new System.EventHandler(this.NoSelect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // pageBtn_Print
            // 
            this.pageBtn_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pageBtn_Print.Name = "pageBtn_Print";
            this.pageBtn_Print.Size = new System.Drawing.Size(36, 24);
            this.pageBtn_Print.Text = "打印";
            this.pageBtn_Print.Click += new System.EventHandler(this.pageBtn_Print_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(56, 24);
            this.toolStripLabel3.Text = "总页数：";
            // 
            // lab_sumPage
            // 
            this.lab_sumPage.Name = "lab_sumPage";
            this.lab_sumPage.Size = new System.Drawing.Size(15, 24);
            this.lab_sumPage.Text = "0";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(68, 24);
            this.toolStripLabel4.Text = "本页记录：";
            // 
            // lab_RecordNum
            // 
            this.lab_RecordNum.Name = "lab_RecordNum";
            this.lab_RecordNum.Size = new System.Drawing.Size(15, 24);
            this.lab_RecordNum.Text = "0";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(56, 24);
            this.toolStripLabel5.Text = "当前页：";
            // 
            // lab_page
            // 
            this.lab_page.Name = "lab_page";
            this.lab_page.Size = new System.Drawing.Size(15, 24);
            this.lab_page.Text = "1";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
            // 
            // lab_pave
            // 
            this.lab_pave.Name = "lab_pave";
            this.lab_pave.Size = new System.Drawing.Size(44, 24);
            this.lab_pave.Text = "上一页";
            this.lab_pave.Click += new System.EventHandler(this.lab_pave_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 27);
            // 
            // lab_next
            // 
            this.lab_next.Name = "lab_next";
            this.lab_next.Size = new System.Drawing.Size(44, 24);
            this.lab_next.Text = "下一页";
            this.lab_next.Click += new System.EventHandler(this.lab_next_Click);
            // 
            // txt_jumpNum
            // 
            this.txt_jumpNum.Name = "txt_jumpNum";
            this.txt_jumpNum.Size = new System.Drawing.Size(50, 27);
            this.txt_jumpNum.TextBox.MinimumSize = new System.Drawing.Size(50, 0);//Mono 按文字宽度排版
            // 
            // btn_Jump
            // 
            this.btn_Jump.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_Jump.Name = "btn_Jump";
            this.btn_Jump.Size = new System.Drawing.Size(36, 24);
            this.btn_Jump.Text = "跳转";
            this.btn_Jump.Click += new System.EventHandler(this.btn_Jump_Click);
            // 
            // comItem
            // 
            this.comItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItem.Items.AddRange(new object[] {
            "50",
            "100",
            "200"});
            this.comItem.Name = "comItem";
            this.comItem.Size = new System.Drawing.Size(75, 27);
            this.comItem.SelectedIndexChanged += new System.EventHandler(this.comItem_SelectedIndexChanged);
            // 
            // pic
            // 
            this.pic.BackColor = System.Drawing.Color.Transparent;
            this.pic.Location = new System.Drawing.Point(575, 300);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(49, 48);
            this.pic.TabIndex = 46;
            this.pic.TabStop = false;
            this.pic.Visible = false;
            // 
            // sLogisticsOrderGroup
            // 
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.pic);
            this.Controls.Add(this.mc_startTime);
            this.Controls.Add(this.mc_stopTime);
            this.Controls.Add(this.mc_startFDate);
            this.Controls.Add(this.mc_endFDate);
            this.Controls.Add(this.dg_GroupRecords);
            this.Controls.Add(this.skinToolStrip2);
            this.Controls.Add(this.btn_PrintOrderGroup);
            this.Controls.Add(this.btn_RecordSeach);
            this.Controls.Add(this.com_PrintStatu);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cmbWarehouse);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmb_Dis);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txt_MobileRecord);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txt_KeyRecord);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txt_EndFDate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_StartFDate);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dg_OrderGroup);
            this.Controls.Add(this.dg_MemberList);
            this.Controls.Add(this.btn_OneKeyCreate);
            this.Controls.Add(this.btn_CreateGroup);
            this.Controls.Add(this.ckb_dayin_Now);
            this.Controls.Add(this.lab_checkNum);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btn_UnAll);
            this.Controls.Add(this.btn_All);
            this.Controls.Add(this.skinToolStrip1);
            this.Controls.Add(this.cmbCreateWar);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cob_OrderStatu);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.com_Qitems);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbDis);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_MemberId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lab_DistName);
            this.Controls.Add(this.btn_Seach);
            this.Controls.Add(this.txt_Mobile);
            this.Controls.Add(this.label1);
            this.Name = "sLogisticsOrderGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生成订单包";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.sLogisticsOrderGroup_FormClosed);
            this.Load += new System.EventHandler(this.sLogisticsOrderGroup_Load);
            this.skinToolStrip1.ResumeLayout(false);
            this.skinToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_MemberList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_OrderGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_GroupRecords)).EndInit();
            this.skinToolStrip2.ResumeLayout(false);
            this.skinToolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Drawing.Printing.PrintDocument orderPrinter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_Mobile;
        private CCWin.SkinControl.SkinButton btn_Seach;
        private System.Windows.Forms.Label lab_DistName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_MemberId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbDis;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox com_Qitems;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cob_OrderStatu;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbCreateWar;
        private CCWin.SkinControl.SkinToolStrip skinToolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox pageStartDate;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox pageStopDate;
        private CCWin.SkinControl.SkinButton btn_All;
        private CCWin.SkinControl.SkinButton btn_UnAll;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lab_checkNum;
        private System.Windows.Forms.CheckBox ckb_dayin_Now;
        private CCWin.SkinControl.SkinButton btn_CreateGroup;
        private CCWin.SkinControl.SkinButton btn_OneKeyCreate;
        private System.Windows.Forms.MonthCalendar mc_startTime;
        private System.Windows.Forms.MonthCalendar mc_stopTime;
        private CCWin.SkinControl.SkinDataGridView dg_MemberList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeName1;
        private CCWin.SkinControl.SkinDataGridView dg_OrderGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogisId;
        private System.Windows.Forms.DataGridViewTextBoxColumn CytMallId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThirdPlatformOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qitems;
        private System.Windows.Forms.DataGridViewTextBoxColumn Goods_Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceiveName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_StartFDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_EndFDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_KeyRecord;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_MobileRecord;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmb_Dis;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbWarehouse;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox com_PrintStatu;
        private CCWin.SkinControl.SkinButton btn_RecordSeach;
        private CCWin.SkinControl.SkinButton btn_PrintOrderGroup;
        private System.Windows.Forms.MonthCalendar mc_startFDate;
        private System.Windows.Forms.MonthCalendar mc_endFDate;
        private CCWin.SkinControl.SkinDataGridView dg_GroupRecords;
        private System.Windows.Forms.DataGridViewCheckBoxColumn check1;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupId;
        private System.Windows.Forms.DataGridViewTextBoxColumn uid;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Company;
        private System.Windows.Forms.DataGridViewTextBoxColumn Attn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn adminName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fahuoer;
                private System.Windows.Forms.DataGridViewTextBoxColumn isPrint;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreateDate;
        private CCWin.SkinControl.SkinToolStrip skinToolStrip2;
        private System.Windows.Forms.ToolStripLabel pageSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel NoSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton pageBtn_Print;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel lab_sumPage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel lab_RecordNum;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel lab_page;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel lab_pave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel lab_next;
        private System.Windows.Forms.ToolStripTextBox txt_jumpNum;
        private System.Windows.Forms.ToolStripButton btn_Jump;
        private System.Windows.Forms.ToolStripComboBox comItem;
        private CCWin.SkinControl.SkinPictureBox pic;
    }
}
