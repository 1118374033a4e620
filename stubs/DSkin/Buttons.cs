// Stand-in for the DSkin skin library: skinned button, drag bar and text box.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    /// <summary>
    /// Where a DSkinDragBar sits on its form.
    /// </summary>
    public enum DragBarPositions
    {
        BottomRight
    }

    /// <summary>
    /// A flat-drawn Button. When NormalImage, HoverImage or PressedImage is set it shows the image
    /// of the mouse state; otherwise it fills BaseColor (HoverColor or PressColor when set and the
    /// mouse is over or pressing it), then draws Image and Text. Accepts transparent BackColors.
    /// </summary>
    public class DSkinButton : Button
    {
        private Image _normalImage;
        private Image _hoverImage;
        private Image _pressedImage;
        private bool _hover;
        private bool _pressed;

        public DSkinButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public bool AdaptImage { get; set; }
        public Color BaseColor { get; set; }
        public Color ButtonBorderColor { get; set; }
        public int ButtonBorderWidth { get; set; }
        public ButtonStyles ButtonStyle { get; set; }
        public Color HoverColor { get; set; }
        public bool IsPureColor { get; set; }
        public Color PressColor { get; set; }
        /// <summary>
        /// Radius is stored but never used here, so this stub always paints square corners, whereas
        /// the library's button rounds its corners by Radius.
        /// </summary>
        public int Radius { get; set; }
        public bool ShowButtonBorder { get; set; }

        public Padding TextInnerPadding { get; set; }
        public int TextPadding { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }

        public Image NormalImage
        {
            get { return _normalImage; }
            set { SetImage(ref _normalImage, value); }
        }

        public Image HoverImage
        {
            get { return _hoverImage; }
            set { SetImage(ref _hoverImage, value); }
        }

        public Image PressedImage
        {
            get { return _pressedImage; }
            set { SetImage(ref _pressedImage, value); }
        }

        private void SetImage(ref Image field, Image value)
        {
            field = value;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            DSkinBaseControl.PaintSkinBackground(this, g, InvokePaintBackground, InvokePaint);
            Rectangle r = ClientRectangle;
            bool pressed = _pressed && _hover;
            Image state = (pressed ? _pressedImage : _hover ? _hoverImage : null) ?? _normalImage;
            if (state != null)
            {
                g.DrawImage(state, AdaptImage ? r : DuiBaseControl.Align(r, state.Size, ImageAlign));
                return;
            }
            Color fill = pressed ? PressColor : _hover ? HoverColor : Color.Empty;
            DuiBaseControl.Fill(g, fill.IsEmpty ? BaseColor : fill, r);
            if (Image != null)
            {
                g.DrawImage(Image, DuiBaseControl.Align(r, Image.Size, ImageAlign));
            }
            if (ShowButtonBorder && ButtonBorderWidth > 0 && ButtonBorderColor.A > 0)
            {
                using (Pen pen = new Pen(ButtonBorderColor, ButtonBorderWidth))
                {
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
            Padding p = TextInnerPadding;
            Rectangle tr = new Rectangle(p.Left, p.Top, Width - p.Horizontal, Height - p.Vertical);
            DuiBaseControl.DrawText(g, Text, Font, Enabled ? ForeColor : SystemColors.GrayText, tr, TextAlign);
        }

        private void SetState(bool hover, bool pressed)
        {
            if (hover != _hover || pressed != _pressed)
            {
                _hover = hover;
                _pressed = pressed;
                Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            SetState(true, _pressed);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetState(false, _pressed);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SetState(true, _pressed || e.Button == MouseButtons.Left);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            SetState(_hover, false);
            base.OnMouseUp(e);
        }
    }

    /// <summary>
    /// A small grip at the bottom right of a form whose drag resizes the form.
    /// </summary>
    public class DSkinDragBar : DSkinButton
    {
        private Point _dragStart;
        private Size _sizeStart;
        private bool _dragging;

        public DSkinDragBar()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            Cursor = Cursors.SizeNWSE;
        }

        public Borders Borders { get; } = new Borders();
        public DragBarPositions DragBarPosition { get; set; }
        public Padding DrawButtonSudokuPadding { get; set; }

        public bool DrawDragBar { get; set; } = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DrawDragBar)
            {
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    for (int i = 0; i < 3; i++)
                    {
                        for (int j = 0; j <= i; j++)
                        {
                            e.Graphics.FillRectangle(brush, Width - 3 - j * 3, Height - 3 - (i - j) * 3, 2, 2);
                        }
                    }
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Form form = FindForm();
            _dragging = e.Button == MouseButtons.Left && form != null && form.WindowState == FormWindowState.Normal;
            _dragStart = Cursor.Position;
            _sizeStart = form?.Size ?? Size.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging)
            {
                Point p = Cursor.Position;
                FindForm().Size = new Size(_sizeStart.Width + p.X - _dragStart.X, _sizeStart.Height + p.Y - _dragStart.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragging = false;
            base.OnMouseUp(e);
        }
    }

    /// <summary>
    /// A TextBox that shows WaterText (in WaterFont) while it is empty and not focused. Any
    /// BackColor is accepted; alpha is dropped, as an edit box cannot show through.
    /// </summary>
    public class DSkinTextBox : TextBox
    {
        public bool BitmapCache { get; set; }
        public Color BorderColor { get; set; }
        public Color TransparencyKey { get; set; }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A == 255 || value.IsEmpty ? value : Color.FromArgb(value.R, value.G, value.B); }
        }

        /// <summary>
        /// The hint shown while the box is empty and unfocused.
        /// </summary>
        public string WaterText { get; set; }

        public Font WaterFont { get; set; }

        public Point WaterTextOffset { get; set; }

        /// <summary>
        /// Draws the hint over the edit box after it has painted (WM_PAINT).
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && TextLength == 0 && !Focused && !string.IsNullOrEmpty(WaterText))
            {
                using (Graphics g = CreateGraphics())
                {
                    Rectangle r = ClientRectangle;
                    r.Offset(WaterTextOffset.X + 1, WaterTextOffset.Y);
                    TextRenderer.DrawText(g, WaterText, WaterFont ?? Font, r, SystemColors.GrayText,
                        TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis | (Multiline ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine));
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }
    }
}
