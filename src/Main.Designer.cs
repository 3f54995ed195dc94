namespace TALTANO.YJ.LogisticsSystem
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.topTool = new CCWin.SkinControl.SkinToolStrip();
            this.toBtn_xiang = new System.Windows.Forms.ToolStripButton();
            this.btn_BackWar = new System.Windows.Forms.ToolStripButton();
            this.btn_RetentionWar = new System.Windows.Forms.ToolStripButton();
            this.btn_print = new System.Windows.Forms.ToolStripButton();
            this.btn_TheirDelivery = new System.Windows.Forms.ToolStripButton();
            this.com_supper = new CCWin.SkinControl.SkinComboBox();
            this.TabPrint = new CCWin.SkinControl.SkinTabControl();
            this.tabPageScann = new CCWin.SkinControl.SkinTabPage();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.skinButton3 = new CCWin.SkinControl.SkinButton();
            this.tabPageList = new CCWin.SkinControl.SkinTabPage();
            this.skinToolStrip1 = new CCWin.SkinControl.SkinToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.keyWord = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.txt_startDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.txt_stopDate = new System.Windows.Forms.ToolStripTextBox();
            this.btn_scannSearch = new System.Windows.Forms.ToolStripButton();
            this.skinToolStrip2 = new CCWin.SkinControl.SkinToolStrip();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.lab_sumCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.lab_sumPage = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.lab_page = new System.Windows.Forms.ToolStripLabel();
            this.lab_pave = new System.Windows.Forms.ToolStripLabel();
            this.lab_next = new System.Windows.Forms.ToolStripLabel();
            this.txt_jumpNum = new System.Windows.Forms.ToolStripTextBox();
            this.btn_Jump = new System.Windows.Forms.ToolStripButton();
            this.comItem = new System.Windows.Forms.ToolStripComboBox();
            this.SacnnListDg = new CCWin.SkinControl.SkinDataGridView();
            this.mc_startTime = new System.Windows.Forms.MonthCalendar();
            this.mc_stopTime = new System.Windows.Forms.MonthCalendar();
            this.scannPic = new CCWin.SkinControl.SkinPictureBox();
            this.tabBudan = new CCWin.SkinControl.SkinTabPage();
            this.txt_No = new CCWin.SkinControl.SkinWaterTextBox();
            this.btn_seach = new CCWin.SkinControl.SkinButton();
            this.comProvice = new CCWin.SkinControl.SkinComboBox();
            this.comCity = new CCWin.SkinControl.SkinComboBox();
            this.comArea = new CCWin.SkinControl.SkinComboBox();
            this.labError = new CCWin.SkinControl.SkinLabel();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.dg_buDan = new CCWin.SkinControl.SkinDataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogisticsNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThirdPlatformOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReceiveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReceiveAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Goods_Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderSumPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pic = new CCWin.SkinControl.SkinPictureBox();
            this.SannList_Worker = new System.ComponentModel.BackgroundWorker();
            this.BuDan_Worker = new System.ComponentModel.BackgroundWorker();
            this.topTool.SuspendLayout();
            this.TabPrint.SuspendLayout();
            this.tabPageScann.SuspendLayout();
            this.tabPageList.SuspendLayout();
            this.skinToolStrip1.SuspendLayout();
            this.skinToolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SacnnListDg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scannPic)).BeginInit();
            this.tabBudan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_buDan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // topTool
            // 
            this.topTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toBtn_xiang,
            this.btn_BackWar,
            this.btn_RetentionWar,
            this.btn_print,
            this.btn_TheirDelivery});
            this.topTool.Location = new System.Drawing.Point(4, 28);
            this.topTool.Name = "topTool";
            this.topTool.Size = new System.Drawing.Size(992, 25);
            this.topTool.TabIndex = 0;
            // 
            // toBtn_xiang
            // 
            this.toBtn_xiang.Name = "toBtn_xiang";
            this.toBtn_xiang.Text = "订单装箱";
            this.toBtn_xiang.Click += new System.EventHandler(this.toBtn_xiang_Click);
            // 
            // btn_BackWar
            // 
            this.btn_BackWar.Name = "btn_BackWar";
            this.btn_BackWar.Text = "验收退货订单入仓";
            this.btn_BackWar.Click += new System.EventHandler(this.btn_BackWar_Click);
            // 
            // btn_RetentionWar
            // 
            this.btn_RetentionWar.Name = "btn_RetentionWar";
            this.btn_RetentionWar.Text = "滞留订单入仓";
            this.btn_RetentionWar.Click += new System.EventHandler(this.btn_RetentionWar_Click);
            // 
            // btn_print
            // 
            this.btn_print.Name = "btn_print";
            this.btn_print.Text = "打印";
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_TheirDelivery
            // 
            this.btn_TheirDelivery.Name = "btn_TheirDelivery";
            this.btn_TheirDelivery.Text = "按单号自提";
            this.btn_TheirDelivery.Click += new System.EventHandler(this.btn_TheirDelivery_Click);
            // 
            // com_supper
            // 
            this.com_supper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_supper.Location = new System.Drawing.Point(846, 30);
            this.com_supper.Name = "com_supper";
            this.com_supper.Size = new System.Drawing.Size(140, 22);
            this.com_supper.TabIndex = 1;
            this.com_supper.SelectedIndexChanged += new System.EventHandler(this.com_supper_SelectedIndexChanged);
            // 
            // TabPrint
            // 
            this.TabPrint.Controls.Add(this.tabPageScann);
            this.TabPrint.Controls.Add(this.tabPageList);
            this.TabPrint.Controls.Add(this.tabBudan);
            this.TabPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabPrint.Location = new System.Drawing.Point(4, 56);
            this.TabPrint.Name = "TabPrint";
            this.TabPrint.SelectedIndex = 0;
            this.TabPrint.Size = new System.Drawing.Size(992, 540);
            this.TabPrint.TabIndex = 2;
            this.TabPrint.SelectedIndexChanged += new System.EventHandler(this.TabPrint_SelectedIndexChanged);
            // 
            // tabPageScann
            // 
            this.tabPageScann.Controls.Add(this.skinLabel5);
            this.tabPageScann.Controls.Add(this.skinButton3);
            this.tabPageScann.Name = "tabPageScann";
            this.tabPageScann.Text = "扫描入仓";
            // 
            // skinLabel5
            // 
            this.skinLabel5.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel5.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel5.Location = new System.Drawing.Point(30, 60);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new System.Drawing.Size(900, 120);
            this.skinLabel5.TabIndex = 0;
            this.skinLabel5.Text = "请用扫描枪扫描箱标签";
            // 
            // skinButton3
            // 
            this.skinButton3.Location = new System.Drawing.Point(30, 20);
            this.skinButton3.Name = "skinButton3";
            this.skinButton3.Size = new System.Drawing.Size(90, 28);
            this.skinButton3.TabIndex = 1;
            this.skinButton3.Text = "手动入仓";
            this.skinButton3.Click += new System.EventHandler(this.skinButton3_Click);
            // 
            // tabPageList
            // 
            this.tabPageList.Controls.Add(this.mc_startTime);
            this.tabPageList.Controls.Add(this.mc_stopTime);
            this.tabPageList.Controls.Add(this.scannPic);
            this.tabPageList.Controls.Add(this.SacnnListDg);
            this.tabPageList.Controls.Add(this.skinToolStrip2);
            this.tabPageList.Controls.Add(this.skinToolStrip1);
            this.tabPageList.Name = "tabPageList";
            this.tabPageList.Text = "扫描记录";
            // 
            // skinToolStrip1
            // 
            this.skinToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.keyWord,
            this.toolStripLabel2,
            this.txt_startDate,
            this.toolStripLabel3,
            this.txt_stopDate,
            this.btn_scannSearch});
            this.skinToolStrip1.Name = "skinToolStrip1";
            this.skinToolStrip1.TabIndex = 0;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Text = "单号：";
            // 
            // keyWord
            // 
            this.keyWord.Name = "keyWord";
            this.keyWord.Size = new System.Drawing.Size(120, 25);
            this.keyWord.Control.MinimumSize = new System.Drawing.Size(120, 0);//Mono 按文字宽度排版
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Text = "开始日期：";
            // 
            // txt_startDate
            // 
            this.txt_startDate.Name = "txt_startDate";
            this.txt_startDate.Size = new System.Drawing.Size(90, 25);
            this.txt_startDate.Control.MinimumSize = new System.Drawing.Size(90, 0);//Mono 按文字宽度排版
            this.txt_startDate.Click += new System.EventHandler(this.toolStripTextBox_Leave);
            this.txt_startDate.Control.Click += new System.EventHandler((s, e) => this.txt_startDate.PerformClick());//Mono 不转发文本框的 Click
            this.txt_startDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Time_KeyPress);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Text = "结束日期：";
            // 
            // txt_stopDate
            // 
            this.txt_stopDate.Name = "txt_stopDate";
            this.txt_stopDate.Size = new System.Drawing.Size(90, 25);
            this.txt_stopDate.Control.MinimumSize = new System.Drawing.Size(90, 0);//Mono 按文字宽度排版
            this.txt_stopDate.Click += new System.EventHandler(this.toolStripTextBox_Leave);
            this.txt_stopDate.Control.Click += new System.EventHandler((s, e) => this.txt_stopDate.PerformClick());//Mono 不转发文本框的 Click
            this.txt_stopDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Time_KeyPress);
            // 
            // btn_scannSearch
            // 
            this.btn_scannSearch.Name = "btn_scannSearch";
            this.btn_scannSearch.Text = "搜索";
            this.btn_scannSearch.Click += new System.EventHandler(this.btn_scannSearch_Click);
            // 
            // skinToolStrip2
            // 
            this.skinToolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel4,
            this.lab_sumCount,
            this.toolStripLabel5,
            this.lab_sumPage,
            this.toolStripLabel6,
            this.lab_page,
            this.lab_pave,
            this.lab_next,
            this.txt_jumpNum,
            this.btn_Jump,
            this.comItem});
            this.skinToolStrip2.Name = "skinToolStrip2";
            this.skinToolStrip2.TabIndex = 1;
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Text = "共计：";
            // 
            // lab_sumCount
            // 
            this.lab_sumCount.Name = "lab_sumCount";
            this.lab_sumCount.Text = "0";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Text = "条  总页数：";
            // 
            // lab_sumPage
            // 
            this.lab_sumPage.Name = "lab_sumPage";
            this.lab_sumPage.Text = "0";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Text = "当前页：";
            // 
            // lab_page
            // 
            this.lab_page.Name = "lab_page";
            this.lab_page.Text = "1";
            // 
            // lab_pave
            // 
            this.lab_pave.Name = "lab_pave";
            this.lab_pave.Text = "上一页";
            this.lab_pave.Click += new System.EventHandler(this.lab_pave_Click);
            // 
            // lab_next
            // 
            this.lab_next.Name = "lab_next";
            this.lab_next.Text = "下一页";
            this.lab_next.Click += new System.EventHandler(this.lab_next_Click);
            // 
            // txt_jumpNum
            // 
            this.txt_jumpNum.Name = "txt_jumpNum";
            this.txt_jumpNum.Size = new System.Drawing.Size(40, 25);
            this.txt_jumpNum.Control.MinimumSize = new System.Drawing.Size(40, 0);//Mono 按文字宽度排版
            // 
            // btn_Jump
            // 
            this.btn_Jump.Name = "btn_Jump";
            this.btn_Jump.Text = "跳转";
            this.btn_Jump.Click += new System.EventHandler(this.btn_Jump_Click);
            // 
            // comItem
            // 
            this.comItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItem.Items.AddRange(new object[] {
            "50",
            "100",
            "150",
            "200",
            "500",
            "800",
            "1000"});
            this.comItem.Name = "comItem";
            this.comItem.Size = new System.Drawing.Size(75, 25);
            this.comItem.SelectedIndexChanged += new System.EventHandler(this.comItem_SelectedIndexChanged);
            // 
            // SacnnListDg
            // 
            this.SacnnListDg.AllowUserToAddRows = false;
            this.SacnnListDg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SacnnListDg.Name = "SacnnListDg";
            this.SacnnListDg.ReadOnly = true;
            this.SacnnListDg.TabIndex = 2;
            // 
            // mc_startTime
            // 
            this.mc_startTime.Location = new System.Drawing.Point(240, 30);
            this.mc_startTime.Name = "mc_startTime";
            this.mc_startTime.TabIndex = 3;
            this.mc_startTime.Visible = false;
            this.mc_startTime.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
            // 
            // mc_stopTime
            // 
            this.mc_stopTime.Location = new System.Drawing.Point(400, 30);
            this.mc_stopTime.Name = "mc_stopTime";
            this.mc_stopTime.TabIndex = 4;
            this.mc_stopTime.Visible = false;
            this.mc_stopTime.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
            // 
            // scannPic
            // 
            this.scannPic.BackColor = System.Drawing.Color.Transparent;
            this.scannPic.Location = new System.Drawing.Point(470, 250);
            this.scannPic.Name = "scannPic";
            this.scannPic.Size = new System.Drawing.Size(49, 48);
            this.scannPic.TabStop = false;
            this.scannPic.Visible = false;
            // 
            // tabBudan
            // 
            this.tabBudan.Controls.Add(this.pic);
            this.tabBudan.Controls.Add(this.dg_buDan);
            this.tabBudan.Controls.Add(this.txt_No);
            this.tabBudan.Controls.Add(this.btn_seach);
            this.tabBudan.Controls.Add(this.comProvice);
            this.tabBudan.Controls.Add(this.comCity);
            this.tabBudan.Controls.Add(this.comArea);
            this.tabBudan.Controls.Add(this.labError);
            this.tabBudan.Controls.Add(this.btn_save);
            this.tabBudan.Name = "tabBudan";
            this.tabBudan.Text = "补单";
            // 
            // txt_No
            // 
            this.txt_No.Location = new System.Drawing.Point(10, 12);
            this.txt_No.Name = "txt_No";
            this.txt_No.Size = new System.Drawing.Size(160, 21);
            this.txt_No.TabIndex = 0;
            this.txt_No.WaterText = "请输入订单号";
            // 
            // btn_seach
            // 
            this.btn_seach.Location = new System.Drawing.Point(180, 10);
            this.btn_seach.Name = "btn_seach";
            this.btn_seach.Size = new System.Drawing.Size(75, 25);
            this.btn_seach.TabIndex = 1;
            this.btn_seach.Text = "查询";
            this.btn_seach.Click += new System.EventHandler(this.btn_seach_Click);
            // 
            // comProvice
            // 
            this.comProvice.Location = new System.Drawing.Point(270, 12);
            this.comProvice.Name = "comProvice";
            this.comProvice.Size = new System.Drawing.Size(90, 22);
            this.comProvice.TabIndex = 2;
            this.comProvice.Visible = false;
            // 
            // comCity
            // 
            this.comCity.Location = new System.Drawing.Point(365, 12);
            this.comCity.Name = "comCity";
            this.comCity.Size = new System.Drawing.Size(90, 22);
            this.comCity.TabIndex = 3;
            this.comCity.Visible = false;
            // 
            // comArea
            // 
            this.comArea.Location = new System.Drawing.Point(460, 12);
            this.comArea.Name = "comArea";
            this.comArea.Size = new System.Drawing.Size(90, 22);
            this.comArea.TabIndex = 4;
            this.comArea.Visible = false;
            // 
            // labError
            // 
            this.labError.AutoSize = true;
            this.labError.ForeColor = System.Drawing.Color.Red;
            this.labError.Location = new System.Drawing.Point(560, 16);
            this.labError.Name = "labError";
            this.labError.TabIndex = 5;
            this.labError.Text = "请核对收货地址后补单";
            this.labError.Visible = false;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(820, 10);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 25);
            this.btn_save.TabIndex = 6;
            this.btn_save.Text = "补单";
            this.btn_save.Visible = false;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // dg_buDan
            // 
            this.dg_buDan.AllowUserToAddRows = false;
            this.dg_buDan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.LogisticsNo,
            this.ThirdPlatformOrderNo,
            this.ReceiveName,
            this.ReceiveAddress,
            this.Goods_Qty,
            this.OrderSumPrice});
            this.dg_buDan.Location = new System.Drawing.Point(10, 45);
            this.dg_buDan.Name = "dg_buDan";
            this.dg_buDan.ReadOnly = true;
            this.dg_buDan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_buDan.Size = new System.Drawing.Size(965, 495);
            this.dg_buDan.TabIndex = 7;
            this.dg_buDan.DoubleClick += new System.EventHandler(this.dg_buDan_DoubleClick);
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "编号";
            this.Id.Name = "Id";
            // 
            // LogisticsNo
            // 
            this.LogisticsNo.DataPropertyName = "LogisticsNo";
            this.LogisticsNo.HeaderText = "物流单号";
            this.LogisticsNo.Name = "LogisticsNo";
            // 
            // ThirdPlatformOrderNo
            // 
            this.ThirdPlatformOrderNo.DataPropertyName = "ThirdPlatformOrderNo";
            this.ThirdPlatformOrderNo.HeaderText = "订单编号";
            this.ThirdPlatformOrderNo.Name = "ThirdPlatformOrderNo";
            // 
            // ReceiveName
            // 
            this.ReceiveName.DataPropertyName = "ReceiveName";
            this.ReceiveName.HeaderText = "收件人";
            this.ReceiveName.Name = "ReceiveName";
            // 
            // ReceiveAddress
            // 
            this.ReceiveAddress.DataPropertyName = "ReceiveAddress";
            this.ReceiveAddress.HeaderText = "收货地址";
            this.ReceiveAddress.Name = "ReceiveAddress";
            this.ReceiveAddress.Width = 300;
            // 
            // Goods_Qty
            // 
            this.Goods_Qty.DataPropertyName = "Goods_Qty";
            this.Goods_Qty.HeaderText = "箱数";
            this.Goods_Qty.Name = "Goods_Qty";
            // 
            // OrderSumPrice
            // 
            this.OrderSumPrice.DataPropertyName = "OrderSumPrice";
            this.OrderSumPrice.HeaderText = "金额";
            this.OrderSumPrice.Name = "OrderSumPrice";
            // 
            // pic
            // 
            this.pic.BackColor = System.Drawing.Color.Transparent;
            this.pic.Location = new System.Drawing.Point(470, 250);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(49, 48);
            this.pic.TabStop = false;
            this.pic.Visible = false;
            // 
            // SannList_Worker
            // 
            this.SannList_Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Sann_DoWork);
            this.SannList_Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Sann_CompletedWork);
            // 
            // BuDan_Worker
            // 
            this.BuDan_Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BuDan_DoWork);
            this.BuDan_Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BuDan_CompletedWork);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.com_supper);
            this.Controls.Add(this.TabPrint);
            this.Controls.Add(this.topTool);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "印捷入仓系统";
            this.Activated += new System.EventHandler(this.Main_Activated);
            this.Deactivate += new System.EventHandler(this.Main_Deactivate);
            this.topTool.ResumeLayout(false);
            this.topTool.PerformLayout();
            this.skinToolStrip1.ResumeLayout(false);
            this.skinToolStrip1.PerformLayout();
            this.skinToolStrip2.ResumeLayout(false);
            this.skinToolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SacnnListDg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scannPic)).EndInit();
            this.tabPageScann.ResumeLayout(false);
            this.tabPageList.ResumeLayout(false);
            this.tabPageList.PerformLayout();
            this.tabBudan.ResumeLayout(false);
            this.tabBudan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_buDan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.TabPrint.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CCWin.SkinControl.SkinToolStrip topTool;
        private System.Windows.Forms.ToolStripButton toBtn_xiang;
        private System.Windows.Forms.ToolStripButton btn_BackWar;
        private System.Windows.Forms.ToolStripButton btn_RetentionWar;
        private System.Windows.Forms.ToolStripButton btn_print;
        private System.Windows.Forms.ToolStripButton btn_TheirDelivery;
        private CCWin.SkinControl.SkinComboBox com_supper;
        private CCWin.SkinControl.SkinTabControl TabPrint;
        private CCWin.SkinControl.SkinTabPage tabPageScann;
        private CCWin.SkinControl.SkinLabel skinLabel5;
        private CCWin.SkinControl.SkinButton skinButton3;
        private CCWin.SkinControl.SkinTabPage tabPageList;
        private CCWin.SkinControl.SkinToolStrip skinToolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox keyWord;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox txt_startDate;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox txt_stopDate;
        private System.Windows.Forms.ToolStripButton btn_scannSearch;
        private CCWin.SkinControl.SkinToolStrip skinToolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel lab_sumCount;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel lab_sumPage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripLabel lab_page;
        private System.Windows.Forms.ToolStripLabel lab_pave;
        private System.Windows.Forms.ToolStripLabel lab_next;
        private System.Windows.Forms.ToolStripTextBox txt_jumpNum;
        private System.Windows.Forms.ToolStripButton btn_Jump;
        private System.Windows.Forms.ToolStripComboBox comItem;
        private CCWin.SkinControl.SkinDataGridView SacnnListDg;
        private System.Windows.Forms.MonthCalendar mc_startTime;
        private System.Windows.Forms.MonthCalendar mc_stopTime;
        private CCWin.SkinControl.SkinPictureBox scannPic;
        private CCWin.SkinControl.SkinTabPage tabBudan;
        private CCWin.SkinControl.SkinWaterTextBox txt_No;
        private CCWin.SkinControl.SkinButton btn_seach;
        private CCWin.SkinControl.SkinComboBox comProvice;
        private CCWin.SkinControl.SkinComboBox comCity;
        private CCWin.SkinControl.SkinComboBox comArea;
        private CCWin.SkinControl.SkinLabel labError;
        private CCWin.SkinControl.SkinButton btn_save;
        private CCWin.SkinControl.SkinDataGridView dg_buDan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogisticsNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThirdPlatformOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceiveName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceiveAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Goods_Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderSumPrice;
        private CCWin.SkinControl.SkinPictureBox pic;
        private System.ComponentModel.BackgroundWorker SannList_Worker;
        private System.ComponentModel.BackgroundWorker BuDan_Worker;
    }
}
