// Stand-in for the DotNetBar editors: ComboItem (a list entry), IntegerInput (on NumericUpDown)
// and DateTimeInput (on DateTimePicker), with the settings objects the designers fill.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public class ComboItem
    {
        private string text = "";

        public ComboItem()
        {
        }

        public ComboItem(string text)
        {
            Text = text;
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public object Tag { get; set; }
        public Image Image { get; set; }

        public override string ToString()
        {
            return text;
        }

        // Draws one entry of an owner-drawn combo box: the ComboItem image, if any, then the text.
        internal static void DrawListItem(object sender, DrawItemEventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < box.Items.Count)
            {
                object item = box.Items[e.Index];
                ComboItem ci = item as ComboItem;
                Rectangle r = e.Bounds;
                if (ci != null && ci.Image != null)
                {
                    e.Graphics.DrawImage(ci.Image, r.X + 1, r.Y + 1, r.Height - 2, r.Height - 2);
                    r = new Rectangle(r.X + r.Height, r.Y, r.Width - r.Height, r.Height);
                }
                TextRenderer.DrawText(e.Graphics, box.GetItemText(item), e.Font, r, e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
        }
    }

    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }

    // An integer box: NumericUpDown with an int Value and an int range.
    public class IntegerInput : NumericUpDown
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly InputButtonSettings buttonFreeText = new InputButtonSettings();

        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public InputButtonSettings ButtonFreeText { get { return buttonFreeText; } }
        /// <summary>
        /// ShowUpDown is only stored: the NumericUpDown always shows its spin buttons, while in
        /// DotNetBar false hides them.
        /// </summary>
        public bool ShowUpDown { get; set; }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class MonthCalendarItem
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly ElementStyle commandsBackgroundStyle = new ElementStyle();
        private readonly ElementStyle navigationBackgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public ElementStyle CommandsBackgroundStyle { get { return commandsBackgroundStyle; } }
        public ElementStyle NavigationBackgroundStyle { get { return navigationBackgroundStyle; } }
        /// <summary>
        /// The marked dates and the other calendar settings are never passed to the picker, so its
        /// drop-down calendar marks nothing, unlike DotNetBar's, which highlights these dates.
        /// </summary>
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public DateTime DisplayMonth { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public Size DaySize { get; set; }
    }

    // A date/time box: DateTimePicker whose Format takes the editor's format names.
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly InputButtonSettings buttonDropDown = new InputButtonSettings();
        private readonly MonthCalendarItem monthCalendar = new MonthCalendarItem();
        private eDateTimePickerFormat format;

        // A date box shows the short date unless a format is set.
        public DateTimeInput()
        {
            Format = eDateTimePickerFormat.Short;
        }

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        /// <summary>
        /// ButtonDropDown.Visible is ignored: the DateTimePicker always has its drop-down button,
        /// which DotNetBar shows only when this is true.
        /// </summary>
        public InputButtonSettings ButtonDropDown { get { return buttonDropDown; } }
        public MonthCalendarItem MonthCalendar { get { return monthCalendar; } }
        public eDotNetBarStyle Style { get; set; }
        public bool AutoAdvance { get; set; }

        public new eDateTimePickerFormat Format
        {
            get { return format; }
            set
            {
                format = value;
                if (value == eDateTimePickerFormat.ShortTime)
                {
                    base.Format = DateTimePickerFormat.Custom;
                    CustomFormat = "HH:mm";
                }
                else
                    base.Format = value == eDateTimePickerFormat.Short ? DateTimePickerFormat.Short : DateTimePickerFormat.Time;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
