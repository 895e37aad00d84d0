namespace MapXLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the CLSID used when this class is created with new. DispId values must match the
    /// control's dispatch IDs, so renumbering breaks the calls. ClassInterfaceType.None means no
    /// class interface is generated, and members are reached through CMapXLayers and Layers.
    /// </summary>
    [ComImport, TypeLibType(2), Guid("77306D43-5C82-11CF-8795-00AA00B7EF73"), ClassInterface(ClassInterfaceType.None)]
    public class LayersClass : CMapXLayers, Layers
    {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ClearSelection();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool Move(short From, short To);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Layer Add([In, MarshalAs(UnmanagedType.Struct)] object LayerInfo, [Optional, MarshalAs(UnmanagedType.Struct)] object Position);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AddGeoSetLayers([MarshalAs(UnmanagedType.BStr)] string GeoSetName);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Layer Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Layer AddUserDrawLayer([MarshalAs(UnmanagedType.BStr)] string Name, short Position);
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Layer CreateLayer([MarshalAs(UnmanagedType.BStr)] string Name, [Optional, MarshalAs(UnmanagedType.Struct)] object Filespec, [Optional, MarshalAs(UnmanagedType.Struct)] object Position, [Optional, MarshalAs(UnmanagedType.Struct)] object KeyLength, [Optional, MarshalAs(UnmanagedType.Struct)] object CoordSys);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool LayersDlg([Optional, MarshalAs(UnmanagedType.Struct)] object HelpFile, [Optional, MarshalAs(UnmanagedType.Struct)] object HelpID);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Layer AddServerLayer([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string ConnectString, [MarshalAs(UnmanagedType.BStr)] string Query, [Optional, MarshalAs(UnmanagedType.Struct)] object Position, [Optional, MarshalAs(UnmanagedType.Struct)] object Options);
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        public virtual extern int Count { get; }
        public virtual extern Layer AnimationLayer { get; set; }
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("77306D5D-5C82-11CF-8795-00AA00B7EF73"), TypeLibType(2)]
    public class LegendClass : CMapXLegend, Legend
    {
        [DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool LegendDlg([Optional, MarshalAs(UnmanagedType.Struct)] object HelpFile, [Optional, MarshalAs(UnmanagedType.Struct)] object HelpID);
        [DispId(0x12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ExportLegend([MarshalAs(UnmanagedType.BStr)] string Destination, short Format);
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void PrintLegend([ComAliasName("stdole.OLE_HANDLE")] int hDC, int X, int Y, int W, int H);
    }

    [ComImport, Guid("4EC9B529-DFCF-11CF-9BEE-00AA00A478CB"), TypeLibType(2), ClassInterface(ClassInterfaceType.None)]
    public class LegendTextsClass : CMapXLegendTexts, LegendTexts
    {
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LegendText Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }

    /// <summary>
    /// The explicit values are the numbers the control receives, so do not renumber them.
    /// </summary>
    public enum LineTypeConstants
    {
        miLineTypeNone = 0,
        miLineTypeSimple = 1,
        miLineTypeArrow = 2
    }

    /// <summary>
    /// TypeLibType 0x26 marks this as a creatable, licensed control, so activation depends on the
    /// control's licensing. ComSourceInterfaces takes a null-separated list, and the trailing
    /// double null ends it. CMapXEvents_Event exposes the control's events as .NET events.
    /// </summary>
    [ComImport, Guid("9D6ED188-5910-11D2-98A6-00A0C9742CCA"), ComSourceInterfaces("MapXLib.CMapXEvents\0\0"), TypeLibType(0x26), ClassInterface(ClassInterfaceType.None)]
    public class MapClass : CMapX, Map, CMapXEvents_Event
    {
        /// <summary>
        /// All four coordinates are passed by reference, so the control may overwrite any of them.
        /// Screen values are float, map values are double, and Direction is a 16-bit code.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ConvertCoord(ref float ScreenX, ref float ScreenY, ref double MapX, ref double MapY, short Direction);
        [DispId(0x23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ZoomTo(double Zoom, double X, double Y);
        [DispId(0x24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void CreateCustomTool(short ToolNumber, short Type, [In, MarshalAs(UnmanagedType.Struct)] object Cursor, [Optional, MarshalAs(UnmanagedType.Struct)] object ShiftCursor, [Optional, MarshalAs(UnmanagedType.Struct)] object CtrlCursor, [Optional, MarshalAs(UnmanagedType.Struct)] object bInfoTips);
        [DispId(0x25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern double Distance(double X1, double Y1, double X2, double Y2);
        /// <summary>
        /// -550 is the standard OLE dispatch ID for Refresh, so the control handles it as a stock
        /// method rather than through a custom ID.
        /// </summary>
        [DispId(-550), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        /// <summary>
        /// hDC is a device-context handle carried as a 32-bit OLE_HANDLE. X, Y, W and H are ints.
        /// </summary>
        [DispId(0x26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void PrintMap([ComAliasName("stdole.OLE_HANDLE")] int hDC, int X, int Y, int W, int H);
        /// <summary>
        /// Width and Height are optional VARIANTs and can be omitted with Type.Missing.
        /// </summary>
        [DispId(0x27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ExportMap([MarshalAs(UnmanagedType.BStr)] string Destination, short Format, [Optional, MarshalAs(UnmanagedType.Struct)] object Width, [Optional, MarshalAs(UnmanagedType.Struct)] object Height);
        [DispId(40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void PropertyPage();
        /// <summary>
        /// This is the VARIANT form of ConvertCoord, for callers holding boxed values. Every
        /// argument is passed by reference.
        /// </summary>
        [DispId(0x29), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ConvertCoordV([MarshalAs(UnmanagedType.Struct)] ref object ScreenX, [MarshalAs(UnmanagedType.Struct)] ref object ScreenY, [MarshalAs(UnmanagedType.Struct)] ref object MapX, [MarshalAs(UnmanagedType.Struct)] ref object MapY, short Direction);
        [DispId(0x2a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetSize(int Width, int Height);
        [DispId(0x2b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool IsPointVisible(double X, double Y);
        /// <summary>
        /// Endpoints are passed by reference and may be rewritten in place, so copy them first if
        /// the originals are still needed.
        /// </summary>
        [DispId(0x2c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool ClipLine(ref double X1, ref double Y1, ref double X2, ref double Y2);
        [DispId(0x2d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool ClipLineV([MarshalAs(UnmanagedType.Struct)] ref object X1, [MarshalAs(UnmanagedType.Struct)] ref object Y1, [MarshalAs(UnmanagedType.Struct)] ref object X2, [MarshalAs(UnmanagedType.Struct)] ref object Y2);
        /// <summary>
        /// TypeLibFunc 0x40 marks the member hidden in the type library, but it can still be
        /// called.
        /// </summary>
        [DispId(0x2e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        public virtual extern int GetControl();
        [DispId(0x2f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SaveMapAsGeoset([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Filespec);
        [DispId(0x30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        public virtual extern bool ExportMapToMTF([MarshalAs(UnmanagedType.BStr)] string Destination, short sMapDataCSys, int lMapDataCSysPrecision, bool bCompressMapData);
        [DispId(0x3b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        public virtual extern void Die([MarshalAs(UnmanagedType.BStr)] string Password);
        [DispId(0x40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Pan(float ScreenX, float ScreenY);
        [DispId(0x44), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Point ConvertCoordP([MarshalAs(UnmanagedType.Struct)] object X, [MarshalAs(UnmanagedType.Struct)] object Y, short Direction);
        /// <summary>
        /// -552 is the standard OLE dispatch ID for AboutBox.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }

    /// <summary>
    /// Numbering starts at 1, so 0 names no member.
    /// </summary>
    public enum MapDrawConstants
    {
        miDrawBegin = 1,
        miDrawEnd = 2
    }

    [Guid("E200EE62-E52B-11CF-8796-00AA00B7EF73")]
    public enum MapUnitConstants
    {
        /// <summary>
        /// Values must match the control's numbering. They jump from 13 to 30, so do not renumber
        /// them or fill the gap.
        /// </summary>
        miUnitMile = 0,
        miUnitKilometer = 1,
        miUnitInch = 2,
        miUnitFoot = 3,
        miUnitYard = 4,
        miUnitMillimeter = 5,
        miUnitCentimeter = 6,
        miUnitMeter = 7,
        miUnitSurveyFoot = 8,
        miUnitNauticalMile = 9,
        miUnitTwip = 10,
        miUnitPoint = 11,
        miUnitPica = 12,
        miUnitDegree = 13,
        miUnitLink = 30,
        miUnitChain = 0x1f,
        miUnitRod = 0x20
    }

    /// <summary>
    /// Numbering starts at 1, so default(MousewheelSupportConstants), which is 0, names no member.
    /// </summary>
    [Guid("AB531E10-6B27-11D1-B1DB-00AA00A537C9")]
    public enum MousewheelSupportConstants
    {
        miNoMousewheelSupport = 1,
        miMousewheelNoAutoScroll = 2,
        miFullMousewheelSupport = 3
    }

    [ComImport, Guid("ECC81865-038E-11D1-9DC6-00AA00A478CB"), TypeLibType(2), ClassInterface(ClassInterfaceType.None)]
    public class MultivarCategoriesClass : CMapXMultivarCategoriesCollection, MultivarCategories
    {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MultiVarCategory Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }

    /// <summary>
    /// This enum mirrors MapUnitConstants value for value, so keep the two in step.
    /// </summary>
    [Guid("E200EE63-E52B-11CF-8796-00AA00B7EF73")]
    public enum PaperUnitConstants
    {
        miPaperUnitMile = 0,
        miPaperUnitKilometer = 1,
        miPaperUnitInch = 2,
        miPaperUnitFoot = 3,
        miPaperUnitYard = 4,
        miPaperUnitMillimeter = 5,
        miPaperUnitCentimeter = 6,
        miPaperUnitMeter = 7,
        miPaperUnitSurveyFoot = 8,
        miPaperUnitNauticalMile = 9,
        miPaperUnitTwip = 10,
        miPaperUnitPoint = 11,
        miPaperUnitPica = 12,
        miPaperUnitDegree = 13,
        miPaperUnitLink = 30,
        miPaperUnitChain = 0x1f,
        miPaperUnitRod = 0x20
    }

    [Guid("9D6ED18A-5910-11D2-98A6-00A0C9742CCA"), ComImport, TypeLibType(2), ClassInterface(ClassInterfaceType.None)]
    public class PartsClass : CMapXParts, Parts
    {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Points Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Points crosses as IDispatch, so it must be a COM object rather than a plain .NET
        /// collection.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Points Add([MarshalAs(UnmanagedType.IDispatch)] object Points);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
    }

    public enum PenStyleConstants
    {
        miPenNone = 0,
        miPenSolid = 1
    }

    /// <summary>
    /// The program makes points itself (new PointClass()) and hands them to the map, which reads
    /// their coordinates; so this is a plain managed object, as are PointsClass, CoordSysClass,
    /// StyleClass and RowValuesClass.
    /// </summary>
    [Guid("9D6ED18B-5910-11D2-98A6-00A0C9742CCA"), ClassInterface(ClassInterfaceType.None), TypeLibType(2)]
    public class PointClass : CMapXPoint, Point
    {
        [DispId(3)]
        public virtual void Set(double X, double Y) { this.X = X; this.Y = Y; }
        [DispId(4)]
        public virtual void Offset(double deltaX, double deltaY) { X += deltaX; Y += deltaY; }
        public virtual double X { get; private set; }
        public virtual double Y { get; private set; }
    }

    [Guid("9D6ED18C-5910-11D2-98A6-00A0C9742CCA"), TypeLibType(2), ClassInterface(ClassInterfaceType.None)]
    public class PointsClass : CMapXPoints, Points
    {
        private readonly System.Collections.Generic.List<Point> points = new System.Collections.Generic.List<Point>();
        // Indexes count from 1.
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual Point Item([In, MarshalAs(UnmanagedType.Struct)] object Index) { return points[Convert.ToInt32(Index) - 1]; }
        [DispId(3)]
        public virtual void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index) { points.RemoveAt(Convert.ToInt32(Index) - 1); }
        /// <summary>
        /// Point crosses as IDispatch, and Position is an optional VARIANT.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual Point Add([MarshalAs(UnmanagedType.IDispatch)] object Point, [Optional, MarshalAs(UnmanagedType.Struct)] object Position) { return AddXY(((MapXLib.Point)Point).X, ((MapXLib.Point)Point).Y, Position); }
        /// <summary>
        /// The point is built from raw coordinates, and Position is optional as in Add.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual Point AddXY(double X, double Y, [Optional, MarshalAs(UnmanagedType.Struct)] object Position) { Point p = new PointClass(); p.Set(X, Y); points.Add(p); return p; }
        [DispId(6)]
        public virtual void RemoveAll() { points.Clear(); }
        public virtual int Count { get { return points.Count; } }
    }

    /// <summary>
    /// Values 0 through 3 are the numbers the control receives, so keep them as they are.
    /// </summary>
    public enum PolyToolFlagConstants
    {
        miPolyToolBegin = 0,
        miPolyToolEnd = 1,
        miPolyToolEndEscaped = 2,
        miPolyToolInProgress = 3
    }

    /// <summary>
    /// The numeric value, not the name, is what reaches the control, so keep 0 through 8 as they
    /// are.
    /// </summary>
    public enum PositionConstants
    {
        miPositionCC = 0,
        miPositionTL = 1,
        miPositionTC = 2,
        miPositionTR = 3,
        miPositionCL = 4,
        miPositionCR = 5,
        miPositionBL = 6,
        miPositionBC = 7,
        miPositionBR = 8
    }

    [ComImport, Guid("ECC81861-038E-11D1-9DC6-00AA00A478CB"), ClassInterface(ClassInterfaceType.None), TypeLibType(2)]
    public class RangeCategoriesClass : CMapXRangeCategoriesCollection, RangeCategories
    {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RangeCategory Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(2), ComImport, Guid("9D6ED191-5910-11D2-98A6-00A0C9742CCA")]
    public class RectangleClass : CMapXRectangle, Rectangle
    {
        /// <summary>
        /// The rectangle is given by two corners in the order X1, Y1, X2, Y2.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Set(double X1, double Y1, double X2, double Y2);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Offset(double deltaX, double deltaY);
        public virtual extern double XMin { get; }
        public virtual extern double YMin { get; }
        public virtual extern double XMax { get; }
        public virtual extern double YMax { get; }
    }

    /// <summary>
    /// These members have no explicit values, so they are 0, 1 and 2 in declaration order.
    /// Inserting or reordering a member changes the numbers sent to the control.
    /// </summary>
    public enum ResolveDataBindConstants
    {
        miChooseField,
        miChooseLayer,
        miChooseGeoSet
    }
}
