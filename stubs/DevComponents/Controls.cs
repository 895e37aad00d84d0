// Stand-in for the DotNetBar.Controls editors and containers (CheckBoxX, ComboBoxEx, TextBoxX,
// DataGridViewX, ListViewEx, Slider, GroupPanel) on their WinForms counterparts.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace DevComponents.DotNetBar.Controls
{
    // A check box; with CheckBoxStyle RadioButton it acts as a radio button among the radio-style
    // CheckBoxX controls of the same parent.
    public class CheckBoxX : CheckBox
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private eCheckBoxStyle checkBoxStyle;

        /// <summary>
        /// The ElementStyle kept here is never read, so background settings leave the look as it
        /// is, whereas DotNetBar draws the control's background from this style.
        /// </summary>
        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        /// <summary>
        /// Style is only stored, so the standard WinForms look stays; DotNetBar uses it to pick the
        /// control's visual style.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public object CheckValue { get; set; }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set
            {
                checkBoxStyle = value;
                AutoCheck = value != eCheckBoxStyle.RadioButton;
                Invalidate();
            }
        }

        private bool IsRadio
        {
            get { return checkBoxStyle == eCheckBoxStyle.RadioButton; }
        }

        protected override void OnClick(EventArgs e)
        {
            if (IsRadio)
                Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (IsRadio && Checked && Parent != null)
                foreach (Control c in Parent.Controls)
                {
                    CheckBoxX other = c as CheckBoxX;
                    if (other != null && other != this && other.IsRadio)
                        other.Checked = false;
                }
            base.OnCheckedChanged(e);
        }

        // Radio style draws a round glyph over the square one.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!IsRadio)
                return;
            Rectangle glyph = new Rectangle(0, (Height - 14) / 2, 14, 14);
            using (Brush b = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(b, glyph);
            RadioButtonState state = Checked ? RadioButtonState.CheckedNormal : RadioButtonState.UncheckedNormal;
            if (!Enabled)
                state = Checked ? RadioButtonState.CheckedDisabled : RadioButtonState.UncheckedDisabled;
            RadioButtonRenderer.DrawRadioButton(e.Graphics, new Point(0, glyph.Y + 1), state);
        }
    }

    // A combo box that draws its items itself when the designer sets an owner-draw mode.
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public Color FocusHighlightColor { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            DevComponents.Editors.ComboItem.DrawListItem(this, e);
            base.OnDrawItem(e);
        }
    }

    // A text box that shows WatermarkText in grey while it is empty and not focused.
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();
        private readonly Label watermark = new Label { ForeColor = SystemColors.GrayText, Dock = DockStyle.Fill, Visible = false };
        private bool focused;

        public TextBoxX()
        {
            watermark.Click += (s, e) => Focus();
            Controls.Add(watermark);
        }

        /// <summary>
        /// Border settings are kept but never drawn, unlike DotNetBar, which paints the text box
        /// border from this style.
        /// </summary>
        public ElementStyle Border { get { return border; } }

        public string WatermarkText
        {
            get { return watermark.Text; }
            set { watermark.Text = value; UpdateWatermark(); }
        }

        private void UpdateWatermark()
        {
            watermark.BackColor = BackColor;
            watermark.Font = Font;
            watermark.Visible = watermark.Text.Length > 0 && TextLength == 0 && !focused;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateWatermark();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            focused = true;
            UpdateWatermark();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            focused = false;
            UpdateWatermark();
            base.OnLostFocus(e);
        }
    }

    public class DataGridViewX : DataGridView
    {
        // A row's own menu opens on a right click on that row.
        protected override void OnCellMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseUp(e);
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && Rows[e.RowIndex].ContextMenuStrip != null)
                Rows[e.RowIndex].ContextMenuStrip.Show(this, PointToClient(Cursor.Position));
        }
    }

    public class ListViewEx : ListView
    {
        private readonly ElementStyle border = new ElementStyle();
        public ElementStyle Border { get { return border; } }
    }

    public class Slider : TrackBar
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public bool FocusCuesEnabled { get; set; }
        /// <summary>
        /// LabelWidth and TextColor are only stored and the TrackBar draws no label, while the
        /// DotNetBar slider shows its text in a label area of this width.
        /// </summary>
        public int LabelWidth { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public Color TextColor { get; set; }

        public int Step
        {
            get { return SmallChange; }
            set { SmallChange = value; }
        }
    }

    // A panel with a title row; the child controls go into an inner panel below the title, so
    // their locations count from there.
    public class GroupPanel : Panel
    {
        private const int TitleHeight = 18;
        private readonly Panel body = new Panel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
        private readonly ElementStyle style = new ElementStyle();
        private readonly ElementStyle styleMouseDown = new ElementStyle(), styleMouseOver = new ElementStyle();

        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Padding = new Padding(1, TitleHeight, 1, 1);
            Controls.Add(body);
        }

        public ElementStyle Style { get { return style; } }
        /// <summary>
        /// The mouse-down and mouse-over styles are never read, so the panel looks the same
        /// whatever the mouse does, unlike DotNetBar, which switches to these styles.
        /// </summary>
        public ElementStyle StyleMouseDown { get { return styleMouseDown; } }
        public ElementStyle StyleMouseOver { get { return styleMouseOver; } }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public bool DrawTitleBox { get; set; }

        protected override ControlCollection CreateControlsInstance()
        {
            return new BodyControls(this);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (!style.BackColor.IsEmpty)
                using (Brush b = new SolidBrush(style.BackColor))
                    e.Graphics.FillRectangle(b, r);
            using (Pen p = new Pen(style.BorderColor.IsEmpty ? SystemColors.ControlDark : style.BorderColor))
                e.Graphics.DrawRectangle(p, 0, 0, r.Width - 1, r.Height - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, r.Width - 8, TitleHeight),
                style.TextColor.IsEmpty ? ForeColor : style.TextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        private class BodyControls : ControlCollection
        {
            private readonly GroupPanel group;

            public BodyControls(GroupPanel group) : base(group)
            {
                this.group = group;
            }

            public override void Add(Control value)
            {
                if (value == group.body)
                    base.Add(value);
                else
                    group.body.Controls.Add(value);
            }

            public override void Remove(Control value)
            {
                if (value != null && value.Parent == group.body)
                    group.body.Controls.Remove(value);
                else
                    base.Remove(value);
            }
        }
    }
}
