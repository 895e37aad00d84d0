using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MapXLib
{
	[Guid("30D28170-FE33-11D2-9878-0060089F59A5")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CMapXLayerInfo
	{
		/// <summary>
		/// Param is a VARIANT, so any value the marshaler can convert is accepted at compile time.
		/// A wrong type fails only when the call runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void AddParameter([MarshalAs(UnmanagedType.BStr)]string ParamName, [MarshalAs(UnmanagedType.Struct)]object Param);
	}
}
