namespace MapXLib
{

/// <summary>
/// C# wrapper for the COM interface <c>CMapXResolveObjects</c>.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.TypeLibType((short)4112)]
[System.Runtime.InteropServices.InterfaceType((short)2)]
[System.Runtime.InteropServices.Guid("92880600-CD2F-11D1-A34B-00207812EFE7")]
public interface CMapXResolveObjects
{
    /// <summary>
    /// Returns the <see cref="ResolveObject"/> at the specified <paramref name="Index"/> in the collection.
    /// </summary>
    /// <returns>The <see cref="ResolveObject"/> at the specified index.</returns>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(2)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    ResolveObject Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
}
}
