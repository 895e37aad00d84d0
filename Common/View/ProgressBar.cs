/*
 * A custom-painted seek bar. Value and Maximum set the filled width, and mouse input turns an x
 * position back into a Value. A left press starts a drag, mouse moves seek while it lasts, and
 * release ends it. Progress is clamped to 0–1 only when it is drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Common.View
{
    /// <summary>
    /// The play position bar of the replay tool bar: shows Value of Maximum, and a click or drag
    /// on it moves Value there and raises ValueChanged (a seek); setting Value in code raises
    /// nothing. Progress is a second mark (0-1) drawn under the bar.
    /// </summary>
    public class ProgressBar : Control
    {
        private readonly ElementStyle _backgroundStyle = new ElementStyle();
        private int _value;
        private int _maximum = 100;
        private float _progress;
        private bool _dragging;

        public ProgressBar()
        {
            // Double buffering with full user painting avoids flicker while the bar repaints on
            // each drag step. ResizeRedraw repaints the whole bar when its width changes.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        public event EventHandler ValueChanged;

        public ElementStyle BackgroundStyle { get { return _backgroundStyle; } }

        public int Maximum
        {
            get { return _maximum; }
            // A negative maximum becomes 0, and Value is pulled down so it never exceeds the new
            // Maximum.
            set { _maximum = Math.Max(0, value); _value = Math.Min(_value, _maximum); Invalidate(); }
        }

        public int Value
        {
            get { return _value; }
            set { _value = Math.Max(0, Math.Min(value, _maximum)); Invalidate(); }
        }

        public float Progress
        {
            get { return _progress; }
            set { _progress = value; Invalidate(); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A disabled bar or a button other than left never starts a drag, so SeekTo returns at
            // once.
            _dragging = Enabled && e.Button == MouseButtons.Left;
            SeekTo(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SeekTo(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragging = false;
            base.OnMouseUp(e);
        }

        private void SeekTo(int x)
        {
            if (!_dragging || Width <= 0)
            {
                return;
            }
            // Clamps x to 0..Width and scales it to 0..Maximum; the long cast keeps x * _maximum
            // from overflowing. Example: Width 200, Maximum 1000 and x 50 give 50 * 1000 / 200 =
            // 250, and an x past the right edge gives 1000.
            int v = (int)((long)Math.Max(0, Math.Min(x, Width)) * _maximum / Width);
            // An event is raised only when the position actually changes, so moving within one
            // step raises nothing.
            if (v != _value)
            {
                Value = v;
                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, r);
            if (_maximum > 0)
            {
                // With Maximum 0 the fill is skipped, which also avoids a division by zero.
                int w = (int)((long)r.Width * _value / _maximum);
                e.Graphics.FillRectangle(Enabled ? SystemBrushes.Highlight : SystemBrushes.GrayText, 0, 0, w, r.Height);
            }
            // Progress 0.5 on a 200-pixel bar draws the bottom line from 0 to 100. Values outside
            // 0–1 draw as empty or full.
            int p = (int)(r.Width * Math.Max(0f, Math.Min(1f, _progress)));
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, r.Height - 1, p, r.Height - 1);
        }
    }
}
