using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MapXLib
{
	/// <summary>
	/// Dispatch is by DispId, so every value must match the component's type library regardless of
	/// member order.
	/// </summary>
	[Guid("77306D42-5C82-11CF-8795-00AA00B7EF73")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CMapXLayers
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void ClearSelection();

		/// <summary>
		/// From and To are 16-bit positions. The bool result is converted from the VARIANT the call
		/// returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		bool Move(short From, short To);

		/// <summary>
		/// LayerInfo is a VARIANT rather than a typed interface, so any object compiles here. A
		/// wrong type surfaces only at run time as a COM exception.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		Layer Add([MarshalAs(UnmanagedType.Struct)]object LayerInfo, [MarshalAs(UnmanagedType.Struct), Optional]object Position);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void AddGeoSetLayers([MarshalAs(UnmanagedType.BStr)]string GeoSetName);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		Layer Item([MarshalAs(UnmanagedType.Struct)]object Index);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Remove([MarshalAs(UnmanagedType.Struct)]object Index);

		/// <summary>
		/// Position is a required short here, but an optional VARIANT in Add, CreateLayer and
		/// AddServerLayer.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		Layer AddUserDrawLayer([MarshalAs(UnmanagedType.BStr)]string Name, short Position);

		/// <summary>
		/// Omit trailing optional arguments rather than passing null. null marshals as an empty
		/// VARIANT, not as a missing argument.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		Layer CreateLayer([MarshalAs(UnmanagedType.BStr)]string Name, [MarshalAs(UnmanagedType.Struct), Optional]object Filespec, [MarshalAs(UnmanagedType.Struct), Optional]object Position, [MarshalAs(UnmanagedType.Struct), Optional]object KeyLength, [MarshalAs(UnmanagedType.Struct), Optional]object CoordSys);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		bool LayersDlg([MarshalAs(UnmanagedType.Struct), Optional]object HelpFile, [MarshalAs(UnmanagedType.Struct), Optional]object HelpID);

		/// <summary>
		/// Name, ConnectString and Query are required BSTRs. Only Position and Options may be left
		/// out.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(13)]
		Layer AddServerLayer([MarshalAs(UnmanagedType.BStr)]string Name, [MarshalAs(UnmanagedType.BStr)]string ConnectString, [MarshalAs(UnmanagedType.BStr)]string Query, [MarshalAs(UnmanagedType.Struct), Optional]object Position, [MarshalAs(UnmanagedType.Struct), Optional]object Options);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(14)]
		void RemoveAll();

		int Count { get; }

		/// <summary>The layer redrawn on its own, above the others, when its features move.</summary>
		Layer AnimationLayer { get; set; }
	}
}
