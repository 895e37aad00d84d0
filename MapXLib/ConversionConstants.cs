namespace MapXLib
{

/// <summary>Specifies the direction of conversion between map coordinates and screen coordinates.</summary>
public enum ConversionConstants
{
    /// <summary>Converts map coordinates into detail window coordinates (the inverse of Screen-to-Map conversions).</summary>
    miMapToScreen,

    /// <summary>Converts detail window coordinates into map coordinates (the inverse of Map-to-Screen conversions).</summary>
    miScreenToMap
}
}
