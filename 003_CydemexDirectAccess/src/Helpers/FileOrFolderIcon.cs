/*
 * Holds the small shell icon that ImagesManager.GetAssociatedIcon returns for a path, and frees it
 * on Dispose. The native handle goes to DestroyIcon before the managed Icon is disposed.
 */
using System;
using System.Drawing;
using Cydemex.DirectAccess.Configuration;

namespace Cydemex.DirectAccess.Helpers
{
    public class FileOrFolderIcon : IDisposable
    {
        private readonly Icon _SmallIcon;

        public FileOrFolderIcon(string filename)
        {
            _SmallIcon = ImagesManager.GetAssociatedIcon(filename, true);
        }

        public Icon AssociatedSmallIcon()
        {
            return _SmallIcon;
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (_SmallIcon != null)
            {
                // A null icon or a zero handle skips DestroyIcon; its result is not checked.
                if (_SmallIcon.Handle != IntPtr.Zero)
                {
                    bool wasDestroyed = Unmanaged.DestroyIcon(_SmallIcon.Handle);
                }
                _SmallIcon.Dispose();
            }
        }

        #endregion
    }
}
