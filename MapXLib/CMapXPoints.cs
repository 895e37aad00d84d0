using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MapXLib
{
	[Guid("968303A2-8F18-11D0-8796-00AA00B7EF73")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CMapXPoints
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		Point Item([MarshalAs(UnmanagedType.Struct)]object Index);

		/// <summary>
		/// Index is a VARIANT, the same as for Item.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Remove([MarshalAs(UnmanagedType.Struct)]object Index);

		/// <summary>
		/// Point is marshaled as IDispatch. Omitting Position sends Type.Missing, whereas null
		/// would send an empty VARIANT.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		Point Add([MarshalAs(UnmanagedType.IDispatch)]object Point, [MarshalAs(UnmanagedType.Struct), Optional]object Position);

		/// <summary>
		/// AddXY takes raw doubles, so no Point object has to exist first. Position follows the
		/// same optional rule as Add.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		Point AddXY(double X, double Y, [MarshalAs(UnmanagedType.Struct), Optional]object Position);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void RemoveAll();

		int Count { get; }
	}
}
