using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace MapXLib
{
	[Guid("77306D5C-5C82-11CF-8795-00AA00B7EF73")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface CMapXLegend
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(16)]
		bool LegendDlg([MarshalAs(UnmanagedType.Struct), Optional]object HelpFile, [MarshalAs(UnmanagedType.Struct), Optional]object HelpID);

		/// <summary>
		/// Format is 16-bit, so wider values need a cast to short.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(18)]
		void ExportLegend([MarshalAs(UnmanagedType.BStr)]string Destination, short Format);

		/// <summary>
		/// hDC is an OLE_HANDLE carried as a 32-bit int, so a device-context handle has to be
		/// converted to int before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(20)]
		void PrintLegend([ComAliasName("stdole.OLE_HANDLE")]int hDC, int X, int Y, int W, int H);
	}
}
