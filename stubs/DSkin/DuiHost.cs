// Stand-in for the DSkin skin library: controls that host and draw windowless DirectUI elements.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    /// <summary>
    /// A control that draws its DUIControls, keeps their Anchor when it is resized, shows the
    /// hovered element's Cursor and raises an element's MouseClick when it is clicked.
    /// Accepts transparent and translucent BackColors.
    /// </summary>
    public class DSkinBaseControl : Control
    {
        private Size _lastSize;
        private DuiBaseControl _hover;
        private DuiBaseControl _pressed;
        private Cursor _ownCursor;

        public DSkinBaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            DUIControls = new DuiControlCollection(this);
            _lastSize = Size;
        }

        /// <summary>
        /// The hosted elements, drawn in order (later ones on top).
        /// </summary>
        public DuiControlCollection DUIControls { get; }

        public Borders Borders { get; } = new Borders();

        /// <summary>
        /// Moves or stretches the elements by their Anchor.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            int dx = Width - _lastSize.Width;
            int dy = Height - _lastSize.Height;
            _lastSize = Size;
            foreach (DuiBaseControl c in DUIControls)
            {
                Rectangle r = c.Bounds;
                int x = r.X, y = r.Y, w = r.Width, h = r.Height;
                ApplyAnchor(ref x, ref w, dx, c.Anchor, AnchorStyles.Left, AnchorStyles.Right);
                ApplyAnchor(ref y, ref h, dy, c.Anchor, AnchorStyles.Top, AnchorStyles.Bottom);
                if (r != new Rectangle(x, y, w, h))
                {
                    c.Bounds = new Rectangle(x, y, w, h);
                }
            }
            base.OnSizeChanged(e);
        }

        private static void ApplyAnchor(ref int pos, ref int len, int delta, AnchorStyles a, AnchorStyles near, AnchorStyles far)
        {
            bool n = (a & near) != 0, f = (a & far) != 0;
            if (n && f)
            {
                len = Math.Max(0, len + delta);
            }
            else if (f)
            {
                pos += delta;
            }
            else if (!n)
            {
                pos += delta / 2;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintElements(e.Graphics, e.ClipRectangle);
        }

        private void PaintElements(Graphics g, Rectangle clip)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (DuiBaseControl c in DUIControls)
            {
                if (c.Bounds.IntersectsWith(clip))
                {
                    GraphicsState state = g.Save();
                    g.SetClip(c.Bounds, CombineMode.Intersect);
                    c.Paint(g, c == _hover, c == _pressed && c == _hover);
                    g.Restore(state);
                }
            }
        }

        /// <summary>
        /// Also repaints the siblings in front that show this control through a transparent
        /// background.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            for (int i = Parent == null ? -1 : Parent.Controls.GetChildIndex(this) - 1; i >= 0; i--)
            {
                Control c = Parent.Controls[i];
                if (c.BackColor.A < 255 && c.Bounds.IntersectsWith(Bounds))
                {
                    c.Invalidate();
                }
            }
        }

        /// <summary>
        /// Paints the background of a control whose BackColor may be transparent: the parent,
        /// then the DSkinBaseControls behind the control (so a slider laid over a translucent
        /// bar shows that bar), then the control's own BackColor.
        /// </summary>
        /// <param name="c">The control being painted.</param>
        /// <param name="g">Its graphics.</param>
        /// <param name="paintBackground">The caller's InvokePaintBackground.</param>
        /// <param name="paint">The caller's InvokePaint.</param>
        internal static void PaintSkinBackground(Control c, Graphics g, Action<Control, PaintEventArgs> paintBackground,
            Action<Control, PaintEventArgs> paint)
        {
            Control parent = c.Parent;
            if (c.BackColor.A < 255 && parent != null)
            {
                GraphicsState state = g.Save();
                g.TranslateTransform(-c.Left, -c.Top);
                PaintEventArgs pe = new PaintEventArgs(g, c.Bounds);
                paintBackground(parent, pe);
                paint(parent, pe);
                g.Restore(state);
                for (int i = parent.Controls.Count - 1; i > parent.Controls.GetChildIndex(c); i--)
                {
                    DSkinBaseControl s = parent.Controls[i] as DSkinBaseControl;
                    if (s != null && s.Visible && s.Bounds.IntersectsWith(c.Bounds))
                    {
                        state = g.Save();
                        g.TranslateTransform(s.Left - c.Left, s.Top - c.Top);
                        Rectangle r = new Rectangle(Point.Empty, s.Size);
                        g.IntersectClip(r);
                        DuiBaseControl.Fill(g, s.BackColor, r);
                        s.PaintElements(g, r);
                        g.Restore(state);
                    }
                }
            }
            DuiBaseControl.Fill(g, c.BackColor, c.ClientRectangle);
        }

        private DuiBaseControl HitTest(Point p)
        {
            for (int i = DUIControls.Count - 1; i >= 0; i--)
            {
                if (DUIControls[i].Bounds.Contains(p))
                {
                    return DUIControls[i];
                }
            }
            return null;
        }

        private void SetHover(DuiBaseControl c)
        {
            if (c != _hover)
            {
                if (_hover == null)
                {
                    _ownCursor = Cursor;
                }
                _hover = c;
                Cursor = c == null ? _ownCursor : c.Cursor ?? _ownCursor;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            SetHover(HitTest(e.Location));
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetHover(null);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SetHover(HitTest(e.Location));
            _pressed = _hover;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            DuiBaseControl pressed = _pressed;
            _pressed = null;
            SetHover(HitTest(e.Location));
            Invalidate();
            base.OnMouseUp(e);
            if (pressed != null && pressed == _hover)
            {
                OnElementClick(pressed, new DuiMouseEventArgs(e.Button, 1, e.X - pressed.Location.X, e.Y - pressed.Location.Y, 0));
            }
        }

        internal virtual void OnElementClick(DuiBaseControl element, DuiMouseEventArgs e)
        {
            element.OnMouseClick(e);
        }
    }

    /// <summary>
    /// A bar of DSkinTabItems stacked in order (down the bar when Orientation is Vertical).
    /// Clicking an item whose TabPage is set selects that page in TabControl.
    /// </summary>
    public class DSkinTabBar : DSkinBaseControl
    {
        private TabControl _tabControl;
        private Orientation _orientation;

        public DuiControlCollection Items
        {
            get { return DUIControls; }
        }

        /// <summary>
        /// When true the bar stacks the items; otherwise their Locations are kept.
        /// </summary>
        public bool EnabledLayoutContent { get; set; } = true;

        public Orientation Orientation
        {
            get { return _orientation; }
            set
            {
                _orientation = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// The tab control whose pages the items select.
        /// </summary>
        public TabControl TabControl
        {
            get { return _tabControl; }
            set
            {
                if (_tabControl != null)
                {
                    _tabControl.SelectedIndexChanged -= TabControlSelectedIndexChanged;
                }
                _tabControl = value;
                if (_tabControl != null)
                {
                    _tabControl.SelectedIndexChanged += TabControlSelectedIndexChanged;
                }
                Invalidate();
            }
        }

        private void TabControlSelectedIndexChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (!EnabledLayoutContent)
            {
                return;
            }
            int pos = 0;
            bool vertical = _orientation == Orientation.Vertical;
            foreach (DuiBaseControl c in Items)
            {
                Padding m = c.Margin;
                pos += vertical ? m.Top : m.Left;
                c.Location = vertical ? new Point(m.Left, pos) : new Point(pos, m.Top);
                pos += vertical ? c.Size.Height + m.Bottom : c.Size.Width + m.Right;
            }
            Invalidate();
        }

        internal override void OnElementClick(DuiBaseControl element, DuiMouseEventArgs e)
        {
            DSkinTabItem item = element as DSkinTabItem;
            if (item?.TabPage != null && _tabControl != null && _tabControl.TabPages.Contains(item.TabPage))
            {
                _tabControl.SelectedTab = item.TabPage;
            }
            base.OnElementClick(element, e);
        }
    }

    /// <summary>
    /// An item of a DSkinTabBar: a DuiButton with an Image and the TabPage it selects. The item
    /// of the selected page is drawn with PressColor, a hovered one with HoverColor.
    /// </summary>
    public class DSkinTabItem : DuiButton
    {
        private Image _image;

        public DSkinTabItem()
        {
            TextAlign = ContentAlignment.MiddleLeft;
            ImageAlign = ContentAlignment.MiddleLeft;
        }

        public ButtonStyles ButtonStyle { get; set; }
        public int ButtonBorderWidth { get; set; }
        public bool IsPureColor { get; set; }
        public int Radius { get; set; }

        /// <summary>
        /// The page selected when the item is clicked (null for a heading).
        /// </summary>
        public TabPage TabPage { get; set; }

        public Image Image
        {
            get { return _image; }
            set { Set(ref _image, value); }
        }

        public Point ImageOffset { get; set; }
        public Size ImageSize { get; set; }
        public Padding TextInnerPadding { get; set; }

        internal override Rectangle TextBounds
        {
            get
            {
                Padding p = TextInnerPadding;
                Rectangle r = Bounds;
                return new Rectangle(r.X + p.Left, r.Y + p.Top, r.Width - p.Horizontal, r.Height - p.Vertical);
            }
        }

        internal override void Paint(Graphics g, bool hover, bool pressed)
        {
            TabControl tc = (Host as DSkinTabBar)?.TabControl;
            bool selected = TabPage != null && tc != null && tc.SelectedTab == TabPage;
            base.Paint(g, hover && !selected, pressed || selected);
        }

        internal override void PaintContent(Graphics g)
        {
            if (_image != null)
            {
                Rectangle r = Align(Bounds, ImageSize.IsEmpty ? _image.Size : ImageSize, ImageAlign);
                r.Offset(ImageOffset);
                g.DrawImage(_image, r);
            }
        }
    }
}
