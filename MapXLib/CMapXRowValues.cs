namespace MapXLib
{

/// <summary>
/// C# wrapper for the COM interface <c>CMapXRowValues</c>.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.TypeLibType((short)4112)]
[System.Runtime.InteropServices.InterfaceType((short)2)]
[System.Runtime.InteropServices.Guid("7A5FFDC2-FE6C-11D2-98A9-00A0C9742CCA")]
public interface CMapXRowValues
{
    /// <summary>
    /// Returns the <see cref="RowValue"/> at the specified <paramref name="Index"/> in the collection.
    /// </summary>
    /// <returns>The <see cref="RowValue"/> at the specified index.</returns>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(2)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    RowValue Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

    /// <summary>
    /// Removes the specified <see cref="RowValue"/> from the collection.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(3)]
    void Remove([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

    /// <summary>
    /// Adds a new <see cref="RowValue"/> and adds it
    /// to the <see cref="RowValues"/> collection.
    /// </summary>
    /// <returns>The new <see cref="RowValue"/>.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(4)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    RowValue Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object RowValue);

    /// <summary>
    /// Removes all of the values from the collection.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(5)]
    void RemoveAll();

    /// <summary>
    /// Creates a complete copy of the <see cref="RowValues"/> collection.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(6)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    RowValues Clone();
}
}
