// Stand-in for the DotNetBar item model: BaseItem and its kinds (ButtonItem, LabelItem,
// CheckBoxItem, ComboBoxItem, TextBoxItem), their collection, and the Bar and RibbonControl that
// show them. Each item is shown through a ToolStrip item made when its container is laid out.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public abstract class BaseItem : Component
    {
        private string text = "", tooltip = "";
        private bool visible = true, enabled = true;
        private Color foreColor;

        // The strip item that shows this item now (the last one made by MakeView), and whether it
        // sits in a popup menu.
        internal ToolStripItem View;
        internal bool InMenu;

        public string Name { get; set; }
        public object Tag { get; set; }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; Sync(); }
        }

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value ?? ""; Sync(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Sync(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Sync(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Sync(); }
        }

        public event EventHandler Click;
        public event MouseEventHandler MouseDown;

        // Makes the strip item for a tool bar (inMenu false) or a popup menu (inMenu true).
        internal ToolStripItem MakeView(bool inMenu)
        {
            InMenu = inMenu;
            ToolStripItem v = CreateView(inMenu);
            if (v != View)
            {
                ToolStripSplitButton split = v as ToolStripSplitButton;
                if (split != null)
                    split.ButtonClick += (s, e) => OnClick(e);
                else
                    v.Click += (s, e) => OnClick(e);
                v.MouseDown += (s, e) => OnMouseDown(e);
            }
            View = v;
            Sync();
            return v;
        }

        internal abstract ToolStripItem CreateView(bool inMenu);

        // Copies the item's state to its strip item.
        internal virtual void Sync()
        {
            if (View == null)
                return;
            View.Text = Text;
            View.ToolTipText = tooltip;
            View.Available = visible;
            View.Enabled = enabled;
            if (!InMenu && !foreColor.IsEmpty)
                View.ForeColor = foreColor;
        }

        protected virtual void OnClick(EventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }

        protected virtual void OnMouseDown(MouseEventArgs e)
        {
            if (MouseDown != null)
                MouseDown(this, e);
        }
    }

    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly Action changed;

        internal SubItemsCollection(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem i in items)
                Items.Add(i);
            changed();
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            changed();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            base.SetItem(index, item);
            changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }

        internal void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            target.Clear();
            foreach (BaseItem i in this)
                target.Add(i.MakeView(inMenu));
        }
    }

    public class ButtonItem : BaseItem
    {
        private readonly SubItemsCollection subItems;
        private bool isChecked;
        private Image image;
        private Size fixedSize, imageFixedSize;

        public ButtonItem()
        {
            subItems = new SubItemsCollection(Sync);
        }

        public SubItemsCollection SubItems { get { return subItems; } }
        public bool SplitButton { get; set; }
        public eButtonColor ColorTable { get; set; }
        /// <summary>
        /// ColorTable and PopupType are only stored: the look is fixed and sub items always open as
        /// a drop-down menu, while DotNetBar colours the button from its ColorTable and shows sub
        /// items as a menu or a tool bar by PopupType.
        /// </summary>
        public bool StopPulseOnMouseOver { get; set; }
        public ePopupType PopupType { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public int SubItemsExpandWidth { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                bool changed = isChecked != value;
                isChecked = value;
                Sync();
                if (changed && CheckedChanged != null)
                    CheckedChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler CheckedChanged;
        // Raised when the item's popup opens or closes; PopupShowing just before it opens.
        public event EventHandler ExpandChange;
        public event EventHandler PopupShowing;

        public Image Image
        {
            get { return image; }
            set { image = value; Sync(); }
        }

        public Size FixedSize
        {
            get { return fixedSize; }
            set { fixedSize = value; Sync(); }
        }

        public Size ImageFixedSize
        {
            get { return imageFixedSize; }
            set { imageFixedSize = value; Sync(); }
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripDropDownItem dd;
            if (inMenu)
                dd = new ToolStripMenuItem();
            else if (subItems.Count == 0)
                return new ToolStripButton();
            else
                dd = SplitButton ? (ToolStripDropDownItem)new ToolStripSplitButton() : new ToolStripDropDownButton();
            dd.DropDownOpening += (s, e) =>
            {
                if (PopupShowing != null)
                    PopupShowing(this, e);
                if (ExpandChange != null)
                    ExpandChange(this, e);
            };
            dd.DropDownClosed += (s, e) =>
            {
                if (ExpandChange != null)
                    ExpandChange(this, e);
            };
            return dd;
        }

        internal override void Sync()
        {
            base.Sync();
            if (View == null)
                return;
            View.Image = image;
            // ImageFixedSize only turns off image scaling here, so the image keeps its own size,
            // while DotNetBar draws it at the given size.
            if (!imageFixedSize.IsEmpty)
                View.ImageScaling = ToolStripItemImageScaling.None;
            if (!fixedSize.IsEmpty && !InMenu)
            {
                View.AutoSize = false;
                View.Size = fixedSize;
            }
            if (View is ToolStripButton)
                ((ToolStripButton)View).Checked = isChecked;
            else if (View is ToolStripMenuItem)
                ((ToolStripMenuItem)View).Checked = isChecked;
            ToolStripDropDownItem dd = View as ToolStripDropDownItem;
            if (dd != null)
                subItems.AddViews(dd.DropDownItems, true);
        }
    }

    public class Office2007StartButton : ButtonItem
    {
        public Icon Icon { get; set; }
    }

    public class RibbonTabItem : ButtonItem
    {
        internal RibbonControl Ribbon;

        // The ribbon selects the tab before the MouseDown handlers run, so a handler can select
        // another tab instead.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (Ribbon != null)
                Ribbon.SelectedRibbonTabItem = this;
            base.OnMouseDown(e);
        }
    }

    public class LabelItem : BaseItem
    {
        private int width;
        private StringAlignment alignment;

        public int Width
        {
            get { return width; }
            set { width = value; Sync(); }
        }

        public StringAlignment TextAlignment
        {
            get { return alignment; }
            set { alignment = value; Sync(); }
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return new ToolStripLabel();
        }

        internal override void Sync()
        {
            base.Sync();
            if (View == null)
                return;
            View.TextAlign = alignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                : alignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            if (width > 0)
            {
                View.AutoSize = false;
                View.Width = width;
            }
        }
    }

    public class CheckBoxChangeEventArgs : EventArgs
    {
    }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    public class CheckBoxItem : BaseItem
    {
        private bool isChecked;

        public event CheckBoxChangeEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (value == isChecked)
                    return;
                isChecked = value;
                Sync();
                if (CheckedChanged != null)
                    CheckedChanged(this, new CheckBoxChangeEventArgs());
            }
        }

        /// <summary>
        /// The view is a checkable menu item even on a tool bar, so the state shows as a menu check
        /// mark rather than the check box DotNetBar draws.
        /// </summary>
        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripMenuItem v = new ToolStripMenuItem { CheckOnClick = true };
            v.CheckedChanged += (s, e) => Checked = v.Checked;
            return v;
        }

        internal override void Sync()
        {
            base.Sync();
            if (View != null)
                ((ToolStripMenuItem)View).Checked = isChecked;
        }
    }

    public class ComboBoxItem : BaseItem
    {
        private readonly ToolStripComboBox box = new ToolStripComboBox();

        public ComboBoxItem()
        {
            box.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            box.ComboBox.DrawItem += DevComponents.Editors.ComboItem.DrawListItem;
            box.SelectedIndexChanged += (s, e) =>
            {
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, e);
            };
        }

        public event EventHandler SelectedIndexChanged;

        public ComboBox.ObjectCollection Items { get { return box.Items; } }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        public object SelectedItem
        {
            get { return box.SelectedItem; }
            set { box.SelectedItem = value; }
        }

        public int SelectedIndex
        {
            get { return box.SelectedIndex; }
            set { box.SelectedIndex = value; }
        }

        public int ComboWidth
        {
            get { return box.Width; }
            set { box.Width = value; }
        }

        public int DropDownHeight
        {
            get { return box.DropDownHeight; }
            set { box.DropDownHeight = value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return box.DropDownStyle; }
            set { box.DropDownStyle = value; }
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return box;
        }
    }

    public class TextBoxItem : BaseItem
    {
        private readonly ToolStripTextBox box = new ToolStripTextBox();

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        public string Caption { get; set; }
        /// <summary>
        /// WatermarkColor is only stored and no watermark is drawn, while DotNetBar shows the empty
        /// box's watermark text in this colour.
        /// </summary>
        public Color WatermarkColor { get; set; }

        public int TextBoxWidth
        {
            get { return box.Width; }
            set { box.Width = value; }
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            return box;
        }
    }

    // A tool bar: shows its items in order on a ToolStrip.
    public class Bar : Control, ISupportInitialize
    {
        private readonly ToolStrip strip = new ToolStrip();
        private readonly SubItemsCollection items;
        private bool initializing;

        public Bar()
        {
            items = new SubItemsCollection(Rebuild);
            strip.Dock = DockStyle.Fill;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.RenderMode = ToolStripRenderMode.System;
            Controls.Add(strip);
        }

        public SubItemsCollection Items { get { return items; } }
        /// <summary>
        /// Stretch and Style are only stored; DotNetBar stretches a bar with Stretch to fill its
        /// docking side and draws it in the given style, while here the strip keeps its own size
        /// rules and the system look.
        /// </summary>
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public int ItemSpacing { get; set; }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Rebuild();
        }

        private void Rebuild()
        {
            if (initializing)
                return;
            strip.SuspendLayout();
            items.AddViews(strip.Items, false);
            foreach (ToolStripItem v in strip.Items)
                v.Margin = new Padding(ItemSpacing / 2 + 1, 1, ItemSpacing - ItemSpacing / 2 + 1, 2);
            strip.ResumeLayout();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            strip.BackColor = BackColor;
        }
    }

    // The ribbon's tab row: one button per RibbonTabItem, the selected one shown checked, and the
    // title text at the right end.
    public class RibbonControl : Control
    {
        private readonly ToolStrip strip = new ToolStrip();
        private readonly ToolStripLabel title = new ToolStripLabel { Alignment = ToolStripItemAlignment.Right };
        private readonly SubItemsCollection items;
        private readonly SubItemsCollection quickItems;
        private RibbonTabItem selected;

        public RibbonControl()
        {
            items = new SubItemsCollection(Rebuild);
            quickItems = new SubItemsCollection(Rebuild);
            strip.Dock = DockStyle.Fill;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(strip);
            Rebuild();
        }

        public SubItemsCollection Items { get { return items; } }
        // The items before the tabs (start button, quick access menu); they stay when the tabs
        // are cleared.
        public SubItemsCollection QuickToolbarItems { get { return quickItems; } }

        public string TitleText
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        /// <summary>
        /// Selecting a tab only checks its button; nothing here pairs tabs with RibbonPanel
        /// controls, so no panel is shown or hidden, unlike DotNetBar, which shows the selected
        /// tab's panel.
        /// </summary>
        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return selected; }
            set
            {
                selected = value;
                foreach (BaseItem i in items)
                {
                    RibbonTabItem t = i as RibbonTabItem;
                    if (t != null)
                        t.Checked = t == value;
                }
            }
        }

        private void Rebuild()
        {
            strip.SuspendLayout();
            items.AddViews(strip.Items, false);
            foreach (BaseItem i in items)
                if (i is RibbonTabItem)
                    ((RibbonTabItem)i).Ribbon = this;
            for (int n = quickItems.Count - 1; n >= 0; n--)
                strip.Items.Insert(0, quickItems[n].MakeView(false));
            strip.Items.Add(title);
            strip.ResumeLayout();
        }
    }

    /// <summary>
    /// Adds nothing to Panel, so it draws as a plain panel rather than with DotNetBar's ribbon
    /// background.
    /// </summary>
    public class RibbonPanel : Panel
    {
    }

    public class RibbonTabItemGroup : Component
    {
    }
}
