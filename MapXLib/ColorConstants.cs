namespace MapXLib
{

/// <summary>Indicates a color taken from COLORREF.</summary>
public enum ColorConstants
{
    /// <summary>The color Black.</summary>
    miColorBlack = 0x0,

    /// <summary>The color Red.</summary>
    miColorRed = 0xff,

    /// <summary>The color Green.</summary>
    miColorGreen = unchecked((int)0xff00),

    /// <summary>The color Blue.</summary>
    miColorBlue = 0xff0000,

    /// <summary>The color Magenta.</summary>
    miColorMagenta = 0xff00ff,

    /// <summary>The color Cyan.</summary>
    miColorCyan = 0xffff00,

    /// <summary>The color White.</summary>
    miColorWhite = 0xffffff,

    /// <summary>The color LightGray.</summary>
    miColorLightGray = 0xc0c0c0,

    /// <summary>The color DarkGray.</summary>
    miColorDarkGray = 0x404040,

    /// <summary>The color Gray.</summary>
    miColorGray = 0x808080,

    /// <summary>The color PaleYellow.</summary>
    miColorPaleYellow = 0xd0ffff,

    /// <summary>The color LightYellow.</summary>
    miColorLightYellow = 0x80ffff,

    /// <summary>The color Yellow.</summary>
    miColorYellow = 0xffff,

    /// <summary>The color LimeGreen.</summary>
    miColorLimeGreen = 0xc0dcc0,

    /// <summary>The color Teal.</summary>
    miColorTeal = 0x808040,

    /// <summary>The color DarkGreen.</summary>
    miColorDarkGreen = 0x4000,

    /// <summary>The color Maroon.</summary>
    miColorMaroon = 0x80,

    /// <summary>The color Purple.</summary>
    miColorPurple = 0x800080,

    /// <summary>The color Orange.</summary>
    miColorOrange = 0x80ff,

    /// <summary>The color Khaki.</summary>
    miColorKhaki = 0x6b97a7,

    /// <summary>The color Olive.</summary>
    miColorOlive = 0x8080,

    /// <summary>The color Brown.</summary>
    miColorBrown = 0x404080,

    /// <summary>The color Navy.</summary>
    miColorNavy = 0x804000,

    /// <summary>The color ScrollBars.</summary>
    miColorScrollBars = unchecked((int)0x80000000),

    /// <summary>The color Desktop.</summary>
    miColorDesktop = unchecked((int)0x80000001),

    /// <summary>The color ActiveTitleBar.</summary>
    miColorActiveTitleBar = unchecked((int)0x80000002),

    /// <summary>The color InactiveTitleBar.</summary>
    miColorInactiveTitleBar = unchecked((int)0x80000003),

    /// <summary>The color MenuBar.</summary>
    miColorMenuBar = unchecked((int)0x80000004),

    /// <summary>The color WindowBackground.</summary>
    miColorWindowBackground = unchecked((int)0x80000005),

    /// <summary>The color WindowFrame.</summary>
    miColorWindowFrame = unchecked((int)0x80000006),

    /// <summary>The color MenuText.</summary>
    miColorMenuText = unchecked((int)0x80000007),

    /// <summary>The color WindowText.</summary>
    miColorWindowText = unchecked((int)0x80000008),

    /// <summary>The color TitleBarText.</summary>
    miColorTitleBarText = unchecked((int)0x80000009),

    /// <summary>The color ActiveBorder.</summary>
    miColorActiveBorder = unchecked((int)0x8000000a),

    /// <summary>The color InactiveBorder.</summary>
    miColorInactiveBorder = unchecked((int)0x8000000b),

    /// <summary>The color ApplicationWorkspace.</summary>
    miColorApplicationWorkspace = unchecked((int)0x8000000c),

    /// <summary>The color Highlight.</summary>
    miColorHighlight = unchecked((int)0x8000000d),

    /// <summary>The color HighlightText.</summary>
    miColorHighlightText = unchecked((int)0x8000000e),

    /// <summary>The color ButtonFace.</summary>
    miColorButtonFace = unchecked((int)0x8000000f),

    /// <summary>The color ButtonShadow.</summary>
    miColorButtonShadow = unchecked((int)0x80000010),

    /// <summary>The color GrayText.</summary>
    miColorGrayText = unchecked((int)0x80000011),

    /// <summary>The color ButtonText.</summary>
    miColorButtonText = unchecked((int)0x80000012),

    /// <summary>The color InactiveCaptionText.</summary>
    miColorInactiveCaptionText = unchecked((int)0x80000013),

    /// <summary>The color 3DHighlight.</summary>
    miColor3DHighlight = unchecked((int)0x80000014),

    /// <summary>The color 3DDarkShadow.</summary>
    miColor3DDarkShadow = unchecked((int)0x80000015),

    /// <summary>The color 3DLight.</summary>
    miColor3DLight = unchecked((int)0x80000016),

    /// <summary>The color InfoText.</summary>
    miColorInfoText = unchecked((int)0x80000017),

    /// <summary>The color InfoBackground.</summary>
    miColorInfoBackground = unchecked((int)0x80000018)
}
}
