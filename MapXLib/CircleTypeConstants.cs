namespace MapXLib
{

/// <summary>Indicates whether a circle is defined by screen or map dimensions.</summary>
public enum CircleTypeConstants
{
    /// <summary>The circle is defined by screen dimensions.</summary>
    miCircleTypeScreen,
    /// <summary>The circle is defined by map dimensions.</summary>
    miCircleTypeMap
}
}
