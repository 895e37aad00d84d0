namespace MapXLib
{

/// <summary>Specifies the available values for the colour spreading method.</summary>
public enum ColorSpreadingMethodConstants
{
    /// <summary>Use the RGB spreading method.</summary>
    miColorMethodRGB,
    /// <summary>Use the HSV spreading method.</summary>
    miColorMethodHSV
}
}
