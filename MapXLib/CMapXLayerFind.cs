using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MapXLib
{
	[Guid("436052C0-43E3-11D0-83EB-00AA00BD34FC")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CMapXLayerFind
	{
		/// <summary>
		/// Search and SearchEx take the same arguments but return different types, FindFeature and
		/// FindResult. An omitted RefineBoundary is sent as Type.Missing.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		FindFeature Search([MarshalAs(UnmanagedType.BStr)]string Address, [MarshalAs(UnmanagedType.Struct), Optional]object RefineBoundary);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		FindResult SearchEx([MarshalAs(UnmanagedType.BStr)]string Address, [MarshalAs(UnmanagedType.Struct), Optional]object RefineBoundary);
	}
}
