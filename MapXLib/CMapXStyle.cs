namespace MapXLib
{

/// <summary>
/// C# wrapper for the COM interface <c>CMapXStyle</c>.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.TypeLibType((short)4112)]
[System.Runtime.InteropServices.InterfaceType((short)2)]
[System.Runtime.InteropServices.Guid("1C1EE340-C439-11CF-9BEE-00AA00A478CB")]
public interface CMapXStyle
{
    /// <summary>
    /// Brings up the dialog box for working with a region style.
    /// </summary>
    /// <returns><see langword="true"/> if Ok or Apply is clicked; otherwise <see langword="false"/>.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(25)]
    bool PickRegion();

    /// <summary>
    /// Brings up the dialog box for working with a line style.
    /// </summary>
    /// <returns><see langword="true"/> if Ok or Apply is clicked; otherwise <see langword="false"/>.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(26)]
    bool PickLine();

    /// <summary>
    /// Brings up the dialog box for working with a text style.
    /// </summary>
    /// <returns><see langword="true"/> if Ok or Apply is clicked; otherwise <see langword="false"/>.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(27)]
    bool PickText();

    /// <summary>
    /// Brings up the dialog box for working with a symbol style.
    /// </summary>
    /// <returns><see langword="true"/> if Ok or Apply is clicked; otherwise <see langword="false"/>.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(28)]
    bool PickSymbol();

    /// <summary>
    /// Draws a sample of the text style to a device context.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(29)]
    void DrawTextSample(
        [System.Runtime.InteropServices.ComAliasName("stdole.OLE_HANDLE")] int hDC,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Rectangle,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SampleText);

    /// <summary>
    /// Draws a sample of the symbol style to a device context.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(30)]
    void DrawSymbolSample(
        [System.Runtime.InteropServices.ComAliasName("stdole.OLE_HANDLE")] int hDC,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Rectangle);

    /// <summary>
    /// Draws a sample of the region style to a device context.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(31)]
    void DrawRegionSample(
        [System.Runtime.InteropServices.ComAliasName("stdole.OLE_HANDLE")] int hDC,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Rectangle);

    /// <summary>
    /// Draws a sample of the line style to a device context.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(32)]
    void DrawLineSample(
        [System.Runtime.InteropServices.ComAliasName("stdole.OLE_HANDLE")] int hDC,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Rectangle);

    /// <summary>
    /// Copies a <see cref="Style"/> object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(41)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    Style Clone();

    /// <summary>
    /// Exports an image file of the sample symbol style to a designated location.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(49)]
    void ExportSymbolSample(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Destination,
        short Format,
        double Width,
        double Height,
        [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object BackgroundColor);

    /// <summary>
    /// Exports an image file of the sample region style to a designated location.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(50)]
    void ExportRegionSample(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Destination,
        short Format,
        double Width,
        double Height,
        [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object BackgroundColor);

    /// <summary>
    /// Exports an image file of the sample line style to a designated location.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(51)]
    void ExportLineSample(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Destination,
        short Format,
        double Width,
        double Height,
        [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object BackgroundColor);

    /// <summary>
    /// Exports an image file of the sample text style to a designated location.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(52)]
    void ExportTextSample(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Destination,
        short Format,
        double Width,
        double Height,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SampleText,
        [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object BackgroundColor);
    // Properties of the style the program sets or reads: text, symbol, line and region parts.
    // Colours are OLE colours (0x00BBGGRR).
    stdole.IFontDisp TextFont { get; }
    uint TextFontColor { get; set; }
    short SymbolType { get; set; }
    string SymbolBitmapName { get; set; }
    int SymbolBitmapSize { get; set; }
    bool SymbolBitmapTransparent { get; set; }
    uint SymbolFontColor { get; set; }
    short SymbolFontRotation { get; set; }
    stdole.IFontDisp SymbolFont { get; }
    short SymbolCharacter { get; set; }
    uint LineColor { get; set; }
    short LineWidth { get; set; }
    StyleUnitConstants LineWidthUnit { get; set; }
    short LineStyle { get; set; }
    uint RegionBorderColor { get; set; }
    short RegionBorderWidth { get; set; }
    FillPatternConstants RegionPattern { get; set; }
}
}
