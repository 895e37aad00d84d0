// Stand-in for the DotNetBar tab control: TabControl with a TabStrip header child, TabItem,
// TabsCollection and the SelectedTabChanged event. The selected tab's AttachedControl is shown,
// the other children are hidden.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Keeps a TabControl's header strip, tab items and child pages in step. Every change to a
    /// TabItem's Text, Visible or AttachedControl, and every insert, replace, removal or clear in
    /// TabsCollection, calls TabControl.ApplySelection. ApplySelection takes the tab at the
    /// requested SelectedTabIndex, or the first visible tab if that one is missing or hidden. It
    /// shows only that tab's control among the children and raises SelectedTabChanged when the
    /// selection moves to another non-null tab. TabStrip lays the visible tabs out left to right,
    /// each as wide as its text plus 16 pixels, and maps a click back to a tab index. The pages sit
    /// below the strip, whose height is the font height plus 10.
    /// </summary>
    public class TabItem : Component
    {
        private string text = "";
        private bool visible = true;
        private Control attached;
        internal TabControl Owner;

        public TabItem()
        {
        }

        public TabItem(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color DarkBorderColor { get; set; }
        public Color LightBorderColor { get; set; }
        public Color TextColor { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public Control AttachedControl
        {
            get { return attached; }
            set { attached = value; Changed(); }
        }

        private void Changed()
        {
            if (Owner != null)
                Owner.ApplySelection();
        }
    }

    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabControl owner;

        internal TabsCollection(TabControl owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.ApplySelection();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.ApplySelection();
        }

        protected override void ClearItems()
        {
            foreach (TabItem t in this)
                t.Owner = null;
            base.ClearItems();
            owner.ApplySelection();
        }

        protected override void SetItem(int index, TabItem item)
        {
            base.SetItem(index, item);
            item.Owner = owner;
            owner.ApplySelection();
        }
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab)
        {
            OldTab = oldTab;
            NewTab = newTab;
        }

        public TabItem OldTab { get; private set; }
        public TabItem NewTab { get; private set; }
    }

    public delegate void TabStripTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

    // The header row of a TabControl: draws the visible tabs and selects one on a click.
    public class TabStrip : Control
    {
        private readonly TabControl owner;

        internal TabStrip(TabControl owner)
        {
            this.owner = owner;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        // Bounds of each visible tab, in Tabs order; invisible tabs get an empty rectangle.
        private Rectangle[] TabBounds(Graphics g)
        {
            Rectangle[] r = new Rectangle[owner.Tabs.Count];
            int x = 2;
            for (int i = 0; i < r.Length; i++)
            {
                TabItem t = owner.Tabs[i];
                if (!t.Visible)
                    continue;
                Font f = i == owner.SelectedTabIndex ? owner.SelectedTabFont ?? Font : Font;
                int w = TextRenderer.MeasureText(g, t.Text, f).Width + 16;
                r[i] = new Rectangle(x, 2, w, Height - 2);
                x += w + 1;
            }
            return r;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TabColorScheme cs = owner.ColorScheme;
            e.Graphics.Clear(cs.TabBackground.IsEmpty ? owner.BackColor : cs.TabBackground);
            Rectangle[] bounds = TabBounds(e.Graphics);
            for (int i = 0; i < bounds.Length; i++)
            {
                if (bounds[i].IsEmpty)
                    continue;
                TabItem t = owner.Tabs[i];
                bool sel = i == owner.SelectedTabIndex;
                // The tab's own colours come first for a plain tab, the scheme's for the selected one.
                Color back = sel ? Pick(cs.TabItemSelectedBackground, SystemColors.Window)
                    : Pick(t.BackColor, Pick(cs.TabItemBackground, SystemColors.Control));
                Color fore = sel ? Pick(cs.TabItemSelectedText, Pick(t.TextColor, ForeColor))
                    : Pick(t.TextColor, Pick(cs.TabItemText, ForeColor));
                using (Brush b = new SolidBrush(back))
                    e.Graphics.FillRectangle(b, bounds[i]);
                using (Pen p = new Pen(Pick(cs.TabItemBorder, SystemColors.ControlDark)))
                    e.Graphics.DrawRectangle(p, bounds[i].X, bounds[i].Y, bounds[i].Width - 1, bounds[i].Height - 1);
                TextRenderer.DrawText(e.Graphics, t.Text, sel ? owner.SelectedTabFont ?? Font : Font, bounds[i], fore,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        private static Color Pick(Color c, Color fallback)
        {
            return c.IsEmpty ? fallback : c;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            using (Graphics g = CreateGraphics())
            {
                Rectangle[] bounds = TabBounds(g);
                for (int i = 0; i < bounds.Length; i++)
                    if (bounds[i].Contains(e.Location))
                        owner.SelectedTabIndex = i;
            }
        }
    }

    public class TabControl : Control, ISupportInitialize
    {
        private readonly TabStrip strip;
        private readonly TabsCollection tabs;
        private readonly TabColorScheme colorScheme = new TabColorScheme();
        private int selectedIndex;
        private TabItem selected;

        public TabControl()
        {
            tabs = new TabsCollection(this);
            strip = new TabStrip(this);
            Controls.Add(strip);
        }

        public event TabStripTabChangedEventHandler SelectedTabChanged;

        public TabsCollection Tabs { get { return tabs; } }
        public TabColorScheme ColorScheme { get { return colorScheme; } }
        public Font SelectedTabFont { get; set; }
        public bool AutoHideSystemBox { get; set; }
        /// <summary>
        /// Only stored: the strip has no dragging, so the user cannot reorder tabs here as they can
        /// in DotNetBar.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        // Setting asks for a tab; while that tab is hidden the first visible tab is shown instead.
        public int SelectedTabIndex
        {
            get { return selected != null ? tabs.IndexOf(selected) : selectedIndex; }
            set { selectedIndex = value; ApplySelection(); }
        }

        public TabItem SelectedTab
        {
            get { return selected; }
        }

        private int StripHeight
        {
            get { return Font.Height + 10; }
        }

        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, StripHeight, Width, Math.Max(0, Height - StripHeight)); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplySelection();
        }

        // Shows the selected tab's control, hides the other pages and raises SelectedTabChanged
        // when the shown tab is a different one.
        internal void ApplySelection()
        {
            TabItem now = selectedIndex >= 0 && selectedIndex < tabs.Count ? tabs[selectedIndex] : null;
            if (now == null || !now.Visible)
                foreach (TabItem t in tabs)
                    if (t.Visible)
                    {
                        now = t;
                        break;
                    }
            foreach (Control c in Controls)
                if (c != strip)
                    c.Visible = now != null && c == now.AttachedControl;
            if (now != null && now.AttachedControl != null)
                now.AttachedControl.BringToFront();
            strip.Invalidate();
            if (now == selected)
                return;
            TabItem old = selected;
            selected = now;
            if (now != null && SelectedTabChanged != null)
                SelectedTabChanged(this, new TabStripTabChangedEventArgs(old, now));
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (strip != null && e.Control != strip)
                ApplySelection();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            strip.SetBounds(0, 0, Width, StripHeight);
        }
    }
}
