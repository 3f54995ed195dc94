/*
 * Shows one page of order rows in a grid, fetched through PrintOrder.GetDaBanOdeerList with a
 * keyword, a start and end time, a page number and a page size. On load the form wires calendar
 * pop-ups to the two date text boxes, inserts two DateTimePicker hosts into the top toolbar, fills
 * the page-size box and runs the first query. The search button and the three pager controls each
 * set lab_page and call the same query method, which writes the total count and page count back to
 * the bottom strip. Page_CompletedWork applies the same totals and grid binding from a DataSet
 * result.
 */
namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    using CCWin;
    using CCWin.SkinClass;
    using CCWin.SkinControl;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using global::SysWarehouse.Model;
    using static global::SysWarehouse.Socket.Common.Util;

    /// <summary>
    /// Paging state is kept only as label text, so each pager handler parses lab_page and
    /// lab_sumPage with Convert.ToInt32 and writes the new page back before querying.
    /// </summary>
    public class sDaBanOrderLists : CCSkinMain
    {
        private SkinToolStrip pageToolStrip;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox pagetxt_keyWord;
        private ToolStripLabel toolStripLabel6;
        private ToolStripTextBox pageaccount;
        private ToolStripLabel toolStripLabel2;
        /// <summary>
        /// Filled from mc_startTime as yyyy-MM-dd; the query takes its start time from toolbar item
        /// 7, the picker inserted by BindDate.
        /// </summary>
        private ToolStripTextBox pageStartDate;
        private ToolStripLabel toolStripLabel4;
        private ToolStripTextBox pageStopDate;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton pagetBtn_search;
        private ToolStripButton pageBtn_Print;
        private MonthCalendar mc_stopTime;
        private MonthCalendar mc_startTime;
        private SkinToolStrip skinToolStrip3;
        private ToolStripLabel pageSelectAll;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripLabel NoSelect;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel lab_sumCount;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel5;
        private ToolStripLabel lab_sumPage;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel7;
        /// <summary>
        /// Current page number as text: it starts at "1", is set to "0" when a query returns no
        /// rows, and is passed to the query as a string.
        /// </summary>
        private ToolStripLabel lab_page;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel lab_pave;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel lab_next;
        private ToolStripTextBox txt_jumpNum;
        private ToolStripButton btn_Jump;
        /// <summary>
        /// Page-size choice; InitData adds only "200" and selects it, and the query reads both
        /// SelectedItem and Text from it.
        /// </summary>
        private ToolStripComboBox comItem;
        private SkinDataGridView pageDg;
        /// <summary>
        /// Busy image, shown while GetDaBanOdeerList runs and hidden again on both success and
        /// failure.
        /// </summary>
        private SkinPictureBox pagePic;
        /// <summary>
        /// Unlike the other columns this one has no DataPropertyName, so binding a DataSource
        /// leaves it unbound.
        /// </summary>
        private DataGridViewCheckBoxColumn check;
        private DataGridViewTextBoxColumn BanNo;
        private DataGridViewTextBoxColumn uid;
        private DataGridViewTextBoxColumn orderid;
        private DataGridViewTextBoxColumn cytmallid;
        private DataGridViewTextBoxColumn cailiao;
        private DataGridViewTextBoxColumn kuans;
        private DataGridViewTextBoxColumn hjg;
        private IContainer components = null;

        public sDaBanOrderLists()
        {
            this.InitializeComponent();
        }

        private void pagetBtn_search_Click(object sender, EventArgs e)
        {
            this.GetDaBanOdeerList();
        }

        public void GetDaBanOdeerList()
        {
            this.pagePic.Show();
            // Items 7 and 10 hold the DateTimePicker hosts only after the Load handler has run
            // BindDate; before that they are pageStopDate and the print button. The text is the
            // picker's yyyy-MM-dd HH:mm value.
            string startDate = this.pageToolStrip.Items[7].Text;
            string endDate = this.pageToolStrip.Items[10].Text;
            // SelectedItem stays null until InitData selects an entry, so a call before that
            // throws here.
            string pageSize = this.comItem.SelectedItem.ToString();
            string page = this.lab_page.Text;
            string keyWord = this.pagetxt_keyWord.Text;
            try
            {
                // Only the first sPage is used: its intCount serves as the total row count across
                // all pages and its dgData as this page's grid source.
                IList<sPage> list = PrintOrder.GetDaBanOdeerList(keyWord, startDate, endDate, page, pageSize);
                if ((list == null) || (list.Count < 1))
                {
                    // After an empty result lab_page holds "0", which the pager handlers later
                    // raise back to 1.
                    MessageBox.Show("无记录");
                    this.lab_sumCount.Text = "0";
                    this.lab_sumPage.Text = "0";
                    this.lab_page.Text = "0";
                    this.pageDg.DataSource = null;
                }
                else
                {
                    int allnum = Convert.ToInt32(list[0].intCount);
                    this.lab_sumCount.Text = allnum.ToString();
                    int pageSizeNum = Convert.ToInt32(this.comItem.Text);
                    // Ceiling division: 450 rows at 200 per page gives 450 % 200 = 50, so 2 + 1 =
                    // 3 pages; 400 rows give exactly 2.
                    if ((allnum % pageSizeNum) == 0)
                    {
                        this.lab_sumPage.Text = (allnum / pageSizeNum).ToString();
                    }
                    else
                    {
                        this.lab_sumPage.Text = ((allnum / pageSizeNum) + 1).ToString();
                    }
                    this.pageDg.DataSource = list[0].dgData;
                }
                this.pagePic.Hide();
            }
            catch (Exception exception)
            {
                // The busy image is hidden before the exception reaches the caller.
                this.pagePic.Hide();
                throw exception;
            }
        }

        /// <summary>
        /// Tables[0] holds the page rows and the first cell of Tables[1] the total count. An error
        /// from the worker is shown in a message box instead of being thrown, and the busy image is
        /// hidden on every path.
        /// </summary>
        public void Page_CompletedWork(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                DataSet result = (DataSet) e.Result;
                if ((result == null) || (result.Tables[0].Rows.Count <= 0))
                {
                    MessageBox.Show("无记录");
                    this.lab_sumCount.Text = "0";
                    this.lab_sumPage.Text = "0";
                    this.lab_page.Text = "0";
                    this.pageDg.DataSource = null;
                }
                else
                {
                    int allnum = Convert.ToInt32(result.Tables[1].Rows[0][0]);
                    this.lab_sumCount.Text = allnum.ToString();
                    int pageSizeNum = Convert.ToInt32(this.comItem.Text);
                    if ((allnum % pageSizeNum) == 0)
                    {
                        this.lab_sumPage.Text = (allnum / pageSizeNum).ToString();
                    }
                    else
                    {
                        this.lab_sumPage.Text = ((allnum / pageSizeNum) + 1).ToString();
                    }
                    this.pageDg.DataSource = result.Tables[0];
                }
            }
            else
            {
                MessageBox.Show(e.Error.Message);
            }
            this.pagePic.Hide();
        }

        /// <summary>
        /// Configures the page size and grid, then runs the first search.
        /// </summary>
        private void InitData()
        {
            // The item must exist before SelectedIndex = 0, and a selection must exist before the
            // query reads comItem.SelectedItem.
            this.comItem.Items.Add("200");
            this.comItem.SelectedIndex = 0;
            this.pageDg.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // With generation off, only the designer columns appear, each filled from the source
            // column named by its DataPropertyName.
            this.pageDg.AutoGenerateColumns = false;
            // This is a static Control property, so it turns off cross-thread checks for every
            // control in the process.
            CheckForIllegalCrossThreadCalls = false;
            this.GetDaBanOdeerList();
        }

        /// <summary>
        /// The first search runs once the date pickers are in place.
        /// </summary>
        private void sDaBanOrderLists_Load(object sender, EventArgs e)
        {
            // Both calendars share one handler, which tells them apart by Name.
            this.mc_startTime.DateSelected += new DateRangeEventHandler(this.monthCalendar_DateSelected);
            this.mc_stopTime.DateSelected += new DateRangeEventHandler(this.monthCalendar_DateSelected);
            // Clicking a date box toggles its calendar; the handler is attached to Click despite
            // its name.
            this.pageStartDate.Click += new EventHandler(this.toolStripTextBox_Leave);
            this.pageStopDate.Click += new EventHandler(this.toolStripTextBox_Leave);
            this.pageStartDate.Control.Click += (s, ev) => this.pageStartDate.PerformClick();//Mono 不转发文本框的 Click
            this.pageStopDate.Control.Click += (s, ev) => this.pageStopDate.PerformClick();
            // Typing is blocked except backspace, so dates arrive only through the calendars.
            this.pageStartDate.KeyPress += new KeyPressEventHandler(this.Time_KeyPress);
            this.pageStopDate.KeyPress += new KeyPressEventHandler(this.Time_KeyPress);
            this.pageStartDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            this.pageStopDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            // Indices include the hidden member-number label and box. The insert at 7 puts a
            // picker before pageStopDate. The later insert at 10 then lands before the search
            // button, which gives the positions GetDaBanOdeerList reads. Swapping the two calls
            // would change those positions.
            this.BindDate(7, this.pageToolStrip);
            this.BindDate(10, this.pageToolStrip);
            this.InitData();
        }

        /// <summary>
        /// The picker starts at the current time, shows minutes, and shifts every later toolbar
        /// item right by one.
        /// </summary>
        private void BindDate(int index, SkinToolStrip tool)
        {
            DateTimePicker picker1 = new DateTimePicker();
            picker1.Format = DateTimePickerFormat.Custom;
            picker1.CustomFormat = "yyyy-MM-dd HH:mm";
            picker1.Value = DateTime.Now;
            ToolStripControlHost item = new ToolStripControlHost(picker1);
            tool.Items.Insert(index, item);
        }

        /// <summary>
        /// Copies the picked day into the matching box as yyyy-MM-dd and closes that calendar; the
        /// names compared are those set in InitializeComponent.
        /// </summary>
        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            if (((MonthCalendar) sender).Name == "mc_startTime")
            {
                this.pageStartDate.Text = ((MonthCalendar) sender).SelectionStart.ToString("yyyy-MM-dd");
                this.mc_startTime.Visible = false;
            }
            if (((MonthCalendar) sender).Name == "mc_stopTime")
            {
                this.pageStopDate.Text = ((MonthCalendar) sender).SelectionStart.ToString("yyyy-MM-dd");
                this.mc_stopTime.Visible = false;
            }
        }

        /// <summary>
        /// Toggles the clicked box's calendar and hides the other one, so these clicks never leave
        /// both open.
        /// </summary>
        private void toolStripTextBox_Leave(object sender, EventArgs e)
        {
            if (((ToolStripTextBox) sender).Name == "pageStartDate")
            {
                if (this.mc_startTime.Visible)
                {
                    this.mc_startTime.Visible = false;
                }
                else
                {
                    this.mc_startTime.Visible = true;
                }
                this.mc_stopTime.Visible = false;
            }
            if (((ToolStripTextBox) sender).Name == "pageStopDate")
            {
                if (this.mc_stopTime.Visible)
                {
                    this.mc_stopTime.Visible = false;
                }
                else
                {
                    this.mc_stopTime.Visible = true;
                }
                this.mc_startTime.Visible = false;
            }
        }

        private void Time_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key is swallowed except backspace ('\b'), which still deletes text.
            e.Handled = true;
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
        }

        #region 分页
        /// <summary>
        /// From page 1, or page 0 after an empty result, the page stays 1. Otherwise it steps back
        /// and is capped at the page count, so page 5 of 3 gives 4, then 3. The handler requeries
        /// even when the page is unchanged.
        /// </summary>
        private void lab_pave_Click(object sender, EventArgs e)
        {
            int num = Convert.ToInt32(lab_page.Text);
            num--;
            if (num < 1)
            {
                num = 1;
                lab_page.Text = num.ToString();
            }
            else
            {
                int allpage = Convert.ToInt32(lab_sumPage.Text);
                if (num > allpage)
                {
                    allpage = allpage == 0 ? 1 : allpage;
                    num = allpage;
                }
                lab_page.Text = num.ToString();
            }
            GetDaBanOdeerList();
        }

        /// <summary>
        /// Capped at the page count, or at 1 when the count is 0: on page 3 of 3, 4 becomes 3;
        /// after an empty result, 0 + 1 = 1.
        /// </summary>
        private void lab_next_Click(object sender, EventArgs e)
        {
            int num = Convert.ToInt32(lab_page.Text);
            num++;
            int allpage = Convert.ToInt32(lab_sumPage.Text);
            if (num > allpage)
            {
                allpage = allpage == 0 ? 1 : allpage;
                num = allpage;
            }
            lab_page.Text = num.ToString();
            GetDaBanOdeerList();
        }

        /// <summary>
        /// Values below 1 become "1". Values above the page count become that count, which can be
        /// "0". In-range text is copied to lab_page as typed.
        /// </summary>
        private void btn_Jump_Click(object sender, EventArgs e)
        {
            String jumpNum = txt_jumpNum.Text;
            if (jumpNum != "")
            {
                // Text that is not an integer, such as "a", makes int.Parse throw a
                // FormatException.
                int jump = int.Parse(jumpNum);
                if (jump > 0)
                {
                    int allpage = Convert.ToInt32(lab_sumPage.Text);
                    if (jump > allpage)
                        txt_jumpNum.Text = allpage.ToString();
                }
                else
                    txt_jumpNum.Text = "1";
                lab_page.Text = txt_jumpNum.Text;
                GetDaBanOdeerList();
            }
            else
                MessageBox.Show("请输入跳转页数");
        }
        #endregion

        /// <summary>
        /// The designer container is disposed only when disposing and not null; the base form then
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order given to pageToolStrip.Items.AddRange fixes the indices that BindDate and
        /// GetDaBanOdeerList rely on. Hidden items still count in that order. The Load handler is
        /// attached near the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(sDaBanOrderLists));
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            this.pageToolStrip = new SkinToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.pagetxt_keyWord = new ToolStripTextBox();
            this.toolStripLabel6 = new ToolStripLabel();
            this.pageaccount = new ToolStripTextBox();
            this.toolStripLabel2 = new ToolStripLabel();
            this.pageStartDate = new ToolStripTextBox();
            this.toolStripLabel4 = new ToolStripLabel();
            this.pageStopDate = new ToolStripTextBox();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.pagetBtn_search = new ToolStripButton();
            this.pageBtn_Print = new ToolStripButton();
            this.mc_stopTime = new MonthCalendar();
            this.mc_startTime = new MonthCalendar();
            this.skinToolStrip3 = new SkinToolStrip();
            this.pageSelectAll = new ToolStripLabel();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.NoSelect = new ToolStripLabel();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripLabel3 = new ToolStripLabel();
            this.lab_sumCount = new ToolStripLabel();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripLabel5 = new ToolStripLabel();
            this.lab_sumPage = new ToolStripLabel();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripLabel7 = new ToolStripLabel();
            this.lab_page = new ToolStripLabel();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.lab_pave = new ToolStripLabel();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.lab_next = new ToolStripLabel();
            this.txt_jumpNum = new ToolStripTextBox();
            this.btn_Jump = new ToolStripButton();
            this.comItem = new ToolStripComboBox();
            this.pageDg = new SkinDataGridView();
            this.check = new DataGridViewCheckBoxColumn();
            this.BanNo = new DataGridViewTextBoxColumn();
            this.uid = new DataGridViewTextBoxColumn();
            this.orderid = new DataGridViewTextBoxColumn();
            this.cytmallid = new DataGridViewTextBoxColumn();
            this.cailiao = new DataGridViewTextBoxColumn();
            this.kuans = new DataGridViewTextBoxColumn();
            this.hjg = new DataGridViewTextBoxColumn();
            this.pagePic = new SkinPictureBox();
            this.pageToolStrip.SuspendLayout();
            this.skinToolStrip3.SuspendLayout();
            ((ISupportInitialize) this.pageDg).BeginInit();
            ((ISupportInitialize) this.pagePic).BeginInit();
            base.SuspendLayout();
            this.pageToolStrip.Arrow = Color.Black;
            this.pageToolStrip.Back = Color.White;
            this.pageToolStrip.BackRadius = 4;
            this.pageToolStrip.BackRectangle = new Rectangle(10, 10, 10, 10);
            this.pageToolStrip.Base = Color.FromArgb(0x69, 200, 0xfe);
            this.pageToolStrip.BaseFore = Color.Black;
            this.pageToolStrip.BaseForeAnamorphosis = false;
            this.pageToolStrip.BaseForeAnamorphosisBorder = 4;
            this.pageToolStrip.BaseForeAnamorphosisColor = Color.White;
            this.pageToolStrip.BaseForeOffset = new Point(0, 0);
            this.pageToolStrip.BaseHoverFore = Color.White;
            this.pageToolStrip.BaseItemAnamorphosis = true;
            this.pageToolStrip.BaseItemBorder = Color.FromArgb(60, 0x94, 0xd4);
            this.pageToolStrip.BaseItemBorderShow = true;
            this.pageToolStrip.BaseItemDown = (Image) manager.GetObject("pageToolStrip.BaseItemDown");
            this.pageToolStrip.BaseItemHover = Color.FromArgb(60, 0x94, 0xd4);
            this.pageToolStrip.BaseItemMouse = (Image) manager.GetObject("pageToolStrip.BaseItemMouse");
            this.pageToolStrip.BaseItemNorml = null;
            this.pageToolStrip.BaseItemPressed = Color.FromArgb(60, 0x94, 0xd4);
            this.pageToolStrip.BaseItemRadius = 4;
            this.pageToolStrip.BaseItemRadiusStyle = RoundStyle.All;
            this.pageToolStrip.BaseItemSplitter = Color.FromArgb(60, 0x94, 0xd4);
            this.pageToolStrip.BindTabControl = null;
            this.pageToolStrip.DropDownImageSeparator = Color.FromArgb(0xc5, 0xc5, 0xc5);
            this.pageToolStrip.Fore = Color.Black;
            this.pageToolStrip.GripMargin = new Padding(2, 2, 4, 2);
            this.pageToolStrip.HoverFore = Color.White;
            this.pageToolStrip.ImageScalingSize = new Size(20, 20);
            this.pageToolStrip.ItemAnamorphosis = true;
            this.pageToolStrip.ItemBorder = Color.FromArgb(60, 0x94, 0xd4);
            this.pageToolStrip.ItemBorderShow = true;
            this.pageToolStrip.ItemHover = Color.FromArgb(60, 0x94, 0xd4);
            this.pageToolStrip.ItemPressed = Color.FromArgb(60, 0x94, 0xd4);
            this.pageToolStrip.ItemRadius = 4;
            this.pageToolStrip.ItemRadiusStyle = RoundStyle.All;
            this.pageToolStrip.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.pagetxt_keyWord, this.toolStripLabel6, this.pageaccount, this.toolStripLabel2, this.pageStartDate, this.toolStripLabel4, this.pageStopDate, this.toolStripSeparator7, this.pagetBtn_search, this.pageBtn_Print });
            this.pageToolStrip.Location = new Point(4, 0x1c);
            this.pageToolStrip.Name = "pageToolStrip";
            this.pageToolStrip.RadiusStyle = RoundStyle.All;
            this.pageToolStrip.Size = new Size(0x4ea, 0x1b);
            this.pageToolStrip.SkinAllColor = true;
            this.pageToolStrip.TabIndex = 8;
            this.pageToolStrip.Text = "skinToolStrip1";
            this.pageToolStrip.TitleAnamorphosis = true;
            this.pageToolStrip.TitleColor = Color.FromArgb(0xd1, 0xe4, 0xec);
            this.pageToolStrip.TitleRadius = 4;
            this.pageToolStrip.TitleRadiusStyle = RoundStyle.All;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(0x2f, 0x18);
            this.toolStripLabel1.Text = "关键字:";
            this.pagetxt_keyWord.Name = "pagetxt_keyWord";
            this.pagetxt_keyWord.Size = new Size(100, 0x1b);
            this.pagetxt_keyWord.Control.MinimumSize = new Size(100, 0);//Mono 按文字宽度排版
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new Size(0x2f, 0x18);
            this.toolStripLabel6.Text = "会员号:";
            this.toolStripLabel6.Visible = false;
            this.pageaccount.Name = "pageaccount";
            this.pageaccount.Size = new Size(100, 0x1b);
            this.pageaccount.Visible = false;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(0x3b, 0x18);
            this.toolStripLabel2.Text = "开始时间:";
            this.pageStartDate.Name = "pageStartDate";
            this.pageStartDate.Size = new Size(100, 0x1b);
            this.pageStartDate.Control.MinimumSize = new Size(100, 0);//Mono 按文字宽度排版
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new Size(0x17, 0x18);
            this.toolStripLabel4.Text = "至:";
            this.pageStopDate.Name = "pageStopDate";
            this.pageStopDate.Size = new Size(100, 0x1b);
            this.pageStopDate.Control.MinimumSize = new Size(100, 0);//Mono 按文字宽度排版
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 0x1b);
            this.pagetBtn_search.Image = (Image) manager.GetObject("pagetBtn_search.Image");
            this.pagetBtn_search.ImageTransparentColor = Color.Magenta;
            this.pagetBtn_search.Name = "pagetBtn_search";
            this.pagetBtn_search.Size = new Size(0x38, 0x18);
            this.pagetBtn_search.Text = "查询";
            this.pagetBtn_search.Click += new EventHandler(this.pagetBtn_search_Click);
            this.pageBtn_Print.Image = (Image) manager.GetObject("pageBtn_Print.Image");
            this.pageBtn_Print.ImageTransparentColor = Color.Magenta;
            this.pageBtn_Print.Name = "pageBtn_Print";
            this.pageBtn_Print.Size = new Size(0x38, 0x18);
            this.pageBtn_Print.Text = "打印";
            this.mc_stopTime.Location = new Point(0x1eb, 0x2f);
            this.mc_stopTime.Name = "mc_stopTime";
            this.mc_stopTime.TabIndex = 11;
            this.mc_stopTime.Visible = false;
            this.mc_startTime.Location = new Point(0x165, 0x2f);
            this.mc_startTime.Name = "mc_startTime";
            this.mc_startTime.TabIndex = 10;
            this.mc_startTime.Visible = false;
            this.skinToolStrip3.Arrow = Color.Black;
            this.skinToolStrip3.Back = Color.White;
            this.skinToolStrip3.BackRadius = 4;
            this.skinToolStrip3.BackRectangle = new Rectangle(10, 10, 10, 10);
            this.skinToolStrip3.Base = Color.FromArgb(0x69, 200, 0xfe);
            this.skinToolStrip3.BaseFore = Color.Black;
            this.skinToolStrip3.BaseForeAnamorphosis = false;
            this.skinToolStrip3.BaseForeAnamorphosisBorder = 4;
            this.skinToolStrip3.BaseForeAnamorphosisColor = Color.White;
            this.skinToolStrip3.BaseForeOffset = new Point(0, 0);
            this.skinToolStrip3.BaseHoverFore = Color.White;
            this.skinToolStrip3.BaseItemAnamorphosis = true;
            this.skinToolStrip3.BaseItemBorder = Color.FromArgb(60, 0x94, 0xd4);
            this.skinToolStrip3.BaseItemBorderShow = true;
            this.skinToolStrip3.BaseItemDown = (Image) manager.GetObject("skinToolStrip3.BaseItemDown");
            this.skinToolStrip3.BaseItemHover = Color.FromArgb(60, 0x94, 0xd4);
            this.skinToolStrip3.BaseItemMouse = (Image) manager.GetObject("skinToolStrip3.BaseItemMouse");
            this.skinToolStrip3.BaseItemNorml = null;
            this.skinToolStrip3.BaseItemPressed = Color.FromArgb(60, 0x94, 0xd4);
            this.skinToolStrip3.BaseItemRadius = 4;
            this.skinToolStrip3.BaseItemRadiusStyle = RoundStyle.All;
            this.skinToolStrip3.BaseItemSplitter = Color.FromArgb(60, 0x94, 0xd4);
            this.skinToolStrip3.BindTabControl = null;
            this.skinToolStrip3.Dock = DockStyle.Bottom;
            this.skinToolStrip3.DropDownImageSeparator = Color.FromArgb(0xc5, 0xc5, 0xc5);
            this.skinToolStrip3.Fore = Color.Black;
            this.skinToolStrip3.GripMargin = new Padding(2, 2, 4, 2);
            this.skinToolStrip3.HoverFore = Color.White;
            this.skinToolStrip3.ImageScalingSize = new Size(20, 20);
            this.skinToolStrip3.ItemAnamorphosis = true;
            this.skinToolStrip3.ItemBorder = Color.FromArgb(60, 0x94, 0xd4);
            this.skinToolStrip3.ItemBorderShow = true;
            this.skinToolStrip3.ItemHover = Color.FromArgb(60, 0x94, 0xd4);
            this.skinToolStrip3.ItemPressed = Color.FromArgb(60, 0x94, 0xd4);
            this.skinToolStrip3.ItemRadius = 4;
            this.skinToolStrip3.ItemRadiusStyle = RoundStyle.All;
            this.skinToolStrip3.Items.AddRange(new ToolStripItem[] { this.pageSelectAll, this.toolStripSeparator5, this.NoSelect, this.toolStripSeparator6, this.toolStripLabel3, this.lab_sumCount, this.toolStripSeparator1, this.toolStripLabel5, this.lab_sumPage, this.toolStripSeparator2, this.toolStripLabel7, this.lab_page, this.toolStripSeparator3, this.lab_pave, this.toolStripSeparator4, this.lab_next, this.txt_jumpNum, this.btn_Jump, this.comItem });
            this.skinToolStrip3.Location = new Point(4, 0x2b6);
            this.skinToolStrip3.Name = "skinToolStrip3";
            this.skinToolStrip3.RadiusStyle = RoundStyle.All;
            this.skinToolStrip3.Size = new Size(0x4ea, 0x19);
            this.skinToolStrip3.SkinAllColor = true;
            this.skinToolStrip3.TabIndex = 12;
            this.skinToolStrip3.Text = "skinToolStrip3";
            this.skinToolStrip3.TitleAnamorphosis = true;
            this.skinToolStrip3.TitleColor = Color.FromArgb(0xd1, 0xe4, 0xec);
            this.skinToolStrip3.TitleRadius = 4;
            this.skinToolStrip3.TitleRadiusStyle = RoundStyle.All;
            this.pageSelectAll.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.pageSelectAll.Name = "pageSelectAll";
            this.pageSelectAll.Size = new Size(0x25, 0x16);
            this.pageSelectAll.Text = "全选";
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 0x19);
            this.NoSelect.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.NoSelect.Name = "NoSelect";
            this.NoSelect.Size = new Size(0x25, 0x16);
            this.NoSelect.Text = "反选";
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 0x19);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new Size(0x44, 0x16);
            this.toolStripLabel3.Text = "总记录数：";
            this.lab_sumCount.Name = "lab_sumCount";
            this.lab_sumCount.Size = new Size(15, 0x16);
            this.lab_sumCount.Text = "0";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 0x19);
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new Size(0x38, 0x16);
            this.toolStripLabel5.Text = "总页数：";
            this.lab_sumPage.Name = "lab_sumPage";
            this.lab_sumPage.Size = new Size(15, 0x16);
            this.lab_sumPage.Text = "0";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 0x19);
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new Size(0x38, 0x16);
            this.toolStripLabel7.Text = "当前页：";
            this.lab_page.Name = "lab_page";
            this.lab_page.Size = new Size(15, 0x16);
            this.lab_page.Text = "1";
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 0x19);
            this.lab_pave.Name = "lab_pave";
            this.lab_pave.Size = new Size(0x2c, 0x16);
            this.lab_pave.Text = "上一页";
            this.lab_pave.Click += new EventHandler(this.lab_pave_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 0x19);
            this.lab_next.Name = "lab_next";
            this.lab_next.Size = new Size(0x2c, 0x16);
            this.lab_next.Text = "下一页";
            this.lab_next.Click += new EventHandler(this.lab_next_Click);
            this.txt_jumpNum.Name = "txt_jumpNum";
            this.txt_jumpNum.Size = new Size(100, 0x19);
            this.txt_jumpNum.Control.MinimumSize = new Size(100, 0);//Mono 按文字宽度排版
            this.btn_Jump.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btn_Jump.Image = (Image) manager.GetObject("btn_Jump.Image");
            this.btn_Jump.ImageTransparentColor = Color.Magenta;
            this.btn_Jump.Name = "btn_Jump";
            this.btn_Jump.Size = new Size(0x24, 0x16);
            this.btn_Jump.Text = "跳转";
            this.btn_Jump.Click += new EventHandler(this.btn_Jump_Click);
            this.comItem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comItem.Name = "comItem";
            this.comItem.Size = new Size(0x79, 0x19);
            this.pageDg.AllowUserToAddRows = false;
            this.pageDg.AllowUserToDeleteRows = false;
            this.pageDg.AllowUserToOrderColumns = true;
            this.pageDg.AllowUserToResizeRows = false;
            style.BackColor = Color.FromArgb(0xe7, 0xf6, 0xfd);
            this.pageDg.AlternatingRowsDefaultCellStyle = style;
            this.pageDg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pageDg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.pageDg.BackgroundColor = SystemColors.Window;
            this.pageDg.BorderStyle = BorderStyle.Fixed3D;
            this.pageDg.ColumnFont = null;
            this.pageDg.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = Color.FromArgb(0xf7, 0xf6, 0xef);
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.pageDg.ColumnHeadersDefaultCellStyle = style2;
            this.pageDg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pageDg.Columns.AddRange(new DataGridViewColumn[] { this.check, this.BanNo, this.uid, this.orderid, this.cytmallid, this.cailiao, this.kuans, this.hjg });
            this.pageDg.ColumnSelectForeColor = SystemColors.HighlightText;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = Color.White;
            style3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style3.ForeColor = SystemColors.ControlText;
            style3.SelectionBackColor = Color.FromArgb(0x3b, 0xbc, 240);
            style3.SelectionForeColor = Color.White;
            style3.WrapMode = DataGridViewTriState.False;
            this.pageDg.DefaultCellStyle = style3;
            this.pageDg.EnableHeadersVisualStyles = false;
            this.pageDg.GridColor = SystemColors.GradientActiveCaption;
            this.pageDg.HeadFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.pageDg.HeadSelectForeColor = SystemColors.HighlightText;
            this.pageDg.Location = new Point(2, 0x38);
            this.pageDg.Name = "pageDg";
            this.pageDg.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.pageDg.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.ForeColor = SystemColors.WindowText;
            style4.SelectionBackColor = SystemColors.Highlight;
            style4.SelectionForeColor = SystemColors.HighlightText;
            this.pageDg.RowsDefaultCellStyle = style4;
            this.pageDg.RowTemplate.Height = 0x17;
            this.pageDg.Size = new Size(0x4f9, 0x27b);
            this.pageDg.TabIndex = 13;
            this.pageDg.TitleBack = null;
            this.pageDg.TitleBackColorBegin = Color.White;
            this.pageDg.TitleBackColorEnd = Color.FromArgb(0x53, 0xc4, 0xf2);
            this.check.FillWeight = 30f;
            this.check.HeaderText = "选择";
            this.check.Name = "check";
            this.check.Resizable = DataGridViewTriState.False;
            this.check.SortMode = DataGridViewColumnSortMode.Automatic;
            this.BanNo.DataPropertyName = "BanNo";
            this.BanNo.HeaderText = "大版号";
            this.BanNo.Name = "BanNo";
            this.BanNo.ReadOnly = true;
            this.uid.DataPropertyName = "uid";
            this.uid.HeaderText = "会员号";
            this.uid.Name = "uid";
            this.uid.ReadOnly = true;
            this.orderid.DataPropertyName = "orderid";
            this.orderid.HeaderText = "生产单号";
            this.orderid.Name = "orderid";
            this.orderid.ReadOnly = true;
            this.cytmallid.DataPropertyName = "cytmallid";
            this.cytmallid.HeaderText = "商城订单号";
            this.cytmallid.Name = "cytmallid";
            this.cytmallid.ReadOnly = true;
            this.cailiao.DataPropertyName = "cailiao";
            this.cailiao.HeaderText = "材料名称";
            this.cailiao.Name = "cailiao";
            this.kuans.DataPropertyName = "kuans";
            this.kuans.FillWeight = 50f;
            this.kuans.HeaderText = "款数";
            this.kuans.Name = "kuans";
            this.kuans.ReadOnly = true;
            this.hjg.DataPropertyName = "hjg";
            this.hjg.FillWeight = 300f;
            this.hjg.HeaderText = "后加工";
            this.hjg.Name = "hjg";
            this.hjg.ReadOnly = true;
            this.pagePic.Anchor = AnchorStyles.None;
            this.pagePic.BackColor = Color.Transparent;
            this.pagePic.Image = (Image) manager.GetObject("pagePic.Image");
            this.pagePic.InitialImage = (Image) manager.GetObject("pagePic.InitialImage");
            this.pagePic.Location = new Point(0x25f, 0x151);
            this.pagePic.Name = "pagePic";
            this.pagePic.Size = new Size(0x31, 0x30);
            this.pagePic.TabIndex = 14;
            this.pagePic.TabStop = false;
            this.pagePic.Visible = false;
            base.ClientSize = new Size(0x4ee, 0x2d3);
            base.Controls.Add(this.pagePic);
            base.Controls.Add(this.skinToolStrip3);
            base.Controls.Add(this.pageDg);
            base.Controls.Add(this.mc_stopTime);
            base.Controls.Add(this.mc_startTime);
            base.Controls.Add(this.pageToolStrip);
            base.Name = "sDaBanOrderLists";
            this.Text = "未入仓的大版订单";
            base.Load += new EventHandler(this.sDaBanOrderLists_Load);
            this.pageToolStrip.ResumeLayout(false);
            this.pageToolStrip.PerformLayout();
            this.skinToolStrip3.ResumeLayout(false);
            this.skinToolStrip3.PerformLayout();
            ((ISupportInitialize) this.pageDg).EndInit();
            ((ISupportInitialize) this.pagePic).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
