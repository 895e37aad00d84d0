namespace MapXLib
{

/// <summary>
/// C# wrapper for the COM interface <c>CMapXThemes</c>.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType((short)2)]
[System.Runtime.InteropServices.Guid("77306D54-5C82-11CF-8795-00AA00B7EF73")]
[System.Runtime.InteropServices.TypeLibType((short)4112)]
public interface CMapXThemes
{
    /// <summary>
    /// Adds a <see cref="Theme"/> object to the <see cref="Themes"/> collection.
    /// </summary>
    /// <returns>The new <see cref="Theme"/>.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(2)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    Theme Add(
        [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Type,
        [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Field,
        [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Name,
        [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ComputeTheme);

    /// <summary>
    /// Returns the <see cref="Theme"/> at the specified <paramref name="Index"/> in the collection.
    /// </summary>
    /// <returns>The <see cref="Theme"/> at the specified index.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(3)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    Theme Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

    /// <summary>
    /// Removes the specified <see cref="Theme"/> from the collection.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(4)]
    void Remove([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

    /// <summary>
    /// Removes all themes from the collection.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(5)]
    void RemoveAll();
}
}
