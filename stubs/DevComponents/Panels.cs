// Stand-in for the DotNetBar panels: PanelEx, TabControlPanel, ExpandablePanel and
// ExpandableSplitter, on the WinForms Panel and Splitter.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Paints WinForms panels and a splitter with the colours kept in the style objects.
    /// StylePainter.Fill returns false when the style has no first back colour or the area is
    /// empty, so PanelEx falls back to the normal background and ExpandablePanel to a dark title
    /// bar. ExpandablePanel shrinks DisplayRectangle by a 26-pixel title strip, so its children lay
    /// out below the title. ExpandableSplitter hides or shows its ExpandableControl on a left click
    /// that moves less than 3 pixels, and it passes mouse events to the Splitter drag only while
    /// expanded.
    /// </summary>
    internal static class StylePainter
    {
        // Fills r with the gradient of the style's back colours and draws its border.
        public static bool Fill(Graphics g, Rectangle r, ItemStyle s)
        {
            Color c1 = s.BackColor1.Color, c2 = s.BackColor2.Color.IsEmpty ? c1 : s.BackColor2.Color;
            if (c1.IsEmpty || r.Width <= 0 || r.Height <= 0)
                return false;
            using (LinearGradientBrush b = new LinearGradientBrush(r, c1, c2, s.GradientAngle))
                g.FillRectangle(b, r);
            if (s.Border != eBorderType.None && !s.BorderColor.Color.IsEmpty)
                using (Pen p = new Pen(s.BorderColor.Color))
                    g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
            return true;
        }
    }

    public class PanelEx : Panel
    {
        private readonly ItemStyle style = new ItemStyle();
        public ItemStyle Style { get { return style; } }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!StylePainter.Fill(e.Graphics, ClientRectangle, style))
                base.OnPaintBackground(e);
        }
    }

    public class TabControlPanel : PanelEx
    {
        // Back-link to the tab that shows this panel; TabItem.AttachedControl is the link that counts.
        public TabItem TabItem { get; set; }
    }

    public class ExpandablePanel : PanelEx
    {
        private const int TitleHeight = 26;
        private readonly ItemStyle titleStyle = new ItemStyle();
        private string titleText = "";
        public ItemStyle TitleStyle { get { return titleStyle; } }
        /// <summary>
        /// Only stored: this stub draws no expand button and the panel never collapses. DotNetBar's
        /// ExpandablePanel collapses to its title bar from that button.
        /// </summary>
        public bool ExpandButtonVisible { get; set; }

        public string TitleText
        {
            get { return titleText; }
            set { titleText = value ?? ""; Invalidate(); }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + TitleHeight, r.Width, Math.Max(0, r.Height - TitleHeight));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(0, 0, Width, TitleHeight);
            if (!StylePainter.Fill(e.Graphics, r, titleStyle))
                e.Graphics.FillRectangle(SystemBrushes.ControlDark, r);
            using (StringFormat f = new StringFormat { Alignment = titleStyle.Alignment, LineAlignment = StringAlignment.Center })
            using (Brush b = new SolidBrush(ForeColor))
                e.Graphics.DrawString(titleText, Font, b, r, f);
        }
    }

    // A splitter that also collapses: Expanded shows or hides ExpandableControl, a click toggles it.
    public class ExpandableSplitter : Splitter
    {
        private bool expanded = true;
        private Control control;
        private Point downAt;

        public ExpandableSplitter()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Control ExpandableControl
        {
            get { return control; }
            set
            {
                control = value;
                if (value != null && !expanded)
                    value.Visible = false;
            }
        }

        public eSplitterStyle Style { get; set; }

        // Keeps its thickness when docked to another side, as the control it stands in for does.
        public override DockStyle Dock
        {
            get { return base.Dock; }
            set
            {
                int thickness = base.Dock == DockStyle.Top || base.Dock == DockStyle.Bottom ? Height : Width;
                base.Dock = value;
                if (value == DockStyle.Top || value == DockStyle.Bottom)
                    Height = thickness;
                else
                    Width = thickness;
            }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                if (control != null)
                    control.Visible = value;
                Invalidate();
            }
        }

        public Color BackColor2 { get; set; }
        public Color ExpandFillColor { get; set; }
        public Color ExpandLineColor { get; set; }
        public Color GripDarkColor { get; set; }
        public Color GripLightColor { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public Color HotExpandFillColor { get; set; }
        public Color HotExpandLineColor { get; set; }
        public Color HotGripDarkColor { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            downAt = e.Location;
            if (expanded)
                base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (expanded)
                base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && Math.Abs(e.X - downAt.X) < 3 && Math.Abs(e.Y - downAt.Y) < 3)
                Expanded = !expanded;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
                return;
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            Color c2 = BackColor2.IsEmpty ? BackColor : BackColor2;
            using (LinearGradientBrush b = new LinearGradientBrush(r, BackColor, c2, vertical ? 0f : 90f))
                e.Graphics.FillRectangle(b, r);
            // Grip dots in the middle show where to click.
            using (Brush grip = new SolidBrush(GripDarkColor.IsEmpty ? SystemColors.ControlDark : GripDarkColor))
                for (int i = -2; i <= 2; i++)
                {
                    int x = vertical ? r.Width / 2 - 1 : r.Width / 2 + i * 5, y = vertical ? r.Height / 2 + i * 5 : r.Height / 2 - 1;
                    e.Graphics.FillRectangle(grip, x, y, 2, 2);
                }
        }
    }
}
