// Stand-in for colorPick.ColorCombobox: a drop-down list of the named colours, each drawn with
// a swatch. The pages handle it as a ComboBoxEx and read and write the colour by its name.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace colorPick
{
    public class ColorCombobox : ComboBoxEx
    {
        public ColorCombobox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public ColorCombobox(IContainer container) : this()
        {
            container.Add(this);
        }

        // Name of the selected colour (Color.Name), "" when none is selected. Setting a name that
        // is not in the list clears the selection.
        [DefaultValue("")]
        public string SelectColorName
        {
            get
            {
                ColorItem item = SelectedItem as ColorItem;
                return item == null ? "" : item.Text;
            }
            set
            {
                int index = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    ColorItem item = Items[i] as ColorItem;
                    if (item != null && string.Equals(item.Text, value, StringComparison.OrdinalIgnoreCase))
                    {
                        index = i;
                        break;
                    }
                }
                SelectedIndex = index;
            }
        }

        // Fills the list with every named opaque colour, system colours (as the settings'
        // defaults use) included.
        public void InitItems()
        {
            BeginUpdate();
            Items.Clear();
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(known);
                if (color.A == 255)
                {
                    Items.Add(new ColorItem(color));
                }
            }
            EndUpdate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                ColorItem item = Items[e.Index] as ColorItem;
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 24, e.Bounds.Height - 5);
                int textLeft = e.Bounds.X + 2;
                if (item != null)
                {
                    using (SolidBrush brush = new SolidBrush(item.Color))
                    {
                        e.Graphics.FillRectangle(brush, swatch);
                    }
                    e.Graphics.DrawRectangle(Pens.Black, swatch);
                    textLeft = swatch.Right + 4;
                }
                Rectangle textBounds = new Rectangle(textLeft, e.Bounds.Y, e.Bounds.Right - textLeft, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, textBounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
        }

        private class ColorItem
        {
            public ColorItem(Color color)
            {
                Color = color;
            }

            public Color Color { get; private set; }

            public string Text
            {
                get { return Color.Name; }
            }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
