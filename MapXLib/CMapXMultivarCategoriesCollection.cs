using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MapXLib
{
	[Guid("ECC81864-038E-11D1-9DC6-00AA00A478CB")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CMapXMultivarCategoriesCollection
	{
		/// <summary>
		/// Index is a VARIANT. The returned MultiVarCategory is wrapped in a runtime callable
		/// wrapper.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		MultiVarCategory Item([MarshalAs(UnmanagedType.Struct)]object Index);
	}
}
