using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MapXLib
{
	[Guid("4EC9B528-DFCF-11CF-9BEE-00AA00A478CB")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CMapXLegendTexts
	{
		/// <summary>
		/// Index is a VARIANT. The returned LegendText is wrapped in a runtime callable wrapper.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		LegendText Item([MarshalAs(UnmanagedType.Struct)]object Index);
	}
}
