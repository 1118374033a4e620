// Stand-in for the DSkin skin library: a drawn horizontal slider.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    /// <summary>
    /// A horizontal slider from Minimum to Maximum (Minimum may be negative) that the user clicks
    /// or drags. Value is clamped to the range and ValueChanged is raised only when it changes.
    /// MouseDown, MouseMove and MouseUp are raised after Value has followed the mouse (while the
    /// left button is held). Accepts transparent and translucent BackColors.
    /// </summary>
    public class DSkinTrackBar : Control
    {
        private int _minimum;
        private int _maximum = 100;
        private int _value;
        private bool _dragging;
        private bool _hover;

        public DSkinTrackBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
        }

        /// <summary>
        /// Raised when Value changes, by code or by the mouse.
        /// </summary>
        public event EventHandler ValueChanged;

        public int InnerPadding { get; set; }
        public bool IsEllipsePointButton { get; set; } = true;
        public Color MainLineBorderColor { get; set; }
        public int MainLineBorderWidth { get; set; }

        /// <summary>
        /// Colour of the line after the point button.
        /// </summary>
        public Color MainLineColorDown { get; set; } = Color.White;

        /// <summary>
        /// Colour of the line up to the point button.
        /// </summary>
        public Color MainLineColorUp { get; set; } = Color.Orange;
        public int MainLineWidth { get; set; } = 4;
        /// <summary>
        /// Orientation is stored but never read, so this stub always draws and maps the mouse
        /// horizontally, whereas the library's slider can also run vertically.
        /// </summary>
        public Orientation Orientation { get; set; }
        public Color PointButtonBorderColor { get; set; }
        public int PointButtonBorderWidth { get; set; }
        public Color PointButtonHoverColor { get; set; } = Color.White;
        public Image PointButtonHoverImage { get; set; }
        public Color PointButtonNormalColor { get; set; } = Color.Silver;
        public Image PointButtonNormalImage { get; set; }
        public Color PointButtonPressColor { get; set; } = Color.Gray;
        public Image PointButtonPressImage { get; set; }
        public Size PointButtonSize { get; set; } = new Size(10, 10);

        public int Minimum
        {
            get { return _minimum; }
            set
            {
                _minimum = value;
                _maximum = Math.Max(_maximum, value);
                Value = _value;
                Repaint();
            }
        }

        public int Maximum
        {
            get { return _maximum; }
            set
            {
                _maximum = value;
                _minimum = Math.Min(_minimum, value);
                Value = _value;
                Repaint();
            }
        }

        /// <summary>
        /// The current value; values outside Minimum..Maximum are clamped.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set
            {
                value = Math.Max(_minimum, Math.Min(_maximum, value));
                if (value != _value)
                {
                    _value = value;
                    Repaint();
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private void Repaint()
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke((MethodInvoker)Invalidate);
            }
            else
            {
                Invalidate();
            }
        }

        private int TrackLength
        {
            get { return Math.Max(1, Width - 2 * InnerPadding); }
        }

        private int ValueToX(int value)
        {
            return InnerPadding + (int)((long)(value - _minimum) * TrackLength / Math.Max(1, _maximum - _minimum));
        }

        private int XToValue(int x)
        {
            int pos = Math.Max(0, Math.Min(TrackLength, x - InnerPadding));
            return _minimum + (int)Math.Round((double)pos * (_maximum - _minimum) / TrackLength);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            DSkinBaseControl.PaintSkinBackground(this, e.Graphics, InvokePaintBackground, InvokePaint);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int at = ValueToX(_value);
            int lw = Math.Max(1, MainLineWidth);
            int y = (Height - lw) / 2;
            DuiBaseControl.Fill(g, MainLineColorUp, new Rectangle(InnerPadding, y, at - InnerPadding, lw));
            DuiBaseControl.Fill(g, MainLineColorDown, new Rectangle(at, y, InnerPadding + TrackLength - at, lw));
            Size ps = PointButtonSize;
            Rectangle knob = new Rectangle(at - ps.Width / 2, (Height - ps.Height) / 2, ps.Width, ps.Height);
            Image img = (_dragging ? PointButtonPressImage : _hover ? PointButtonHoverImage : null) ?? PointButtonNormalImage;
            if (img != null)
            {
                g.DrawImage(img, knob);
                return;
            }
            using (SolidBrush brush = new SolidBrush(_dragging ? PointButtonPressColor : _hover ? PointButtonHoverColor : PointButtonNormalColor))
            {
                if (IsEllipsePointButton)
                {
                    g.FillEllipse(brush, knob);
                }
                else
                {
                    g.FillRectangle(brush, knob);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _dragging = true;
                Value = XToValue(e.X);
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_dragging)
            {
                Value = XToValue(e.X);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_dragging && e.Button == MouseButtons.Left)
            {
                Value = XToValue(e.X);
                _dragging = false;
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }
    }
}
