// Stand-in for the DotNetBar style objects (ElementStyle, ItemStyle, ColorEx, TabColorScheme, shape
// descriptors). They keep the values the designers set; panels paint with the ItemStyle colours.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Hold the style values set on controls as plain properties. When painting, the panel painter
    /// reads only the ItemStyle back colours, gradient angle, border type, border colour and
    /// alignment.
    /// </summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color TextColor { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderColor2SchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
    }

    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        private readonly ColorEx backColor1 = new ColorEx(), backColor2 = new ColorEx();
        private readonly ColorEx borderColor = new ColorEx(), foreColor = new ColorEx();
        public ColorEx BackColor1 { get { return backColor1; } }
        public ColorEx BackColor2 { get { return backColor2; } }
        public ColorEx BorderColor { get { return borderColor; } }
        public ColorEx ForeColor { get { return foreColor; } }
        public int GradientAngle { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int BorderWidth { get; set; }
        public StringAlignment Alignment { get; set; }
    }

    public class TabColorScheme
    {
        public Color TabBackground { get; set; }
        public Color TabBackground2 { get; set; }
        public Color TabItemBackground { get; set; }
        public Color TabItemBackground2 { get; set; }
        public Color TabItemBorder { get; set; }
        public Color TabItemHotBackground { get; set; }
        public Color TabItemHotBackground2 { get; set; }
        public Color TabItemHotText { get; set; }
        public Color TabItemSelectedBackground { get; set; }
        public Color TabItemSelectedBackground2 { get; set; }
        public Color TabItemSelectedText { get; set; }
        public Color TabItemText { get; set; }
        public Color TabPanelBackground { get; set; }
        public Color TabPanelBackground2 { get; set; }
    }

    public abstract class ShapeDescriptor
    {
    }

    public class EllipticalShapeDescriptor : ShapeDescriptor
    {
    }

    public class RoundRectangleShapeDescriptor : ShapeDescriptor
    {
        /// <summary>
        /// The corner sizes are dropped in this stub, while the DotNetBar descriptor keeps them for
        /// the rounded shape it draws.
        /// </summary>
        public RoundRectangleShapeDescriptor(int topLeft, int topRight, int bottomLeft, int bottomRight)
        {
        }
    }
}
