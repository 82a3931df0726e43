using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Cydemex.DirectAccess
{
    /// <summary>
    /// The clipboard calls ClipboardHelper makes to read a format's raw bytes (CF_HTML in UTF-8),
    /// on this process's clipboard: formats are the WinForms registered formats, and a format's data
    /// is copied into a memory block that stays valid until CloseClipboard, as the clipboard's
    /// global memory does on Windows.
    /// </summary>
    public static partial class Unmanaged
    {
        private static readonly Dictionary<IntPtr, uint> _clipboardBlocks = new Dictionary<IntPtr, uint>();
        private static bool _clipboardOpen;

        public static uint RegisterClipboardFormatA(string lpszFormat)
        {
            return string.IsNullOrEmpty(lpszFormat) ? 0u : (uint)DataFormats.GetFormat(lpszFormat).Id;
        }

        public static bool IsClipboardFormatAvailable(uint format)
        {
            if (format == 0)
                return false;
            try
            {
                return Clipboard.ContainsData(DataFormats.GetFormat((int)format).Name);
            }
            catch (ExternalException)
            {
                return false;
            }
        }

        /// <summary>Opens the clipboard for reading; false when it is already open.</summary>
        public static bool OpenClipboard(IntPtr hWndNewOwner)
        {
            lock (_clipboardBlocks)
            {
                if (_clipboardOpen)
                    return false;
                _clipboardOpen = true;
                return true;
            }
        }

        /// <summary>
        /// The format's data as a memory block (text as UTF-8 bytes, a stream or bytes as they are);
        /// zero when the clipboard is not open or does not hold the format.
        /// </summary>
        public static IntPtr GetClipboardData(uint uFormat)
        {
            lock (_clipboardBlocks)
            {
                if (!_clipboardOpen || !IsClipboardFormatAvailable(uFormat))
                    return IntPtr.Zero;
            }

            object data = Clipboard.GetData(DataFormats.GetFormat((int)uFormat).Name);
            byte[] bytes;
            if (data is string)
                bytes = Encoding.UTF8.GetBytes((string)data);
            else if (data is byte[])
                bytes = (byte[])data;
            else if (data is MemoryStream)
                bytes = ((MemoryStream)data).ToArray();
            else
                return IntPtr.Zero;

            IntPtr block = Marshal.AllocHGlobal(Math.Max(bytes.Length, 1));
            Marshal.Copy(bytes, 0, block, bytes.Length);
            lock (_clipboardBlocks)
            {
                _clipboardBlocks[block] = (uint)bytes.Length;
            }
            return block;
        }

        public static IntPtr GlobalLock(IntPtr hMem)
        {
            return hMem;
        }

        public static uint GlobalSize(IntPtr hMem)
        {
            uint size;
            lock (_clipboardBlocks)
            {
                return _clipboardBlocks.TryGetValue(hMem, out size) ? size : 0u;
            }
        }

        public static IntPtr GlobalUnlock(IntPtr hMem)
        {
            return IntPtr.Zero;
        }

        /// <summary>Closes the clipboard; the blocks GetClipboardData gave are freed.</summary>
        public static bool CloseClipboard()
        {
            lock (_clipboardBlocks)
            {
                if (!_clipboardOpen)
                    return false;
                foreach (IntPtr block in _clipboardBlocks.Keys)
                    Marshal.FreeHGlobal(block);
                _clipboardBlocks.Clear();
                _clipboardOpen = false;
                return true;
            }
        }
    }
}
