using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MapXLib
{
	[Guid("968303A0-8F18-11D0-8796-00AA00B7EF73")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CMapXParts
	{
		/// <summary>
		/// Index in Item and Remove is a VARIANT, so any type the component accepts may be passed.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		Points Item([MarshalAs(UnmanagedType.Struct)]object Index);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Remove([MarshalAs(UnmanagedType.Struct)]object Index);

		/// <summary>
		/// The argument must be a COM-visible object, because it is marshaled as IDispatch. The
		/// call returns a Points wrapper.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		Points Add([MarshalAs(UnmanagedType.IDispatch)]object Points);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void RemoveAll();
	}
}
