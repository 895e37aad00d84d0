namespace MapXLib
{

/// <summary>
/// C# wrapper for the COM interface <c>CMapXTheme</c>.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType((short)2)]
[System.Reflection.DefaultMember("_Name")]
[System.Runtime.InteropServices.Guid("77306D56-5C82-11CF-8795-00AA00B7EF73")]
[System.Runtime.InteropServices.TypeLibType((short)4112)]
public interface CMapXTheme
{
    /// <summary>
    /// Brings up a dialog box for editing a particular theme.
    /// </summary>
    /// <returns><see langword="true"/> if Ok or Apply is clicked; otherwise <see langword="false"/>.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(8)]
    bool ThemeDlg(
        [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object HelpFile,
        [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object HelpID);
}
}
