using System;

namespace Cydemex.DirectAccess
{
    public static partial class Unmanaged
    {
        /// <summary>
        /// Releases an icon handle. Icons here are managed objects whose Dispose frees them, so
        /// there is no native handle to destroy: Windows answers false for a handle it doesn't own.
        /// </summary>
        public static bool DestroyIcon(IntPtr hIcon)
        {
            return false;
        }
    }
}
