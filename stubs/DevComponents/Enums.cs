// Stand-in for the DotNetBar enumerations the project names (style, layout and editor options).
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// These enumerations hold only the members the project names, so they are shorter than
    /// DotNetBar's; this style list, for one, has no Office2003 or VS2005.
    /// </summary>
    public enum eDotNetBarStyle { StyleManagerControlled, Office2007, Metro, Office2010, OfficeXP, Windows7 }

    public enum eColorSchemePart
    {
        None, Custom, PanelBackground, PanelBackground2, PanelBorder, PanelText, BarBackground, BarBackground2,
        BarDockedBorder, BarDockedBackground, BarDockedBackground2, BarPopupBackground, ItemText, ItemBackground,
        ItemBackground2, ItemHotBackground, ItemPressedBackground, ItemPressedBackground2, ItemCheckedBorder
    }

    public enum eButtonColor { Office2007WithBackground, OrangeWithBackground, BlueWithBackground, BlueOrb, Flat, Yellow, Alert, Orange }

    public enum eShortcut { None, F2, AltDown }

    [Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Bottom = 8 }

    public enum eStyleBorderType { None, Solid }

    public enum eCheckBoxStyle { CheckBox, RadioButton }

    public enum ePopupSide { Default, Bottom, Left }

    public enum eBorderType { None, SingleLine, RaisedInner }

    public enum eCornerType { Square, Rounded }

    public enum eSplitterStyle { Office2007, Office2003, Mozilla }

    public enum eStyleTextAlignment { Near }

    public enum eImagePosition { Left, Right }

    public enum ePopupType { Menu, ToolBar }

    public enum eTabLayoutType { SingleLineFit }

    public enum eTabStripStyle { VisualStudio2010Dock }

    public enum eTipPosition { Left }
}

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Short, Time, LongTime, ShortTime }
}

namespace DevComponents.DotNetBar.Validator
{
    public enum eHighlightColor { None, Red }
}

namespace DevComponents.DotNetBar.Rendering
{
    // The project only imports this namespace; nothing in it is used.
    internal static class NamespacePlaceholder { }
}

namespace DevComponents.AdvTree
{
    // The project only imports this namespace; nothing in it is used.
    internal static class NamespacePlaceholder { }
}
