// Stand-in for the DotNetBar forms (Office2007Form, Office2007RibbonForm) and components
// (SuperTooltip on a WinForms ToolTip, BalloonTip, and the Validator Highlighter).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
        public string TitleText
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    /// <summary>
    /// An ordinary Form with the standard title bar, whereas DotNetBar's ribbon form draws the
    /// ribbon into its caption area.
    /// </summary>
    public class Office2007RibbonForm : Form
    {
    }

    public class SuperTooltipInfo
    {
        public string BodyText { get; set; }
    }

    // Shows SuperTooltipInfo.BodyText for a control; with ShowTooltipImmediately the text shows
    // at once beside the cursor.
    public class SuperTooltip : Component
    {
        private readonly ToolTip tip = new ToolTip();
        private Control shownOn;

        public Size MinimumTooltipSize { get; set; }
        public bool ShowTooltipImmediately { get; set; }

        // Seconds the tooltip stays up.
        public int TooltipDuration { get; set; }

        public bool IsTooltipVisible
        {
            get { return shownOn != null; }
        }

        public void SetSuperTooltip(Component component, SuperTooltipInfo info)
        {
            Control c = component as Control;
            if (c == null)
                return;
            string text = info == null ? null : info.BodyText;
            tip.SetToolTip(c, text);
            if (text == null || !ShowTooltipImmediately)
                return;
            Point p = c.PointToClient(Control.MousePosition);
            tip.Show(text, c, p.X + 12, p.Y + 16, TooltipDuration > 0 ? TooltipDuration * 1000 : 5000);
            shownOn = c;
        }

        public void HideTooltip()
        {
            if (shownOn != null)
                tip.Hide(shownOn);
            shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Has no members, so it shows nothing, unlike DotNetBar's balloon tip component.
    /// </summary>
    public class BalloonTip : Component
    {
    }
}

namespace DevComponents.DotNetBar.Validator
{
    // Marks invalid inputs: Red tints the control's background, None restores it.
    public class Highlighter : Component
    {
        private static readonly Color Tint = Color.FromArgb(255, 205, 205);
        private readonly Dictionary<Control, Color> saved = new Dictionary<Control, Color>();

        public Control ContainerControl { get; set; }

        public void SetHighlightColor(Control control, eHighlightColor color)
        {
            if (control == null)
                return;
            if (color == eHighlightColor.Red)
            {
                if (!saved.ContainsKey(control))
                    saved[control] = control.BackColor;
                control.BackColor = Tint;
            }
            else if (saved.ContainsKey(control))
            {
                control.BackColor = saved[control];
                saved.Remove(control);
            }
        }
    }
}
