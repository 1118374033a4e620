// Stand-in for the DSkin skin library: skinned versions of standard Windows Forms controls.
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.Common;

namespace DSkin.Controls
{
    /// <summary>
    /// Where a tab page's image sits beside its title.
    /// </summary>
    public enum ePageImagePosition
    {
        Left
    }

    /// <summary>
    /// A TabControl with skin settings; accepts transparent and translucent BackColors. Its tab
    /// headers are not drawn: the pages are switched by the program, and the strip beside them
    /// shows the selected page's background.
    /// </summary>
    public class DSkinTabControl : TabControl
    {
        public DSkinTabControl()
        {
            // With UserPaint, Mono leaves the painting to OnPaint instead of drawing the headers.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (SelectedTab != null)
            {
                DirectUI.DuiBaseControl.Fill(e.Graphics, SelectedTab.BackColor, ClientRectangle);
            }
        }

        /// <summary>
        /// Repaints the whole strip, as Mono invalidates only the headers of the two pages.
        /// </summary>
        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Invalidate();
        }

        public bool BitmapCache { get; set; }
        public Color[] HoverBackColors { get; set; }
        public Size ImgSize { get; set; }
        public Point ImgTxtOffset { get; set; }
        public int ImgTxtSpace { get; set; }
        public Image ItemBackgroundImage { get; set; }
        public Image ItemBackgroundImageHover { get; set; }
        public Image ItemBackgroundImageSelected { get; set; }
        public Color[] NormalBackColors { get; set; }
        public Color PageDownTxtColor { get; set; }
        public Color PageHoverTxtColor { get; set; }
        public ePageImagePosition PageImagePosition { get; set; }
        public Color PageNormlTxtColor { get; set; }
        public ContentAlignment PageTextAlign { get; set; }
        public Color[] SelectedBackColors { get; set; }
        public Color UpdownBtnArrowNormalColor { get; set; }
        public Color UpdownBtnArrowPressColor { get; set; }
        public Color UpdownBtnBackColor { get; set; }
        public Color UpdownBtnBorderColor { get; set; }
    }

    /// <summary>
    /// A TabPage that accepts transparent and translucent BackColors.
    /// </summary>
    public class DSkinTabPage : TabPage
    {
        public DSkinTabPage()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Image TabItemImage { get; set; }
    }

    /// <summary>
    /// A Panel that accepts transparent and translucent BackColors.
    /// </summary>
    public class DSkinPanel : Panel
    {
        public DSkinPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }

    /// <summary>
    /// A Panel that hosts a standard control (such as a DataGridView) in a skinned page.
    /// </summary>
    public class ControlHost : Panel
    {
        public ControlHost()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color TransparencyKey { get; set; }
    }

    /// <summary>
    /// A Label that accepts transparent and translucent BackColors.
    /// </summary>
    public class DSkinLabel : Label
    {
    }

    /// <summary>
    /// A NumericUpDown with skin settings that accepts any BackColor.
    /// </summary>
    public class DSkinNumericUpDown : NumericUpDown
    {
        public bool BitmapCache { get; set; }
        public Borders Borders { get; } = new Borders();

        /// <summary>
        /// Accepts any colour; alpha is dropped, as the edit box cannot show through.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A == 255 || value.IsEmpty ? value : Color.FromArgb(value.R, value.G, value.B); }
        }
    }

    /// <summary>
    /// A DataGridView with skin settings.
    /// </summary>
    public class DSkinDataGridView : DataGridView
    {
        public Font ColumnFont { get; set; }
        public Color ColumnSelectForeColor { get; set; }
        public Font HeadFont { get; set; }
        public Color HeadForeColor { get; set; }
        public Color HeadSelectForeColor { get; set; }
        public bool LineNumber { get; set; }
        public Color MouseCellBackColor { get; set; }
        public Image TitleBack { get; set; }
        public Color TitleBackColorBegin { get; set; }
        public Color TitleBackColorEnd { get; set; }
    }

    /// <summary>
    /// A ContextMenuStrip with skin settings.
    /// </summary>
    public class DSkinContextMenuStrip : ContextMenuStrip
    {
        public Color Arrow { get; set; }
        public Color Back { get; set; }
        public int BackRadius { get; set; }
        public Color Base { get; set; }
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
        public Color ItemSplitter { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public bool SkinAllColor { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }
    }

    /// <summary>
    /// A CheckBox with skin settings; accepts transparent and translucent BackColors.
    /// </summary>
    public class DSkinCheckBox : CheckBox
    {
        public Color CheckFlagColor { get; set; }
        public Color CheckFlagColorDisabled { get; set; }
        public Color CheckRectBackColorDisabled { get; set; }
        public Color CheckRectBackColorHighLight { get; set; }
        public Color CheckRectBackColorNormal { get; set; }
        public Color CheckRectBackColorPressed { get; set; }
        public Color CheckRectColor { get; set; }
        public Color CheckRectColorDisabled { get; set; }
        public int CheckRectWidth { get; set; }
        public int InnerPaddingWidth { get; set; }
        public int InnerRectInflate { get; set; }
        public int SpaceBetweenCheckMarkAndText { get; set; }
        public Color TextColorDisabled { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
    }

    /// <summary>
    /// A RadioButton with skin settings and a CheckState that mirrors Checked; buttons in the
    /// same container are mutually exclusive as in Windows Forms.
    /// </summary>
    public class DSkinRadioButton : RadioButton
    {
        /// <summary>
        /// Checked as a CheckState: anything but Unchecked checks the button.
        /// </summary>
        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value != CheckState.Unchecked; }
        }

        public Color CheckFlagColor { get; set; }
        public Color CheckFlagColorDisabled { get; set; }
        public Color CheckRectBackColorDisabled { get; set; }
        public Color CheckRectBackColorHighLight { get; set; }
        public Color CheckRectBackColorNormal { get; set; }
        public Color CheckRectBackColorPressed { get; set; }
        public Color CheckRectColor { get; set; }
        public Color CheckRectColorDisabled { get; set; }
        public int CheckRectWidth { get; set; }
        public Image CheckedHover { get; set; }
        public Image CheckedNormal { get; set; }
        public Image CheckedPressed { get; set; }
        public int InnerPaddingWidth { get; set; }
        public int InnerRectInflate { get; set; }
        public int SpaceBetweenCheckMarkAndText { get; set; }
        public Color TextColorDisabled { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public Image UncheckedHover { get; set; }
        public Image UncheckedNormal { get; set; }
        public Image UncheckedPressed { get; set; }
    }
}
