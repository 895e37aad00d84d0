using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MapXLib
{

/// <summary>
/// Represents a C#-friendly wrapper for the COM class <strong>CoordSys</strong>.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[Guid("9D6ED183-5910-11D2-98A6-00A0C9742CCA")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class CoordSysClass : CMapXCoordSys, CoordSys
{
    // Made by the program with new, so a plain managed object (see PointClass). The managed map
    // works in degrees only, so the system set here changes nothing.
    /// <summary>
    /// Only Type is required. Each omitted optional argument is marshalled as an empty VARIANT, so
    /// callers can pass just the parameters their coordinate system uses.
    /// </summary>
    [DispId(15)]
    public virtual void Set(short Type, [Optional] [MarshalAs(UnmanagedType.Struct)] object Datum,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object Units,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object OriginLongitude,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object OriginLatitude,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object StandardParallelOne,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object StandardParallelTwo,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object Azimuth,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object ScaleFactor,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object FalseEasting,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object FalseNorthing,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object Range,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object Bounds,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object AffineTransform) { }

    /// <summary>
    /// HelpFile and HelpID are optional VARIANTs and may be omitted together.
    /// </summary>
    [DispId(16)]
    public virtual bool PickCoordSys([Optional] [MarshalAs(UnmanagedType.Struct)] object HelpFile,
        [Optional] [MarshalAs(UnmanagedType.Struct)] object HelpID) { return false; }

    /// <summary>
    /// The copy comes back as a CoordSys interface pointer, not as CoordSysClass.
    /// </summary>
    [DispId(17)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual CoordSys Clone() { return (CoordSys)MemberwiseClone(); }
}
}
