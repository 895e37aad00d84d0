namespace MapXLib
{

/// <summary>
/// Represents a C#-friendly wrapper for the <see cref="object"/> <strong>CMapXRectangle</strong>.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType((short)2)]
[System.Runtime.InteropServices.Guid("4C952040-3331-11D0-8796-00AA00B7EF73")]
[System.Runtime.InteropServices.TypeLibType((short)4112)]
public interface CMapXRectangle
{
    /// <summary>
    /// Sets the coordinates for this CMapXRectangle object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(7)]
    void Set(double X1, double Y1, double X2, double Y2);

    /// <summary>
    /// Offsets the coordinates for this CMapXRectangle object by deltaX in the X direction and by deltaY in the Y direction.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(8)]
    void Offset(double deltaX, double deltaY);

    double XMin { get; }
    double YMin { get; }
    double XMax { get; }
    double YMax { get; }
}
}
