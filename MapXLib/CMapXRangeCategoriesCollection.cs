namespace MapXLib
{

/// <summary>
/// Represents a C#-friendly wrapper for the COM interface <c>CMapXRangeCategoriesCollection</c>.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("ECC81860-038E-11D1-9DC6-00AA00A478CB")]
[System.Runtime.InteropServices.TypeLibType((short)4112)]
[System.Runtime.InteropServices.InterfaceType((short)2)]
public interface CMapXRangeCategoriesCollection
{
    /// <summary>
    /// Returns the <see cref="RangeCategory"/> at the specified <paramref name="Index"/> in the collection.
    /// </summary>
    /// <returns>The <see cref="RangeCategory"/> at the specified index.</returns>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(2)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    RangeCategory Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
}
}
