// Stand-in for the DotNetBar ButtonX (a Button that can pop up a menu of sub-items) and LabelX
// (a Label aligned by StringAlignment).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Paints a small arrow and opens the sub-items in a ContextMenuStrip. Style, FocusCuesEnabled,
    /// ImageFixedSize and Shape are only stored, and ColorTable sets one flat BackColor, whereas
    /// DotNetBar draws its own themed button.
    /// </summary>
    public class ButtonX : Button
    {
        private const int ArrowWidth = 14;
        private readonly SubItemsCollection subItems;
        private ContextMenuStrip popup;
        private ToolTip tip;
        private string tooltip = "";
        private int mouseX = -1;
        private bool backColorSet;
        private eButtonColor colorTable;
        private eImagePosition imagePosition;

        public ButtonX()
        {
            subItems = new SubItemsCollection(Invalidate);
        }

        public SubItemsCollection SubItems { get { return subItems; } }
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public Size ImageFixedSize { get; set; }
        public ShapeDescriptor Shape { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public ePopupSide PopupSide { get; set; }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; backColorSet = true; }
        }

        // The colour table gives the button its background unless BackColor was set.
        public eButtonColor ColorTable
        {
            get { return colorTable; }
            set
            {
                colorTable = value;
                if (backColorSet)
                    return;
                switch (value)
                {
                    case eButtonColor.Office2007WithBackground: base.BackColor = Color.FromArgb(96, 110, 140); break;
                    case eButtonColor.BlueWithBackground: base.BackColor = Color.FromArgb(70, 120, 190); break;
                    case eButtonColor.BlueOrb: base.BackColor = Color.FromArgb(60, 105, 175); break;
                    case eButtonColor.OrangeWithBackground: base.BackColor = Color.FromArgb(225, 140, 50); break;
                }
            }
        }

        public eImagePosition ImagePosition
        {
            get { return imagePosition; }
            set
            {
                imagePosition = value;
                TextImageRelation = value == eImagePosition.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
            }
        }

        public string Tooltip
        {
            get { return tooltip; }
            set
            {
                tooltip = value ?? "";
                if (tip == null)
                    tip = new ToolTip();
                tip.SetToolTip(this, tooltip);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            mouseX = e.X;
            base.OnMouseDown(e);
        }

        // With sub-items, a click on the arrow part (or anywhere, with AutoExpandOnClick) opens
        // the menu instead of raising Click.
        protected override void OnClick(EventArgs e)
        {
            bool onArrow = mouseX >= Width - ArrowWidth;
            mouseX = -1;
            if (subItems.Count > 0 && (AutoExpandOnClick || onArrow))
                ShowPopup();
            else
                base.OnClick(e);
        }

        private void ShowPopup()
        {
            if (popup == null)
                popup = new ContextMenuStrip();
            subItems.AddViews(popup.Items, true);
            if (PopupSide == ePopupSide.Left)
                popup.Show(this, new Point(0, 0), ToolStripDropDownDirection.Left);
            else
                popup.Show(this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (subItems.Count == 0)
                return;
            int x = Width - ArrowWidth / 2 - 1, y = Height / 2;
            using (Brush b = new SolidBrush(ForeColor))
                e.Graphics.FillPolygon(b, new[] { new Point(x - 3, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (popup != null)
                    popup.Dispose();
                if (tip != null)
                    tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class LabelX : Label
    {
        /// <summary>
        /// BackgroundStyle is kept but never read, so its settings do not change how the label
        /// looks, unlike in DotNetBar.
        /// </summary>
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private StringAlignment alignment = StringAlignment.Near, lineAlignment = StringAlignment.Center;

        public LabelX()
        {
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }

        public StringAlignment TextAlignment
        {
            get { return alignment; }
            set { alignment = value; Align(); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return lineAlignment; }
            set { lineAlignment = value; Align(); }
        }

        private void Align()
        {
            // ContentAlignment values are 1, 2, 4 per row, rows shifted by 4 bits.
            int column = alignment == StringAlignment.Near ? 1 : alignment == StringAlignment.Center ? 2 : 4;
            int row = lineAlignment == StringAlignment.Near ? 0 : lineAlignment == StringAlignment.Center ? 4 : 8;
            TextAlign = (ContentAlignment)(column << row);
        }
    }
}
