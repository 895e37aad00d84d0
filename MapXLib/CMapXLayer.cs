using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MapXLib
{
	/// <summary>
	/// Calls on this interface go through IDispatch by DispId, so each DispId must match the
	/// component's type library. Reordering members changes nothing; renumbering one breaks its
	/// call. The Guid must stay the component's interface ID, and "_Name" is the member late-bound
	/// callers reach when they give no member name.
	/// </summary>
	[Guid("77306D48-5C82-11CF-8795-00AA00B7EF73")]
	[ComImport()]
	[DefaultMember("_Name")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CMapXLayer
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(18)]
		void LabelAtPoint(double X, double Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(19)]
		void ClearCustomLabels();

		/// <summary>
		/// Source and RowValues are optional VARIANTs. When a C# caller omits them, the compiler
		/// passes Type.Missing, which arrives as a missing argument. An explicit null arrives as an
		/// empty VARIANT instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(20)]
		void UpdateFeature([MarshalAs(UnmanagedType.Struct)]object Target, [MarshalAs(UnmanagedType.Struct), Optional]object Source, [MarshalAs(UnmanagedType.Struct), Optional]object RowValues);

		/// <summary>
		/// SourceFeature is marshaled as IDispatch, so it must be a COM-visible object. The
		/// returned Feature comes back inside a runtime callable wrapper.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(21)]
		Feature AddFeature([MarshalAs(UnmanagedType.IDispatch)]object SourceFeature, [MarshalAs(UnmanagedType.Struct), Optional]object RowValues);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(22)]
		void DeleteFeature([MarshalAs(UnmanagedType.Struct)]object Target);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(23)]
		void Invalidate([MarshalAs(UnmanagedType.Struct), Optional]object InvalidRect);

		/// <summary>
		/// Units and SearchType are 16-bit, so enum or int values need a cast to short.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(24)]
		Features SearchWithinDistance([MarshalAs(UnmanagedType.IDispatch)]object Source, double Distance, short Units, short SearchType);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(25)]
		Features SearchWithinRectangle([MarshalAs(UnmanagedType.IDispatch)]object Rectangle, short SearchType);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(26)]
		Features AllFeatures();

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(27)]
		Features NoFeatures();

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(28)]
		Features SearchWithinFeature([MarshalAs(UnmanagedType.IDispatch)]object Feature, short SearchType);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(29)]
		Features SearchAtPoint([MarshalAs(UnmanagedType.IDispatch)]object Point, [MarshalAs(UnmanagedType.Struct), Optional]object SearchResultFlags);

		/// <summary>
		/// FeatureKeys travels as a VARIANT, so a managed array is converted to a SAFEARRAY on the
		/// way in.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(30)]
		void DrillDownRemoveFeatures([MarshalAs(UnmanagedType.BStr)]string Level, [MarshalAs(UnmanagedType.Struct)]object FeatureKeys);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31)]
		void DrillDownAddFeatures([MarshalAs(UnmanagedType.BStr)]string Level, [MarshalAs(UnmanagedType.Struct)]object FeatureKeys);

		/// <summary>
		/// FeatureID is an untyped VARIANT here, while GetFeatureByID takes a plain int.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(33)]
		Features GetDrilldownFeaturesByID([MarshalAs(UnmanagedType.BStr)]string strLevel, [MarshalAs(UnmanagedType.Struct)]object FeatureID);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(34)]
		void DrilldownReset([MarshalAs(UnmanagedType.BStr)]string strLevel);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(35)]
		Feature GetFeatureByID(int FeatureID);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(36)]
		void Refresh();

		/// <summary>
		/// This returns an int, the same type GetFeatureByID accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(38)]
		int FeatureIDFromFeatureName([MarshalAs(UnmanagedType.BStr)]string strKeyValue);

		/// <summary>
		/// strWhere is marshaled as a BSTR, so a null string arrives as a null BSTR. Variables may
		/// be omitted.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(40)]
		Features Search([MarshalAs(UnmanagedType.BStr)]string strWhere, [MarshalAs(UnmanagedType.Struct), Optional]object Variables);

		/// <summary>
		/// The enum is passed as its underlying integer. EndAccess instead takes an untyped
		/// optional VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(41)]
		void BeginAccess(LayerBeginAccessConstants BeginAccessType);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(42)]
		void EndAccess([MarshalAs(UnmanagedType.Struct), Optional]object EndAccessType);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(47)]
		Feature GetFeatureByKey([MarshalAs(UnmanagedType.BStr)]string FeatureKey);

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(48)]
		string FeatureKeyFromFeatureName([MarshalAs(UnmanagedType.BStr)]string strKeyValue);

		// Properties of the layer the program sets or reads.
		string Name { get; }
		Style Style { get; }
		bool ZoomLayer { get; set; }
		bool Editable { get; set; }
		bool AutoLabel { get; set; }
		bool DrawLabelsAfter { get; set; }
		LabelProperties LabelProperties { get; }
	}
}
