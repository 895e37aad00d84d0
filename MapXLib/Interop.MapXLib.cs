namespace MapXLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Represents an Affine Transform, which is a user-defined 2-by-3 matrix that scales, rotates, shears, and
    /// translates a point.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("9D6ED181-5910-11D2-98A6-00A0C9742CCA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class AffineTransformClass : CMapXAffineTransform, AffineTransform
    {
        
        /// <summary>
        /// The class is a COM import, so this extern body never runs as managed code. The runtime
        /// forwards the call to the COM object created from the class GUID. DispId 8 must equal the
        /// one on CMapXAffineTransform.Set, or the class and the interface would reach different
        /// members of the same object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void Set(short Units, double A, double B, double C, double D, double E, double F);
    }
    
    /// <summary>
    /// Contains constants that specifies an aggregation method.
    /// </summary>
    public enum AggregationFunctionConstants
    {
        
        /// <summary>
        /// sum of selected feature attribute values
        /// </summary>
        miAggregationSum = 0,
        
        /// <summary>
        /// Use the average of selected feature attribute values
        /// </summary>
        miAggregationAverage = 1,
        
        /// <summary>
        /// Use the number of selected features
        /// </summary>
        miAggregationCount = 2,
        
        /// <summary>
        /// Return each selected feature as a separate row
        /// </summary>
        miAggregationIndividual = 4,
        
        /// <summary>
        /// No member uses the value 3. These numbers reach the control unchanged, so each value
        /// must stay fixed even where the sequence has a gap.
        /// </summary>
        miAggregationAuto = 5,
    }
    
    /// <summary>
    /// Contains constants that specify changes to annotations.
    /// </summary>
    public enum AnnotationChangedTypeConstants
    {
        
        /// <summary>
        /// An annotation was added to the Annotations collection
        /// </summary>
        miAddAnnotation = 0,
        
        /// <summary>
        /// An annotation was removed from the Annotations collection, or the Annotations collection was
        /// cleared
        /// </summary>
        miDeleteAnnotation = 1,
        
        /// <summary>
        /// An annotation was selected, or the active annotation was changed
        /// </summary>
        miSelectAnnotation = 2,
        
        /// <summary>
        /// An annotation position has changed
        /// </summary>
        miEditAnnotation = 3,
    }
    
    /// <summary>
    /// Contains constants that specify the type of Annotation.
    /// </summary>
    public enum AnnotationTypeConstants
    {
        
        /// <summary>
        /// Symbol style (bitmap symbol)
        /// </summary>
        miSymbolAnnotation = 1,
        
        /// <summary>
        /// Text style
        /// </summary>
        miTextAnnotation = 6,
    }
    
    /// <summary>
    /// Provides a collection of map Annotation objects, which represent text and symbol annotations drawn
    /// on the map.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("7A35D062-6AAC-11CF-96AE-00AA00A4760F")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class AnnotationsClass : CMapXAnnotations, Annotations
    {
        
        /// <summary>
        /// The new annotation is returned as an interface pointer. The runtime wraps it in a
        /// runtime-callable wrapper, which holds a COM reference until it is released or collected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Annotation AddSymbol(double X, double Y);
        
        /// <summary>
        /// Index is marshalled as a VARIANT, so any boxed automation value can be passed. Which
        /// kinds and ranges are accepted is decided inside the control. The result comes back
        /// wrapped in a runtime-callable wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Annotation Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Index uses the same VARIANT marshalling as Item. A removal is reported to handlers as
        /// miDeleteAnnotation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void Remove([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Position is optional. Leave it out or pass Type.Missing, because null is marshalled as
        /// an empty VARIANT rather than a missing one. Text is sent as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Annotation AddText([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, double X, double Y, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Position);
        
        /// <summary>
        /// Clearing is reported as miDeleteAnnotation, the same change type used for a single
        /// removal. A handler therefore cannot tell a clear from one removal by the change type
        /// alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void RemoveAll();
        
        /// <summary>
        /// The active annotation comes back wrapped in a runtime-callable wrapper. A change of the
        /// active annotation is reported as miSelectAnnotation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Annotation ActiveAnnotation();
    }
    
    /// <summary>
    /// Contains constants that specify how properties of an existing symbol or text annotation are applied
    /// to newly created annotations.
    /// </summary>
    public enum ApplyAttributeConstants
    {
        
        /// <summary>
        /// Changes are applied to all properties
        /// </summary>
        miApplyAttributeAll = 0,
        
        /// <summary>
        /// Changes are applied color properties such as Color, OverlapColor, PointerColor, and SizeRangeColor
        /// </summary>
        miApplyAttributeColor = 1,
        
        /// <summary>
        /// Changes are applied to size properties such as Size, OverlapScale, PointerLength, PointerWidth
        /// and SizeRangeScale
        /// </summary>
        miApplyAttributeSize = 2,
    }
    
    /// <summary>
    /// Contains constants that specify units of area.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B16E22E0-9921-11D0-8796-00AA00B7EF73")]
    public enum AreaUnitConstants
    {
        
        /// <summary>
        /// Use square miles as the unit
        /// </summary>
        miUnitSquareMile = 14,
        
        /// <summary>
        /// Use square kilometers as the unit
        /// </summary>
        miUnitSquareKilometer = 15,
        
        /// <summary>
        /// Use square inches as the unit
        /// </summary>
        miUnitSquareInch = 16,
        
        /// <summary>
        /// Use square feet as the unit
        /// </summary>
        miUnitSquareFoot = 17,
        
        /// <summary>
        /// Use square yards as the unit
        /// </summary>
        miUnitSquareYard = 18,
        
        /// <summary>
        /// Use square millimeters as the unit
        /// </summary>
        miUnitSquareMillimeter = 19,
        
        /// <summary>
        /// Use square centimeters as the unit
        /// </summary>
        miUnitSquareCentimeter = 20,
        
        /// <summary>
        /// Use square meters as the unit
        /// </summary>
        miUnitSquareMeter = 21,
        
        /// <summary>
        /// Use square `survey' feet as the unit
        /// </summary>
        miUnitSquareSurveyFoot = 22,
        
        /// <summary>
        /// Use square nautical miles as the unit
        /// </summary>
        miUnitSquareNauticalMile = 23,
        
        /// <summary>
        /// Use square twips as the unit
        /// </summary>
        miUnitSquareTwip = 24,
        
        /// <summary>
        /// Use square points as the unit
        /// </summary>
        miUnitSquarePoint = 25,
        
        /// <summary>
        /// Use square picas as the unit
        /// </summary>
        miUnitSquarePica = 26,
        
        /// <summary>
        /// Use square degrees as the unit
        /// </summary>
        miUnitSquareDegree = 27,
        
        /// <summary>
        /// Use acres as the unit
        /// </summary>
        miUnitAcre = 28,
        
        /// <summary>
        /// Use hectares as the unit
        /// </summary>
        miUnitHectare = 29,
        
        /// <summary>
        /// Use square links as the unit
        /// </summary>
        miUnitSquareLink = 33,
        
        /// <summary>
        /// Use square chains as the unit
        /// </summary>
        miUnitSquareChain = 34,
        
        /// <summary>
        /// Use square rods as the unit
        /// </summary>
        miUnitSquareRod = 35,
        
        /// <summary>
        /// Use perches as the unit
        /// </summary>
        miUnitPerch = 36,
        
        /// <summary>
        /// Use roods as the unit
        /// </summary>
        miUnitRood = 37,
    }
    
    /// <summary>
    /// Contains constants that are used to specify the type of layer created with the BindLayer function.
    /// </summary>
    public enum BindLayerTypeConstants
    {
        
        /// <summary>
        /// The result of the SQL statement is in standard Mi-level binary format
        /// </summary>
        miBindLayerTypeNormal = 0,
        
        /// <summary>
        /// Two columns of doubles are returned that describe points in the coordinate system of the layer
        /// being bound.
        /// </summary>
        miBindLayerTypeXY = 1,
        
        /// <summary>
        /// Four columns are returned.
        /// </summary>
        miBindLayerTypePointRef = 2,
    }
    
    /// <summary>
    /// The BitmapSymbols object is a collection of BitmapSymbol objects, one for each available bitmap font
    /// on the system.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("9D6ED184-5910-11D2-98A6-00A0C9742CCA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class BitmapSymbolsClass : CMapXBitmapSymbolsCollection, BitmapSymbols
    {
        
        /// <summary>
        /// DispId 2 must match CMapXBitmapSymbolsCollection.Item, because both are resolved by id
        /// on the same object. Index travels as a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BitmapSymbol Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId 3 is this collection's own member id, not the stock DISPID_REFRESH used on CMapX.
        /// It must match the interface's Refresh.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// DispId 4 must match CMapXBitmapSymbolsCollection.Unload, or the class would invoke a
        /// different member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void Unload();
    }
    
    /// <summary>
    /// InterfaceType 2 is InterfaceIsIDispatch. Every call on this interface goes through
    /// IDispatch::Invoke using the DispId on the member. So the DispId decides which control method
    /// runs, not the member's name or its position in this file. The DispIds here have gaps and
    /// must stay exactly as written. TypeLibType 4112 marks the type as dispatchable and hidden.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.GuidAttribute("9D6ED197-5910-11D2-98A6-00A0C9742CCA")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface CMapX
    {
        
        /// <summary>
        /// All four coordinates are passed by reference, so the pair the control computes is
        /// written back into the caller's variables. Direction selects which way the conversion
        /// runs. Screen values are float and map values are double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        void ConvertCoord(ref float ScreenX, ref float ScreenY, ref double MapX, ref double MapY, short Direction);
        
        /// <summary>
        /// All three values are doubles passed by value, so nothing is written back to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        void ZoomTo(double Zoom, double X, double Y);
        
        /// <summary>
        /// Cursor is required and travels as a VARIANT. ShiftCursor, CtrlCursor and bInfoTips are
        /// optional. An omitted optional argument must reach the control as Type.Missing, which
        /// marshals as a VARIANT marked as a missing parameter. Passing null instead sends an empty
        /// VARIANT, and the control receives that as a supplied value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        void CreateCustomTool(short ToolNumber, short Type, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Cursor, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ShiftCursor, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object CtrlCursor, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object bInfoTips);
        
        /// <summary>
        /// The distance comes back as the Invoke return VARIANT converted to double. No argument is
        /// modified.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        double Distance(double X1, double Y1, double X2, double Y2);
        
        /// <summary>
        /// DispId -550 is the standard OLE DISPID_REFRESH, not a control-specific number. That is
        /// why it sits outside the positive range used by the other members here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-550)]
        void Refresh();
        
        /// <summary>
        /// The device context arrives as an OLE_HANDLE carried in a 32-bit int. X, Y, W and H are
        /// plain 32-bit integers, so fractional positions cannot be expressed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        void PrintMap([System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")] int hDC, int X, int Y, int W, int H);
        
        /// <summary>
        /// Destination and Format are required. Width and Height are optional VARIANTs and follow
        /// the same rule: leave them out or pass Type.Missing, because null arrives as an empty
        /// VARIANT rather than as an omitted argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        void ExportMap([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Destination, short Format, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Width, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Height);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        void PropertyPage();
        
        /// <summary>
        /// VARIANT form of ConvertCoord. Each coordinate is a VARIANT passed by reference, and
        /// after the call each boxed object may have been replaced. Read results from the variables
        /// after the call, not from copies taken before it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void ConvertCoordV([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object ScreenX, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object ScreenY, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object MapX, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object MapY, short Direction);
        
        /// <summary>
        /// Width and Height are 32-bit integers passed by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        void SetSize(int Width, int Height);
        
        /// <summary>
        /// The result is the Invoke return VARIANT converted to bool. X and Y are passed by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        bool IsPointVisible(double X, double Y);
        
        /// <summary>
        /// The endpoints are passed by reference and may be rewritten by the call. Keep copies
        /// first if the unclipped line is still needed. The bool result is the Invoke return
        /// VARIANT converted to bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        bool ClipLine(ref double X1, ref double Y1, ref double X2, ref double Y2);
        
        /// <summary>
        /// VARIANT form of ClipLine. The four boxed endpoints are passed by reference, so any of
        /// them may come back replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        bool ClipLineV([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object X1, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Y1, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object X2, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Y2);
        
        /// <summary>
        /// TypeLibFunc 64 is FHidden. The member is hidden from type browsers but can still be
        /// called through its DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int GetControl();
        
        /// <summary>
        /// Both Name and Filespec travel as BSTRs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        void SaveMapAsGeoset([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filespec);
        
        /// <summary>
        /// TypeLibFunc 64 is FHidden, so this member is hidden from browsers but still reachable
        /// through DispId 48. Destination travels as a BSTR, and the bool result is the converted
        /// Invoke return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        bool ExportMapToMTF([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Destination, short sMapDataCSys, int lMapDataCSysPrecision, bool bCompressMapData);
        
        /// <summary>
        /// TypeLibFunc 64 is FHidden, so this member is hidden from browsers but still reachable
        /// through DispId 59. The argument travels as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void Die([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// Screen coordinates are floats, the same type ConvertCoord uses for its screen pair. Both
        /// are passed by value and nothing is written back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        void Pan(float ScreenX, float ScreenY);
        
        /// <summary>
        /// X and Y are VARIANTs passed by value, unlike ConvertCoordV, so nothing is written back
        /// into them. The converted result comes back as a new Point interface wrapped in a
        /// runtime-callable wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Point ConvertCoordP([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object X, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Y, short Direction);
        
        /// <summary>
        /// DispId -552 is the standard OLE DISPID_ABOUTBOX.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();
    }
    
    /// <summary>
    /// Represents an Affine Transform, which is a user-defined 2-by-3 matrix that scales, rotates, shears, and
    /// translates a point.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.GuidAttribute("DE279C62-DCDF-11D0-934C-00AA004603B3")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface CMapXAffineTransform
    {
        
        /// <summary>
        /// Units is a 16-bit short. A to F are the six entries of the 2-by-3 matrix described
        /// above, all passed by value as doubles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void Set(short Units, double A, double B, double C, double D, double E, double F);
    }
    
    /// <summary>
    /// The Annotations collection holds the Annotation objects that represent the text and symbol annotations
    /// currently drawn on the map.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.GuidAttribute("7A35D061-6AAC-11CF-96AE-00AA00A4760F")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface CMapXAnnotations
    {
        
        /// <summary>
        /// Adds a symbol at the specified location
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Annotation AddSymbol(double X, double Y);
        
        /// <summary>
        /// Returns the annotation at the specified index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Annotation Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Removes an annotation from the Annotations collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void Remove([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Adds a text label at the specified location.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Annotation AddText([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, double X, double Y, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Position);
        
        /// <summary>
        /// Removes all Annotation objects from the Annotations collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void RemoveAll();
        
        /// <summary>
        /// Returns the active annotation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Annotation ActiveAnnotation();
    }
    
    /// <summary>
    /// Dispatch-only and hidden, like CMapX. Item, Refresh and Unload are resolved through DispIds
    /// 2 to 4, which BitmapSymbolsClass repeats member for member.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.GuidAttribute("ECC81866-038E-11D1-9DC6-00AA00A478CB")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface CMapXBitmapSymbolsCollection
    {
        
        /// <summary>
        /// Index travels as a VARIANT. The returned symbol is an interface pointer held by a
        /// runtime-callable wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BitmapSymbol Item([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Called by DispId 3, which BitmapSymbolsClass.Refresh repeats.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void Refresh();
        
        /// <summary>
        /// Called by DispId 4, which BitmapSymbolsClass.Unload repeats.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Unload();
    }
    
    /// <summary>
    /// Specifies the coordinate system that is used for the Map object.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("49EB5382-BFFB-11D0-934C-00AA004603B3")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface CMapXCoordSys
    {
        
        /// <summary>
        /// Sets the coordinate system for the Map object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void Set(short Type, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Datum, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Units, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object OriginLongitude, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object OriginLatitude, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object StandardParallelOne, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object StandardParallelTwo, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Azimuth, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ScaleFactor, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object FalseEasting, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object FalseNorthing, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Range, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Bounds, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object AffineTransform);
        
        /// <summary>
        /// Invokes the Coordinate System dialog box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        bool PickCoordSys([System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object HelpFile, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object HelpID);
        
        /// <summary>
        /// Creates a copy of a CoordSys object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CoordSys Clone();
    }
    
    /// <summary>
    /// Dispatch-only and hidden (TypeLibType 4112). Its getters carry SpecialName, so they act as
    /// indexed properties rather than ordinary methods.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("77306D51-5C82-11CF-8795-00AA00B7EF73")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface CMapXDataset
    {
        
        /// <summary>
        /// Refreshes the dataset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void Refresh();
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes this the default member of the dataset.
        /// SpecialName with the get_ prefix turns it into the getter of an indexed property keyed
        /// by Row and Column, both sent as VARIANTs. A caller that indexes the dataset without
        /// naming a member reaches this getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.SpecialName()]
        object get__Value([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Row, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Column);
        
        /// <summary>
        /// Getter of an indexed property at DispId 10, keyed by a VARIANT Row. The result is an
        /// interface held by a runtime-callable wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.SpecialName()]
        SourceRows get_SourceRows([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Row);
        
        /// <summary>
        /// Getter of an indexed property at DispId 13, keyed by a VARIANT Row in the same way as
        /// SourceRows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.SpecialName()]
        RowValues get_RowValues([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Row);
        
        /// <summary>
        /// Name and Expression are both marshalled as BSTR, and a null string arrives as a null
        /// BSTR. The new field comes back as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Field AddField([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Expression);
    }
}
