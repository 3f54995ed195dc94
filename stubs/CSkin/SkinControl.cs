// 代替 CSkin 皮肤库的控件（CCWin.SkinControl）：每个控件是它所装扮的 WinForms 控件的子类，
// 只换肤的属性（背景图、边框色、圆角……）只保存设定的值，不参与绘制。
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinButton : Button
    {
        /// <summary>
        /// These only hold values, so this stub paints a plain Button; CSkin's SkinButton paints
        /// its face from the colors and back images.
        /// </summary>
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public Color BaseColor { get; set; }
        public Color BorderColor { get; set; }
        public Rectangle BackRectangle { get; set; }
    }

    public class SkinCheckBox : CheckBox
    {
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public Image SelectedDownBack { get; set; }
        public Image SelectedMouseBack { get; set; }
        public Image SelectedNormlBack { get; set; }
    }

    public class SkinComboBox : ComboBox
    {
    }

    public class SkinDataGridView : DataGridView
    {
        public Font ColumnFont { get; set; }
        public Font HeadFont { get; set; }
        public Color ColumnSelectForeColor { get; set; }
        public Color HeadSelectForeColor { get; set; }
        public Image TitleBack { get; set; }
        public Color TitleBackColorBegin { get; set; }
        public Color TitleBackColorEnd { get; set; }
    }

    public class SkinLabel : Label
    {
        public Color BorderColor { get; set; }
    }

    public class SkinPanel : Panel
    {
        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
    }

    public class SkinPictureBox : PictureBox
    {
    }

    public class SkinTabControl : TabControl
    {
    }

    public class SkinTabPage : TabPage
    {
    }

    public class SkinToolStrip : ToolStrip
    {
        /// <summary>
        /// None of these affect drawing here, so a standard ToolStrip is shown, while CSkin's
        /// SkinToolStrip renders its items with them.
        /// </summary>
        public Color Arrow { get; set; }
        public Color Back { get; set; }
        public int BackRadius { get; set; }
        public Rectangle BackRectangle { get; set; }
        public Color Base { get; set; }
        public Color BaseFore { get; set; }
        public bool BaseForeAnamorphosis { get; set; }
        public int BaseForeAnamorphosisBorder { get; set; }
        public Color BaseForeAnamorphosisColor { get; set; }
        public Point BaseForeOffset { get; set; }
        public Color BaseHoverFore { get; set; }
        public bool BaseItemAnamorphosis { get; set; }
        public Color BaseItemBorder { get; set; }
        public bool BaseItemBorderShow { get; set; }
        public Image BaseItemDown { get; set; }
        public Color BaseItemHover { get; set; }
        public Image BaseItemMouse { get; set; }
        public Image BaseItemNorml { get; set; }
        public Color BaseItemPressed { get; set; }
        public int BaseItemRadius { get; set; }
        public RoundStyle BaseItemRadiusStyle { get; set; }
        public Color BaseItemSplitter { get; set; }
        public TabControl BindTabControl { get; set; }
        public Color DropDownImageSeparator { get; set; }
        public Color Fore { get; set; }
        public Color HoverFore { get; set; }
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; }
        public bool ItemBorderShow { get; set; }
        public Color ItemHover { get; set; }
        public Color ItemPressed { get; set; }
        public int ItemRadius { get; set; }
        public RoundStyle ItemRadiusStyle { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public bool SkinAllColor { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }
    }

    /// <summary>带水印文字的文本框</summary>
    public class SkinWaterTextBox : TextBox
    {
        /// <summary>
        /// Stored only: this stub draws no watermark, while CSkin shows WaterText in WaterColor
        /// while the box is empty.
        /// </summary>
        public string WaterText { get; set; }
        public Color WaterColor { get; set; }
    }

    /// <summary>装着一个文本框 SkinTxt 的容器；文字与编辑属性都转给 SkinTxt</summary>
    public class SkinTextBox : UserControl
    {
        private readonly SkinWaterTextBox skinTxt = new SkinWaterTextBox();

        public SkinTextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            skinTxt.Dock = DockStyle.Fill;
            Controls.Add(skinTxt);
        }

        public SkinWaterTextBox SkinTxt
        {
            get { return skinTxt; }
        }

        public override string Text
        {
            get { return skinTxt.Text; }
            set { skinTxt.Text = value; }
        }

        public string[] Lines
        {
            get { return skinTxt.Lines; }
            set { skinTxt.Lines = value; }
        }

        public bool ReadOnly
        {
            get { return skinTxt.ReadOnly; }
            set { skinTxt.ReadOnly = value; }
        }

        public bool Multiline
        {
            get { return skinTxt.Multiline; }
            set { skinTxt.Multiline = value; }
        }

        public int MaxLength
        {
            get { return skinTxt.MaxLength; }
            set { skinTxt.MaxLength = value; }
        }

        public bool WordWrap
        {
            get { return skinTxt.WordWrap; }
            set { skinTxt.WordWrap = value; }
        }

        public ScrollBars ScrollBars
        {
            get { return skinTxt.ScrollBars; }
            set { skinTxt.ScrollBars = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return skinTxt.TextAlign; }
            set { skinTxt.TextAlign = value; }
        }

        /// <summary>密码字符，转给 SkinTxt.PasswordChar</summary>
        public char IsPasswordChat
        {
            get { return skinTxt.PasswordChar; }
            set { skinTxt.PasswordChar = value; }
        }

        public bool IsSystemPasswordChar
        {
            get { return skinTxt.UseSystemPasswordChar; }
            set { skinTxt.UseSystemPasswordChar = value; }
        }

        public string WaterText
        {
            get { return skinTxt.WaterText; }
            set { skinTxt.WaterText = value; }
        }

        public Color WaterColor
        {
            get { return skinTxt.WaterColor; }
            set { skinTxt.WaterColor = value; }
        }

        /// <summary>
        /// The icon and back images are stored only; this stub shows just the inner text box, while
        /// CSkin's SkinTextBox draws them around it.
        /// </summary>
        public Image Icon { get; set; }
        public bool IconIsButton { get; set; }
        public ControlState IconMouseState { get; set; }
        public ControlState MouseState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
    }
}
