namespace Core
{
	/// <summary>
	/// Summary description for LASTINPUTINFO.
	/// </summary>
	public struct LASTINPUTINFO
	{
		/// <summary>
		/// The field order and the 32-bit unsigned widths follow the Win32 LASTINPUTINFO layout.
		/// </summary>
		public uint cbSize;
		public uint dwTime;
	}
}
