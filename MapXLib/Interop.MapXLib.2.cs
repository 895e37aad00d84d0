#pragma warning disable CS1591

using System.Runtime.InteropServices;

namespace MapXLib
{
    /// <summary>
    /// TypeLibType flag 2 marks the coclass as creatable. ClassInterface(0) means no class
    /// interface is generated, so every call goes through the implemented interfaces. The Guid is
    /// the CLSID that `new FieldsClass()` uses to create the component; if it changes, creation
    /// fails with a COMException or creates a different class.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    [global::System.Runtime.InteropServices.Guid("9D6ED186-5910-11D2-98A6-00A0C9742CCA")]
    public class FieldsClass : CMapXFields, Fields
    {
        /// <summary>
        /// Extern members have no managed body; the runtime forwards each call to the COM object.
        /// Each signature must therefore stay identical to the interface member it implements. The
        /// DispId identifies the member to IDispatch callers, so renumbering one sends late-bound
        /// calls to a different method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(2)]
        public virtual extern Field Add([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SourceField, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Name, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object AggregationFunction, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Type);

        /// <summary>
        /// Index is sent as a VARIANT, so any value a VARIANT can carry, such as an int or a
        /// string, can be passed. Which kinds the component accepts is decided by the component.
        /// The Field interface pointer it returns is wrapped in a runtime callable wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(3)]
        public virtual extern Field Item([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Remove takes the same VARIANT index as Item and returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

        /// <summary>
        /// RemoveAll takes no arguments, so only its DispId and the interface slot it implements
        /// tie it to the component.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void RemoveAll();

        /// <summary>
        /// Name and Width carry no Optional attribute, so every caller must supply them. Indexed
        /// may be omitted; for a COM-imported type, C# then passes Type.Missing, which is sent as a
        /// VARIANT meaning "not supplied".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(6)]
        public virtual extern Field AddStringField([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Name, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Width, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Indexed);

        /// <summary>
        /// Same pattern as AddStringField but without a width. Only Name is required.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(7)]
        public virtual extern Field AddLogicalField([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Name, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Indexed);

        /// <summary>
        /// DispIds 7 to 12 run in the order these Add methods are declared. The DispId attribute,
        /// not the position in the class, is what maps each method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(8)]
        public virtual extern Field AddIntegerField([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Name, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Indexed);

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(9)]
        public virtual extern Field AddSmallIntField([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Name, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Indexed);

        /// <summary>
        /// Precision and Decimals are both required here, unlike the other Add methods, which take
        /// only a name and an optional flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(10)]
        public virtual extern Field AddNumericField([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Name, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Precision, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Decimals, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Indexed);

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(11)]
        public virtual extern Field AddFloatField([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Name, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Indexed);

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(12)]
        public virtual extern Field AddDateField([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Name, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Indexed);
    }

    /// <summary>
    /// Members are numbered by position from 0, so miPatternNoFill is 0 and miPatternDiagCross is
    /// 8. Inserting or reordering members changes the numbers sent to the component.
    /// </summary>
    public enum FillPatternConstants
    {
        miPatternNoFill,
        miPatternHollow,
        miPatternSolid,
        miPatternHorizontal,
        miPatternVertical,
        miPatternFDiag,
        miPatternFilBDiag,
        miPatternCross,
        miPatternDiagCross
    }

    /// <summary>
    /// The Guid is the CLSID used when this class is created with new. Changing it breaks creation
    /// in the same way as for the other coclasses here.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    [global::System.Runtime.InteropServices.Guid("436052C1-43E3-11D0-83EB-00AA00BD34FC")]
    public class FindClass : CMapXLayerFind, Find
    {
        /// <summary>
        /// Address is converted to a BSTR. RefineBoundary may be omitted, in which case it is sent
        /// as a missing VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(9)]
        public virtual extern FindFeature Search([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Address, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RefineBoundary);

        /// <summary>
        /// DispIds need not be consecutive. Each number must equal the one the component gives this
        /// member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(11)]
        public virtual extern FindResult SearchEx([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Address, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RefineBoundary);
    }

    /// <summary>
    /// The order of the attributes on a class has no effect, so this class behaves like those whose
    /// Guid attribute comes last.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("436052C3-43E3-11D0-83EB-00AA00BD34FC")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class FindFeatureClass : CMapXFindFeature, FindFeature
    {
        /// <summary>
        /// Both arguments are optional, so Update() with no arguments sends two missing VARIANTs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(65554)]
        public virtual extern void Update([Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object UpdateFeature, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RowValues);

        /// <summary>
        /// Both offsets are sent as 8-byte doubles by value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(65555)]
        public virtual extern void Offset([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.R8)] double deltaX, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.R8)] double deltaY);

        /// <summary>
        /// Map is sent as an IDispatch pointer, so the object passed must be one that can supply
        /// that interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(65556)]
        public virtual extern void Attach([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Map);

        /// <summary>
        /// Clone's result is typed as Feature, not FindFeature, so it exposes only Feature's
        /// members unless it is cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(65557)]
        public virtual extern Feature Clone();
    }

    /// <summary>
    /// DispIds belong to each dispinterface, so FindMatchesClass.Item and the other classes' Item
    /// members can all use 2 without clashing.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    [global::System.Runtime.InteropServices.Guid("CF466D03-7FAB-11D2-8CE0-00207812C7EB")]
    public class FindMatchesClass : CMapXFindMatches, FindMatches
    {
        /// <summary>
        /// Returns a FindMatch wrapper for the entry named by the VARIANT Index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(2)]
        public virtual extern FindMatch Item([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
    }

    /// <summary>
    /// Another coclass of the same shape, created through its own CLSID.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("984C9421-93BA-11D0-B374-444553540000")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class GeosetsClass : CMapXGeosets, Geosets
    {
        /// <summary>
        /// Index is passed as a VARIANT, in the same way as for the other collections' Item.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(2)]
        public virtual extern Geoset Item([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
    }

    /// <summary>
    /// These values are positional: square root is 0, constant is 1 and logarithm is 2. Reordering
    /// changes what the component receives.
    /// </summary>
    public enum GraduationConstants
    {
        miGraduateBySquareRoot,
        miGraduateByConstant,
        miGraduateByLogarithm
    }


    /// <summary>
    /// The class's base interface name differs from its own name. That does not matter, because COM
    /// binds through the interfaces and the CLSID.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    [global::System.Runtime.InteropServices.Guid("ECC81863-038E-11D1-9DC6-00AA00A478CB")]
    public class IndividualValueCategoriesClass : CMapXIndividualValueCategoriesCollection, IndividualValueCategories
    {
        /// <summary>
        /// Returns an IndividualValueCategory wrapper for the given index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(2)]
        public virtual extern IndividualValueCategory Item([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
    }
    /// <summary>
    /// Unlike the other enums here, this one starts above zero. default(IntersectionPointConstants)
    /// is therefore 0, which has no name here.
    /// </summary>
    public enum IntersectionPointConstants
    {
        /// <summary>
        /// Numbering starts at 9, so the next two members are 10 and 11. Moving or dropping this
        /// explicit value would renumber all three and send different numbers to the component.
        /// </summary>
        miIntersectCrossings = 9,
        miIntersectCommon,
        miIntersectAll
    }

    /// <summary>
    /// These values are positional, from 0 for miIntersectCentroidWithinFeature to 2 for
    /// miIntersectEntirelyWithinFeature.
    /// </summary>
    public enum IntersectionTestConstants
    {
        miIntersectCentroidWithinFeature,
        miIntersectFeature,
        miIntersectEntirelyWithinFeature
    }

    /// <summary>
    /// Positional, so miAccessRead is 0 and miAccessReadWrite is 1. BeginAccess takes this type
    /// directly, so its underlying int is what is sent.
    /// </summary>
    public enum LayerBeginAccessConstants
    {
        miAccessRead,
        miAccessReadWrite
    }


    /// <summary>
    /// DefaultMember makes late-bound and reflection lookups of the default member, such as
    /// Type.GetDefaultMembers, resolve to a member named "_Name". That name is not the same as the
    /// Name property declared below.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Reflection.DefaultMember("_Name")]
    [global::System.Runtime.InteropServices.Guid("77306D49-5C82-11CF-8795-00AA00B7EF73")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class LayerClass : CMapXLayer, Layer
    {
        /// <summary>
        /// X and Y are sent as 8-byte doubles.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void LabelAtPoint([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.R8)] double X, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.R8)] double Y);

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void ClearCustomLabels();

        /// <summary>
        /// Target is required. Source and RowValues may be omitted and are then sent as missing
        /// VARIANTs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void UpdateFeature([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Target, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Source, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RowValues);

        /// <summary>
        /// SourceFeature travels as an IDispatch pointer. The returned Feature is a new wrapper
        /// over whatever the component returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(21)]
        public virtual extern Feature AddFeature([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object SourceFeature, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RowValues);

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void DeleteFeature([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Target);

        /// <summary>
        /// With no argument, InvalidRect is sent as a missing VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void Invalidate([Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object InvalidRect);

        /// <summary>
        /// Units and SearchType are 16-bit integers. Enum values must be cast to short, and numbers
        /// outside -32768 to 32767 cannot be passed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(24)]
        public virtual extern Features SearchWithinDistance([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Source, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.R8)] double Distance, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I2)] short Units, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I2)] short SearchType);

        /// <summary>
        /// SearchType is again a short, so the same cast applies.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(25)]
        public virtual extern Features SearchWithinRectangle([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Rectangle, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I2)] short SearchType);

        /// <summary>
        /// AllFeatures and NoFeatures take no arguments and each returns a Features collection
        /// wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(26)]
        public virtual extern Features AllFeatures();

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(27)]
        public virtual extern Features NoFeatures();

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(28)]
        public virtual extern Features SearchWithinFeature([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Feature, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I2)] short SearchType);

        /// <summary>
        /// Point is passed as IDispatch. SearchResultFlags may be omitted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(29)]
        public virtual extern Features SearchAtPoint([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Point, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object SearchResultFlags);

        /// <summary>
        /// Level is a BSTR. FeatureKeys is a VARIANT, so a single key or any other VARIANT-borne
        /// value can be passed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern void DrillDownRemoveFeatures([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Level, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object FeatureKeys);

        /// <summary>
        /// Takes the same arguments as DrillDownRemoveFeatures but uses its own DispId, 31.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern void DrillDownAddFeatures([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Level, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object FeatureKeys);

        /// <summary>
        /// FeatureID is a VARIANT here, while GetFeatureByID below takes a plain int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(33)]
        public virtual extern Features GetDrilldownFeaturesByID([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strLevel, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object FeatureID);

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern void DrilldownReset([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strLevel);

        /// <summary>
        /// An int parameter without MarshalAs is sent as a 32-bit integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(35)]
        public virtual extern Feature GetFeatureByID(int FeatureID);

        /// <summary>
        /// Refresh takes no arguments and returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern void Refresh();

        /// <summary>
        /// The int result comes back as it is, with no conversion.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(38)]
        public virtual extern int FeatureIDFromFeatureName([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strKeyValue);

        /// <summary>
        /// strWhere is converted to a BSTR. Variables may be omitted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(40)]
        public virtual extern Features Search([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strWhere, [Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Variables);

        /// <summary>
        /// BeginAccess takes the typed enum, so only LayerBeginAccessConstants values or explicit
        /// casts compile. EndAccess below takes a VARIANT instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(41)]
        public virtual extern void BeginAccess(LayerBeginAccessConstants BeginAccessType);

        /// <summary>
        /// A LayerEndAccessConstants value passed here is boxed into the VARIANT. Omitting the
        /// argument sends a missing VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern void EndAccess([Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object EndAccessType);

        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [DispId(47)]
        public virtual extern Feature GetFeatureByKey([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FeatureKey);

        /// <summary>
        /// The BSTR result is converted to a managed string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [DispId(48)]
        public virtual extern string FeatureKeyFromFeatureName([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string strKeyValue);
        /// <summary>
        /// Name has only a getter, so it cannot be assigned from managed code.
        /// </summary>
        public virtual extern string Name { get; }
        public virtual extern Style Style { get; }
        /// <summary>
        /// These four bool properties have both getter and setter.
        /// </summary>
        public virtual extern bool ZoomLayer { get; set; }
        public virtual extern bool Editable { get; set; }
        public virtual extern bool AutoLabel { get; set; }
        public virtual extern bool DrawLabelsAfter { get; set; }
        /// <summary>
        /// Like Style, this property returns a component object and has no setter.
        /// </summary>
        public virtual extern LabelProperties LabelProperties { get; }
    }

    /// <summary>
    /// miAccessEnd is 0, the only value defined for ending access.
    /// </summary>
    public enum LayerEndAccessConstants
    {
        miAccessEnd,
        /// <summary>
        /// miSaveChanges is 1. Because EndAccess takes an object, the value reaches the component
        /// only as the contents of a VARIANT.
        /// </summary>
        miSaveChanges
    }

    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("30D28171-FE33-11D2-9878-0060089F59A5")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class LayerInfoClass : CMapXLayerInfo, LayerInfo
    {
        /// <summary>
        /// ParamName is converted to a BSTR and Param to a VARIANT. The method returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void AddParameter([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ParamName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Param);
    }

    /// <summary>
    /// These values are positional, from 0 for miLayerInfoTypeTab to 7 for miLayerInfoTypeNewTable.
    /// A new member must go at the end to keep the existing numbers.
    /// </summary>
    public enum LayerInfoTypeConstants
    {
        miLayerInfoTypeTab,
        miLayerInfoTypeUserDraw,
        miLayerInfoTypeRaster,
        miLayerInfoTypeShape,
        miLayerInfoTypeServer,
        miLayerInfoTypeGeodictUserName,
        miLayerInfoTypeTemp,
        miLayerInfoTypeNewTable
    }

    /// <summary>
    /// Both "on" members are 0, so they cannot be told apart at run time, and Enum.ToString on a
    /// zero value may print either name. The "off" members are 1 and 2, which are separate bits, so
    /// miLayerCacheOff | miLayerMBRSearchOff gives 3. Without a Flags attribute that value has no
    /// name and prints as "3".
    /// </summary>
    public enum LayerSrvLayerOptions
    {
        /// <summary>
        /// Both "on" members are 0, so a switch cannot have a case label for each of them, because
        /// duplicate case values do not compile.
        /// </summary>
        miLayerCacheOn = 0,
        miLayerMBRSearchOn = 0,
        /// <summary>
        /// ORing in an "on" member changes nothing because it is 0. Any new "off" option needs its
        /// own bit, or combinations become ambiguous.
        /// </summary>
        miLayerCacheOff = 1,
        miLayerMBRSearchOff = 2
    }

    /// <summary>
    /// Values 1 and 3 have no name here. A number like that cast to this enum is still a valid
    /// value, but Enum.IsDefined returns false for it and ToString prints the digits.
    /// </summary>
    public enum LayerTypeConstants
    {
        miLayerTypeNormal = 0,
        miLayerTypeRaster = 2,
        miLayerTypeSeamless = 4,
        miLayerTypeUnknown = 5,
        miLayerTypeUserDraw = 6,
        /// <summary>
        /// A new member needs a value that is not used here, or it shares a number with an existing
        /// member.
        /// </summary>
        miLayerTypeDrilldown = 7
    }
}
