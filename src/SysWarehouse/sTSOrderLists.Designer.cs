namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    partial class sTSOrderLists
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sTSOrderLists));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pageToolStrip = new CCWin.SkinControl.SkinToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.pagetxt_keyWord = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.pagetBtn_search = new System.Windows.Forms.ToolStripButton();
            this.mc_stopTime = new System.Windows.Forms.MonthCalendar();
            this.mc_startTime = new System.Windows.Forms.MonthCalendar();
            this.skinToolStrip3 = new CCWin.SkinControl.SkinToolStrip();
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
            this.pageDg = new CCWin.SkinControl.SkinDataGridView();
            this.pagePic = new CCWin.SkinControl.SkinPictureBox();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.processflag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BanNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cytmallid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qitems = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oinfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MakePeople = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MakeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.processlist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nowprocess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.操作 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pageToolStrip.SuspendLayout();
            this.skinToolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageDg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagePic)).BeginInit();
            this.SuspendLayout();
            // 
            // pageToolStrip
            // 
            this.pageToolStrip.Arrow = System.Drawing.Color.Black;
            this.pageToolStrip.Back = System.Drawing.Color.White;
            this.pageToolStrip.BackRadius = 4;
            this.pageToolStrip.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.pageToolStrip.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.pageToolStrip.BaseFore = System.Drawing.Color.Black;
            this.pageToolStrip.BaseForeAnamorphosis = false;
            this.pageToolStrip.BaseForeAnamorphosisBorder = 4;
            this.pageToolStrip.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.pageToolStrip.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.pageToolStrip.BaseHoverFore = System.Drawing.Color.White;
            this.pageToolStrip.BaseItemAnamorphosis = true;
            this.pageToolStrip.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.pageToolStrip.BaseItemBorderShow = true;
            this.pageToolStrip.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("pageToolStrip.BaseItemDown")));
            this.pageToolStrip.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.pageToolStrip.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("pageToolStrip.BaseItemMouse")));
            this.pageToolStrip.BaseItemNorml = null;
            this.pageToolStrip.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.pageToolStrip.BaseItemRadius = 4;
            this.pageToolStrip.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pageToolStrip.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.pageToolStrip.BindTabControl = null;
            this.pageToolStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.pageToolStrip.Fore = System.Drawing.Color.Black;
            this.pageToolStrip.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.pageToolStrip.HoverFore = System.Drawing.Color.White;
            this.pageToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pageToolStrip.ItemAnamorphosis = true;
            this.pageToolStrip.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.pageToolStrip.ItemBorderShow = true;
            this.pageToolStrip.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.pageToolStrip.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.pageToolStrip.ItemRadius = 4;
            this.pageToolStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pageToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.pagetxt_keyWord,
            this.toolStripSeparator7,
            this.toolStripComboBox1,
            this.pagetBtn_search});
            this.pageToolStrip.Location = new System.Drawing.Point(4, 28);
            this.pageToolStrip.Name = "pageToolStrip";
            this.pageToolStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.pageToolStrip.Size = new System.Drawing.Size(1231, 27);
            this.pageToolStrip.SkinAllColor = true;
            this.pageToolStrip.TabIndex = 8;
            this.pageToolStrip.Text = "skinToolStrip1";
            this.pageToolStrip.TitleAnamorphosis = true;
            this.pageToolStrip.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.pageToolStrip.TitleRadius = 4;
            this.pageToolStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(47, 24);
            this.toolStripLabel1.Text = "关键字:";
            // 
            // pagetxt_keyWord
            // 
            this.pagetxt_keyWord.Name = "pagetxt_keyWord";
            this.pagetxt_keyWord.Size = new System.Drawing.Size(100, 27);
            this.pagetxt_keyWord.Control.MinimumSize = new System.Drawing.Size(100, 0);//Mono 按文字宽度排版
            this.pagetxt_keyWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.pagetxt_keyWord_KeyPress);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 27);
            // 
            // pagetBtn_search
            // 
            this.pagetBtn_search.Image = ((System.Drawing.Image)(resources.GetObject("pagetBtn_search.Image")));
            this.pagetBtn_search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pagetBtn_search.Name = "pagetBtn_search";
            this.pagetBtn_search.Size = new System.Drawing.Size(56, 24);
            this.pagetBtn_search.Text = "查询";
            this.pagetBtn_search.Click += new System.EventHandler(this.pagetBtn_search_Click);
            // 
            // mc_stopTime
            // 
            this.mc_stopTime.Location = new System.Drawing.Point(346, 56);
            this.mc_stopTime.Name = "mc_stopTime";
            this.mc_stopTime.TabIndex = 11;
            this.mc_stopTime.Visible = false;
            // 
            // mc_startTime
            // 
            this.mc_startTime.Location = new System.Drawing.Point(216, 56);
            this.mc_startTime.Name = "mc_startTime";
            this.mc_startTime.TabIndex = 10;
            this.mc_startTime.Visible = false;
            // 
            // skinToolStrip3
            // 
            this.skinToolStrip3.Arrow = System.Drawing.Color.Black;
            this.skinToolStrip3.Back = System.Drawing.Color.White;
            this.skinToolStrip3.BackRadius = 4;
            this.skinToolStrip3.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.skinToolStrip3.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.skinToolStrip3.BaseFore = System.Drawing.Color.Black;
            this.skinToolStrip3.BaseForeAnamorphosis = false;
            this.skinToolStrip3.BaseForeAnamorphosisBorder = 4;
            this.skinToolStrip3.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.skinToolStrip3.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.skinToolStrip3.BaseHoverFore = System.Drawing.Color.White;
            this.skinToolStrip3.BaseItemAnamorphosis = true;
            this.skinToolStrip3.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStrip3.BaseItemBorderShow = true;
            this.skinToolStrip3.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("skinToolStrip3.BaseItemDown")));
            this.skinToolStrip3.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStrip3.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("skinToolStrip3.BaseItemMouse")));
            this.skinToolStrip3.BaseItemNorml = null;
            this.skinToolStrip3.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStrip3.BaseItemRadius = 4;
            this.skinToolStrip3.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStrip3.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStrip3.BindTabControl = null;
            this.skinToolStrip3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinToolStrip3.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.skinToolStrip3.Fore = System.Drawing.Color.Black;
            this.skinToolStrip3.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.skinToolStrip3.HoverFore = System.Drawing.Color.White;
            this.skinToolStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.skinToolStrip3.ItemAnamorphosis = true;
            this.skinToolStrip3.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStrip3.ItemBorderShow = true;
            this.skinToolStrip3.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStrip3.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStrip3.ItemRadius = 4;
            this.skinToolStrip3.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.skinToolStrip3.Location = new System.Drawing.Point(4, 754);
            this.skinToolStrip3.Name = "skinToolStrip3";
            this.skinToolStrip3.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStrip3.Size = new System.Drawing.Size(1231, 25);
            this.skinToolStrip3.SkinAllColor = true;
            this.skinToolStrip3.TabIndex = 12;
            this.skinToolStrip3.Text = "skinToolStrip3";
            this.skinToolStrip3.TitleAnamorphosis = true;
            this.skinToolStrip3.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.skinToolStrip3.TitleRadius = 4;
            this.skinToolStrip3.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(68, 22);
            this.toolStripLabel3.Text = "总记录数：";
            // 
            // lab_sumCount
            // 
            this.lab_sumCount.Name = "lab_sumCount";
            this.lab_sumCount.Size = new System.Drawing.Size(15, 22);
            this.lab_sumCount.Text = "0";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel5.Text = "总页数：";
            // 
            // lab_sumPage
            // 
            this.lab_sumPage.Name = "lab_sumPage";
            this.lab_sumPage.Size = new System.Drawing.Size(15, 22);
            this.lab_sumPage.Text = "0";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel7.Text = "当前页：";
            // 
            // lab_page
            // 
            this.lab_page.Name = "lab_page";
            this.lab_page.Size = new System.Drawing.Size(15, 22);
            this.lab_page.Text = "1";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // lab_pave
            // 
            this.lab_pave.Name = "lab_pave";
            this.lab_pave.Size = new System.Drawing.Size(44, 22);
            this.lab_pave.Text = "上一页";
            this.lab_pave.Click += new System.EventHandler(this.lab_pave_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // lab_next
            // 
            this.lab_next.Name = "lab_next";
            this.lab_next.Size = new System.Drawing.Size(44, 22);
            this.lab_next.Text = "下一页";
            this.lab_next.Click += new System.EventHandler(this.lab_next_Click);
            // 
            // txt_jumpNum
            // 
            this.txt_jumpNum.Name = "txt_jumpNum";
            this.txt_jumpNum.Size = new System.Drawing.Size(100, 25);
            this.txt_jumpNum.Control.MinimumSize = new System.Drawing.Size(100, 0);//Mono 按文字宽度排版
            // 
            // btn_Jump
            // 
            this.btn_Jump.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_Jump.Image = ((System.Drawing.Image)(resources.GetObject("btn_Jump.Image")));
            this.btn_Jump.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Jump.Name = "btn_Jump";
            this.btn_Jump.Size = new System.Drawing.Size(36, 22);
            this.btn_Jump.Text = "跳转";
            this.btn_Jump.Click += new System.EventHandler(this.btn_Jump_Click);
            // 
            // comItem
            // 
            this.comItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItem.Name = "comItem";
            this.comItem.Size = new System.Drawing.Size(121, 25);
            // 
            // pageDg
            // 
            this.pageDg.AllowUserToAddRows = false;
            this.pageDg.AllowUserToDeleteRows = false;
            this.pageDg.AllowUserToOrderColumns = true;
            this.pageDg.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.pageDg.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.pageDg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageDg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.pageDg.BackgroundColor = System.Drawing.SystemColors.Window;
            this.pageDg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pageDg.ColumnFont = null;
            this.pageDg.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.pageDg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.pageDg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pageDg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.processflag,
            this.BanNo,
            this.uid,
            this.cytmallid,
            this.orderid,
            this.Qitems,
            this.oinfo,
            this.Remark,
            this.MakePeople,
            this.MakeDate,
            this.processlist,
            this.nowprocess,
            this.操作});
            this.pageDg.ColumnSelectForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.pageDg.DefaultCellStyle = dataGridViewCellStyle3;
            this.pageDg.EnableHeadersVisualStyles = false;
            this.pageDg.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pageDg.HeadFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pageDg.HeadSelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.pageDg.Location = new System.Drawing.Point(2, 56);
            this.pageDg.Name = "pageDg";
            this.pageDg.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.pageDg.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.pageDg.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.pageDg.RowTemplate.Height = 23;
            this.pageDg.Size = new System.Drawing.Size(1234, 695);
            this.pageDg.TabIndex = 13;
            this.pageDg.TitleBack = null;
            this.pageDg.TitleBackColorBegin = System.Drawing.Color.White;
            this.pageDg.TitleBackColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(196)))), ((int)(((byte)(242)))));
            this.pageDg.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.pageDg_CellContentClick);
            // 
            // pagePic
            // 
            this.pagePic.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pagePic.BackColor = System.Drawing.Color.Transparent;
            this.pagePic.Image = ((System.Drawing.Image)(resources.GetObject("pagePic.Image")));
            this.pagePic.InitialImage = ((System.Drawing.Image)(resources.GetObject("pagePic.InitialImage")));
            this.pagePic.Location = new System.Drawing.Point(595, 367);
            this.pagePic.Name = "pagePic";
            this.pagePic.Size = new System.Drawing.Size(49, 48);
            this.pagePic.TabIndex = 14;
            this.pagePic.TabStop = false;
            this.pagePic.Visible = false;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            this.id.Width = 41;
            // 
            // processflag
            // 
            this.processflag.DataPropertyName = "processflag";
            this.processflag.HeaderText = "processflag";
            this.processflag.Name = "processflag";
            this.processflag.Visible = false;
            this.processflag.Width = 95;
            // 
            // BanNo
            // 
            this.BanNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.BanNo.DataPropertyName = "BanNo";
            this.BanNo.FillWeight = 43.76074F;
            this.BanNo.HeaderText = "大版号";
            this.BanNo.Name = "BanNo";
            this.BanNo.Width = 65;
            // 
            // uid
            // 
            this.uid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.uid.DataPropertyName = "uid";
            this.uid.FillWeight = 43.76074F;
            this.uid.HeaderText = "会员号";
            this.uid.Name = "uid";
            this.uid.Width = 65;
            // 
            // cytmallid
            // 
            this.cytmallid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.cytmallid.DataPropertyName = "cytmallid";
            this.cytmallid.HeaderText = "新商城单号";
            this.cytmallid.Name = "cytmallid";
            this.cytmallid.Width = 89;
            // 
            // orderid
            // 
            this.orderid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.orderid.DataPropertyName = "orderid";
            this.orderid.FillWeight = 43.76074F;
            this.orderid.HeaderText = "生产单号";
            this.orderid.Name = "orderid";
            this.orderid.Width = 77;
            // 
            // Qitems
            // 
            this.Qitems.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Qitems.DataPropertyName = "Qitems";
            this.Qitems.FillWeight = 43.76074F;
            this.Qitems.HeaderText = "产品类型";
            this.Qitems.Name = "Qitems";
            this.Qitems.Width = 77;
            // 
            // oinfo
            // 
            this.oinfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.oinfo.DataPropertyName = "oinfo";
            this.oinfo.FillWeight = 21.88037F;
            this.oinfo.HeaderText = "详细参数";
            this.oinfo.Name = "oinfo";
            this.oinfo.Width = 77;
            // 
            // Remark
            // 
            this.Remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Remark.DataPropertyName = "Remark";
            this.Remark.FillWeight = 32.48731F;
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.Width = 53;
            // 
            // MakePeople
            // 
            this.MakePeople.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MakePeople.DataPropertyName = "MakePeople";
            this.MakePeople.FillWeight = 43.76074F;
            this.MakePeople.HeaderText = "工序添加人";
            this.MakePeople.Name = "MakePeople";
            this.MakePeople.Width = 89;
            // 
            // MakeDate
            // 
            this.MakeDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MakeDate.DataPropertyName = "MakeDate";
            this.MakeDate.FillWeight = 43.76074F;
            this.MakeDate.HeaderText = "工序时间";
            this.MakeDate.Name = "MakeDate";
            this.MakeDate.Width = 77;
            // 
            // processlist
            // 
            this.processlist.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.processlist.DataPropertyName = "processlist";
            this.processlist.FillWeight = 43.76074F;
            this.processlist.HeaderText = "总工序";
            this.processlist.Name = "processlist";
            this.processlist.Width = 65;
            // 
            // nowprocess
            // 
            this.nowprocess.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nowprocess.DataPropertyName = "nowprocess";
            this.nowprocess.FillWeight = 43.76074F;
            this.nowprocess.HeaderText = "当前工序";
            this.nowprocess.Name = "nowprocess";
            this.nowprocess.Width = 77;
            // 
            // 操作
            // 
            this.操作.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle5.NullValue = "下一步工序";
            this.操作.DefaultCellStyle = dataGridViewCellStyle5;
            this.操作.FillWeight = 810.0599F;
            this.操作.HeaderText = "操作";
            this.操作.Name = "操作";
            this.操作.Width = 34;
            // 
            // sTSOrderLists
            // 
            this.ClientSize = new System.Drawing.Size(1239, 783);
            this.Controls.Add(this.pagePic);
            this.Controls.Add(this.skinToolStrip3);
            this.Controls.Add(this.pageDg);
            this.Controls.Add(this.mc_stopTime);
            this.Controls.Add(this.mc_startTime);
            this.Controls.Add(this.pageToolStrip);
            this.Name = "sTSOrderLists";
            this.Text = "未入仓的大版订单";
            this.Load += new System.EventHandler(this.sTSOrderLists_Load);
            this.Click += new System.EventHandler(this.sTSOrderLists_Click);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.sTSOrderLists_FormClosed);
            this.pageToolStrip.ResumeLayout(false);
            this.pageToolStrip.PerformLayout();
            this.skinToolStrip3.ResumeLayout(false);
            this.skinToolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageDg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagePic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinToolStrip pageToolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox pagetxt_keyWord;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton pagetBtn_search;
        private System.Windows.Forms.MonthCalendar mc_stopTime;
        private System.Windows.Forms.MonthCalendar mc_startTime;
        private CCWin.SkinControl.SkinToolStrip skinToolStrip3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel lab_sumCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel lab_sumPage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripLabel lab_page;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel lab_pave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel lab_next;
        private System.Windows.Forms.ToolStripTextBox txt_jumpNum;
        private System.Windows.Forms.ToolStripButton btn_Jump;
        private System.Windows.Forms.ToolStripComboBox comItem;
        private CCWin.SkinControl.SkinDataGridView pageDg;
        private CCWin.SkinControl.SkinPictureBox pagePic;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn processflag;
        private System.Windows.Forms.DataGridViewTextBoxColumn BanNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn uid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cytmallid;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qitems;
        private System.Windows.Forms.DataGridViewTextBoxColumn oinfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn MakePeople;
        private System.Windows.Forms.DataGridViewTextBoxColumn MakeDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn processlist;
        private System.Windows.Forms.DataGridViewTextBoxColumn nowprocess;
        private System.Windows.Forms.DataGridViewLinkColumn 操作;
    }
}
