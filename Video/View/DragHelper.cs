using System;
using System.Runtime.InteropServices;

namespace Video.View
{
    /// <summary>
    /// The drag image of the common controls (comctl32 ImageList_DragLeave): a drop or a leave
    /// unlocks the window the drag image was drawn over. Only Windows draws one; elsewhere there
    /// is nothing to unlock.
    /// </summary>
    internal static class DragHelper
    {
        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragLeave")]
        private static extern bool DragLeave(IntPtr hwndLock);

        internal static bool ImageList_DragLeave(IntPtr hwndLock)
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && DragLeave(hwndLock);
        }
    }
}
