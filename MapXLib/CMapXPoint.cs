using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MapXLib
{
	[Guid("968303A6-8F18-11D0-8796-00AA00B7EF73")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CMapXPoint
	{
		/// <summary>
		/// Both methods are dispatched by DispId, so 3 and 4 must match the type library.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Set(double X, double Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Offset(double deltaX, double deltaY);

		double X { get; }
		double Y { get; }
	}
}
