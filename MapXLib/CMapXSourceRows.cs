namespace MapXLib
{

/// <summary>
/// C# wrapper for the COM interface <c>CMapXSourceRows</c>.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType((short)2)]
[System.Runtime.InteropServices.Guid("46FF43C0-C9ED-11CF-8796-00AA00B7EF73")]
[System.Runtime.InteropServices.TypeLibType((short)4112)]
public interface CMapXSourceRows
{
    /// <summary>
    /// Returns the <see cref="SourceRow"/> at the specified index in the collection.
    /// </summary>
    /// <returns>The <see cref="SourceRow"/> at the specified index.</returns>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(2)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    SourceRow Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
}
}
