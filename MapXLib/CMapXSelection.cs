namespace MapXLib
{

/// <summary>
/// C# wrapper for the COM interface <c>CMapXSelection</c>.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.TypeLibType((short)4112)]
[System.Runtime.InteropServices.InterfaceType((short)2)]
[System.Runtime.InteropServices.Guid("B0929660-BA3A-11CF-9019-00AA00A53B3C")]
public interface CMapXSelection
{
    /// <summary>
    /// Retrieves the specified feature from the selections collection.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(65538)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    Feature Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

    /// <summary>
    /// Creates an exact copy of the <see cref="Features"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(65539)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    Features Clone();

    /// <summary>
    /// Takes features from another source of features (a <see cref="MapXLib.Layer"/> or an existing selection)
    /// and adds them to the <see cref="Features"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(65540)]
    void Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Source);

    /// <summary>
    /// Takes features from another source of features (a <see cref="MapXLib.Layer"/> or an existing selection)
    /// and only keeps those in common with the source.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(65541)]
    void Common([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Source);

    /// <summary>
    /// Takes features from another source of features (a <see cref="MapXLib.Layer"/> or an existing selection)
    /// and removes them from the current <see cref="Features"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(65542)]
    void Remove([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Source);

    /// <summary>
    /// Takes features from another source of features (a <see cref="MapXLib.Layer"/> or an existing selection)
    /// and replaces the previous set of selections with the features from the source.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(65543)]
    void Replace([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Source);

    /// <summary>
    /// Takes a feature ID value and adds the specified feature to the <see cref="Features"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(65545)]
    void AddByID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FeatureID);

    /// <summary>
    /// Takes a feature ID value and removes the specified feature from the <see cref="Features"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(65546)]
    void RemoveByID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FeatureID);

    /// <summary>
    /// Selects features from the specified <see cref="object"/>
    /// layer that intersect with the selection feature.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1)]
    void SelectByRegion(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Layer,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FeatureID,
        short Flag);

    /// <summary>
    /// Deletes the selection of features in this CMapXSelection object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(2)]
    void ClearSelection();

    /// <summary>
    /// Selects the feature(s) at the point specified by <paramref name="X"/> and <paramref name="Y"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(3)]
    void SelectByPoint(
        double X,
        double Y,
        short SelectionFlag,
        [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SearchResultFlags);

    /// <summary>
    /// Selects the features located within a circle centred on the point described by
    /// the <paramref name="X"/> and <paramref name="Y"/> coordinates and a radius described by <paramref name="radius"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(4)]
    void SelectByRadius(double X, double Y, double radius, short Flag);

    /// <summary>
    /// Selects the features in the specified rectangle.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(5)]
    void SelectByRectangle(double X1, double Y1, double X2, double Y2, short Flag);

    /// <summary>
    /// Selects all features in specified open layers.
    /// </summary>
    /// <returns><see langword="true"/> if all features got selected; otherwise <see langword="false"/>.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(6)]
    bool SelectAll(short Flag);

    /// <summary>
    /// Selects features from the associated open layer with a specified feature ID.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(7)]
    void SelectByID(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FeatureID,
        short Flag);
}
}
