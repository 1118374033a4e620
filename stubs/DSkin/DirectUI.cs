// Stand-in for the DSkin skin library: windowless (DirectUI) elements drawn by a host control.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.DirectUI
{
    /// <summary>
    /// How a skinned button draws its background.
    /// </summary>
    public enum ButtonStyles
    {
        Rectangle,
        BackgroundBox
    }

    /// <summary>
    /// Mouse data of a click on a windowless element; X and Y are relative to the element.
    /// </summary>
    public class DuiMouseEventArgs : MouseEventArgs
    {
        public DuiMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
        }
    }

    /// <summary>
    /// A windowless element drawn and hit-tested by its host (DSkinBaseControl). Changing a
    /// visual property repaints the host, from any thread.
    /// </summary>
    public class DuiBaseControl
    {
        private Point _location;
        private Size _size = new Size(100, 23);
        private Padding _margin;
        private string _text = string.Empty;
        private Font _font = Control.DefaultFont;
        private Color _foreColor = Color.Black;

        public string Name { get; set; }
        public AnchorStyles Anchor { get; set; } = AnchorStyles.Top | AnchorStyles.Left;
        public Cursor Cursor { get; set; }
        public Common.Borders Borders { get; } = new Common.Borders();
        public bool CanFocus { get; set; }
        public bool DesignModeCanSelect { get; set; }

        internal Control Host { get; set; }

        public Point Location
        {
            get { return _location; }
            set { Set(ref _location, value); }
        }

        public Size Size
        {
            get { return _size; }
            set { Set(ref _size, value, true); }
        }

        public Padding Margin
        {
            get { return _margin; }
            set { Set(ref _margin, value, true); }
        }

        public string Text
        {
            get { return _text; }
            set { Set(ref _text, value ?? string.Empty); }
        }

        public Font Font
        {
            get { return _font; }
            set { Set(ref _font, value ?? Control.DefaultFont); }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { Set(ref _foreColor, value); }
        }

        internal Rectangle Bounds
        {
            get { return new Rectangle(_location, _size); }
            set
            {
                _location = value.Location;
                _size = value.Size;
                Refresh(true);
            }
        }

        /// <summary>
        /// Raised when the element is pressed and released in its host.
        /// </summary>
        public event EventHandler<DuiMouseEventArgs> MouseClick;

        internal void OnMouseClick(DuiMouseEventArgs e)
        {
            MouseClick?.Invoke(this, e);
        }

        /// <summary>
        /// Draws the element at its bounds; the host passes the mouse state over it.
        /// </summary>
        internal virtual void Paint(Graphics g, bool hover, bool pressed)
        {
        }

        internal virtual void OnVisualChanged()
        {
        }

        /// <summary>
        /// Assigns a visual property; when it changed, repaints the host (laying it out first
        /// when the change can move other elements).
        /// </summary>
        internal void Set<T>(ref T field, T value, bool layout = false)
        {
            if (!Equals(field, value))
            {
                field = value;
                OnVisualChanged();
                Refresh(layout);
            }
        }

        private void Refresh(bool layout)
        {
            Control host = Host;
            if (host == null || host.IsDisposed)
            {
                return;
            }
            MethodInvoker update = () =>
            {
                if (layout)
                {
                    host.PerformLayout();
                }
                host.Invalidate();
            };
            if (host.IsHandleCreated && host.InvokeRequired)
            {
                host.BeginInvoke(update);
            }
            else
            {
                update();
            }
        }

        /// <summary>
        /// Draws text with GDI+ (so it blends on translucent backgrounds), aligned in the rectangle.
        /// </summary>
        internal static void DrawText(Graphics g, string text, Font font, Color color, Rectangle rect, ContentAlignment align)
        {
            if (string.IsNullOrEmpty(text) || color.A == 0)
            {
                return;
            }
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
            using (SolidBrush brush = new SolidBrush(color))
            {
                int a = (int)align;
                sf.Alignment = (a & 0x444) != 0 ? StringAlignment.Far : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
                sf.LineAlignment = a >= 0x100 ? StringAlignment.Far : a >= 0x10 ? StringAlignment.Center : StringAlignment.Near;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(text, font, brush, rect, sf);
            }
        }

        internal static Rectangle Align(Rectangle bounds, Size size, ContentAlignment align)
        {
            int a = (int)align;
            int x = (a & 0x444) != 0 ? bounds.Right - size.Width : (a & 0x222) != 0 ? bounds.X + (bounds.Width - size.Width) / 2 : bounds.X;
            int y = a >= 0x100 ? bounds.Bottom - size.Height : a >= 0x10 ? bounds.Y + (bounds.Height - size.Height) / 2 : bounds.Y;
            return new Rectangle(new Point(x, y), size);
        }

        internal static void Fill(Graphics g, Color color, Rectangle rect)
        {
            if (color.A > 0)
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, rect);
                }
            }
        }
    }

    /// <summary>
    /// A windowless button: shows NormalImage, HoverImage or PressedImage by mouse state (over
    /// HoverColor or PressColor when set), then its Text.
    /// </summary>
    public class DuiButton : DuiBaseControl
    {
        private Image _normalImage;
        private Image _hoverImage;
        private Image _pressedImage;
        private Color _hoverColor;
        private Color _pressColor;

        public bool AdaptImage { get; set; }
        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleCenter;

        public Image NormalImage
        {
            get { return _normalImage; }
            set { Set(ref _normalImage, value); }
        }

        public Image HoverImage
        {
            get { return _hoverImage; }
            set { Set(ref _hoverImage, value); }
        }

        public Image PressedImage
        {
            get { return _pressedImage; }
            set { Set(ref _pressedImage, value); }
        }

        public Color HoverColor
        {
            get { return _hoverColor; }
            set { Set(ref _hoverColor, value); }
        }

        public Color PressColor
        {
            get { return _pressColor; }
            set { Set(ref _pressColor, value); }
        }

        public ContentAlignment TextAlign { get; set; } = ContentAlignment.MiddleCenter;

        internal virtual Rectangle TextBounds
        {
            get { return Bounds; }
        }

        internal override void Paint(Graphics g, bool hover, bool pressed)
        {
            Rectangle r = Bounds;
            Fill(g, pressed ? PressColor : hover ? HoverColor : Color.Empty, r);
            Image img = (pressed ? _pressedImage : hover ? _hoverImage : null) ?? _normalImage;
            if (img != null)
            {
                g.DrawImage(img, AdaptImage ? r : Align(r, img.Size, ImageAlign));
            }
            PaintContent(g);
            DrawText(g, Text, Font, ForeColor, TextBounds, TextAlign);
        }

        internal virtual void PaintContent(Graphics g)
        {
        }
    }

    /// <summary>
    /// A windowless text label; with AutoSize its Size follows the text.
    /// </summary>
    public class DuiLabel : DuiBaseControl
    {
        private bool _autoSize;

        public bool DesignModeCanResize { get; set; }
        public ContentAlignment TextAlign { get; set; } = ContentAlignment.TopLeft;

        public bool AutoSize
        {
            get { return _autoSize; }
            set { Set(ref _autoSize, value); }
        }

        internal override void OnVisualChanged()
        {
            if (_autoSize)
            {
                Size s = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Font, Size.Empty, TextFormatFlags.NoPadding);
                Size = new Size(s.Width + 2, s.Height);
            }
        }

        internal override void Paint(Graphics g, bool hover, bool pressed)
        {
            Rectangle r = Bounds;
            r.Width += 1;
            DrawText(g, Text, Font, ForeColor, r, TextAlign);
        }
    }

    /// <summary>
    /// The elements of a host control in drawing order; changes repaint the host.
    /// </summary>
    public class DuiControlCollection : Collection<DuiBaseControl>
    {
        private readonly Control _owner;

        internal DuiControlCollection(Control owner)
        {
            _owner = owner;
        }

        public void AddRange(DuiBaseControl[] items)
        {
            foreach (DuiBaseControl item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, DuiBaseControl item)
        {
            base.InsertItem(index, item);
            item.Host = _owner;
            _owner.PerformLayout();
            _owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _owner.PerformLayout();
            _owner.Invalidate();
        }
    }
}
