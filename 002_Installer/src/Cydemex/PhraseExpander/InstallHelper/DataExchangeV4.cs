using System;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace Cydemex.PhraseExpander.InstallHelper
{
	/// <summary>
	/// A read-only list of window handles, each wrapped in an EnumWindowsItem. Add is the only way
	/// in. Duplicates are not filtered out.
	/// </summary>
	public class EnumWindowsCollection : System.Collections.ReadOnlyCollectionBase
	{

		public EnumWindowsCollection()
		{
		}

		public void Add(IntPtr hWnd)
		{
			EnumWindowsItem new_item = new EnumWindowsItem(hWnd);
			// The index returned by Add is not used.
			int result = this.InnerList.Add(new_item);
		}

		public EnumWindowsItem this[int index]
		{
			get
			{
				// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the inner
				// list.
				return (EnumWindowsItem)this.InnerList[index];
			}
		}
	}


	public class EnumWindowsItem
	{
		private class WindowApi
		{
			/// <summary>
			/// Message and system-command codes sent through SendMessage by the Iconic, Maximised
			/// and Restore members.
			/// </summary>
			public const int WmCommand = 0x0111;
			public const int WmSysCommand = 0x0112;
			public const int ScRestore = 0xF120;
			public const int ScMinimize = 0xF020;
			public const int ScMaximize = 0xF030;
			public const int ScClose = 0xF060;

			/// <summary>
			/// Negative indexes passed to GetWindowLong. -16 selects the style and -20 the extended
			/// style.
			/// </summary>
			public const int GwlStyle = -16;
			public const int GwlExStyle = -20;

			public const int ZeroFlag = 0x00000000;
			public const int OneFlag = 0x00000001;
			public const int TwoFlag = 0x00000002;
			public const int ThreeFlag = 0x00000003;
			public const int FourFlag = 0x00000004;
			public const int TwelveValue = 0x0000000C;

			[DllImport ("user32")]
			public static extern int IsWindowVisible (IntPtr hwnd);

			[DllImport ("user32", CharSet=CharSet.Auto)]
			public static extern int GetWindowText (IntPtr hwnd, 
				System.Text.StringBuilder buffer, int maxBufferSize);

			[DllImport ("user32", CharSet=CharSet.Auto)]
			public static extern int GetWindowTextLength (IntPtr hwnd);

			[DllImport ("user32")]
			public static extern int BringWindowToTop (IntPtr hwnd);

			[DllImport ("user32")]
			public static extern int SetForegroundWindow (IntPtr hwnd);

			[DllImport ("user32")]
			public static extern int IsIconic (IntPtr hwnd);

			[DllImport ("user32")]
			public static extern int IsZoomed (IntPtr hwnd);

			[DllImport ("user32", CharSet=CharSet.Auto)]
			public static extern int GetClassName (IntPtr hwnd,
				System.Text.StringBuilder lpClassName, int maxClassNameSize);

			[DllImport ("user32")]
			public static extern int FlashWindow (IntPtr hwnd, ref FlashWindowInfo pwfi);

			[DllImport ("user32")]
			public static extern int GetWindowRect (IntPtr hwnd, ref NativeRect lpRect);

			[DllImport ("user32", CharSet=CharSet.Auto)]
			public static extern int SendMessage (IntPtr hWnd, int Msg, 
				IntPtr wparam, IntPtr lparam);

			[DllImport ("user32", CharSet=CharSet.Auto)]
			public static extern uint GetWindowLong (IntPtr hWnd, int nIndex);
		}

		/// <summary>
		/// Layout must match the native RECT: four 32-bit ints in the order left, top, right,
		/// bottom.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=4)]
		private struct NativeRect
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}

		[StructLayout(LayoutKind.Sequential, Pack=4)]
		private struct FlashWindowInfo 
		{
			public int Size2;
			public IntPtr Hwnd;
			public int Flags;
			public int Count;
			public int Timeout;
		}



		private IntPtr m_hWnd = IntPtr.Zero;

		public EnumWindowsItem(IntPtr hWnd)
		{
			m_hWnd = hWnd;
		}

		public override int GetHashCode()
		{
			// The hash is the handle value truncated to 32 bits. Equals is not overridden, so two
			// items with the same handle are still unequal.
			return (int)m_hWnd;
		}

		public IntPtr Handle
		{
			get
			{
				return m_hWnd;
			}
		}

		public string Text
		{
			get
			{
				// Both capacity and max capacity are 260, so titles longer than the buffer come
				// back truncated.
				StringBuilder TitleBuilder = new StringBuilder (260, 260);
				WindowApi.GetWindowText (m_hWnd, TitleBuilder, TitleBuilder.Capacity);
				return TitleBuilder.ToString();
			}
		}

		public string ClassName
		{
			get
			{
				//  Get the window class name
				StringBuilder ClassName = new StringBuilder(260, 260);
				int rc = WindowApi.GetClassName(m_hWnd, ClassName, ClassName.Capacity);
				return ClassName.ToString();
			}
		}

		public bool Iconic
		{
			get
			{
				if (WindowApi.IsIconic (m_hWnd) != 0)
					return true;
				else
					return false;
			}
			set
			{
				// Setting true sends minimize and setting false sends restore. The message is sent
				// synchronously, so a hung window blocks this call.
				WindowApi.SendMessage(m_hWnd, WindowApi.WmSysCommand, 
					(IntPtr)(value ? WindowApi.ScMinimize : WindowApi.ScRestore), IntPtr.Zero);
			}
		}

		public bool Maximised
		{
			get
			{
				if (WindowApi.IsZoomed (m_hWnd) != 0)
					return true;
				else
					return false;
			}
			set
			{
				// Setting false restores the window, whatever state it was in, rather than only
				// undoing a maximize.
				WindowApi.SendMessage(m_hWnd, WindowApi.WmSysCommand, 
					(IntPtr)(value ? WindowApi.ScMaximize : WindowApi.ScRestore), IntPtr.Zero);
			}
		}

		public bool Visible
		{
			get
			{
				if (WindowApi.IsWindowVisible (m_hWnd) != 0)
					return true;
				else
					return false;
			}
		}

		public Rectangle Rect
		{
			get
			{
				NativeRect rc = new NativeRect();
				int result = WindowApi.GetWindowRect (m_hWnd, ref rc);
				// The native rect holds edges, converted here to position and size. For example,
				// left 10 and right 110 give a width of 100. If GetWindowRect fails, all values
				// stay 0.
				return new Rectangle (rc.Left, 
					rc.Top, 
					(rc.Right - rc.Left), 
					(rc.Bottom - rc.Top));
			}
		}

		public Point Location
		{
			get
			{
				Rectangle rc = this.Rect;
				return new Point (rc.Left, rc.Top);
			}
		}

		public System.Drawing.Size Size
		{
			get
			{
				Rectangle rc = this.Rect;
				// Rect already holds width and height, so Right - Left here equals Rect.Width.
				return new System.Drawing.Size (rc.Right - rc.Left, rc.Bottom - rc.Top);
			}
		}

		public void Restore()
		{
			// A window is only un-minimized when it is minimized, so a maximized window keeps its
			// state.
			if (this.Iconic)
			{
				int res = WindowApi.SendMessage(m_hWnd, WindowApi.WmSysCommand,
					(IntPtr)WindowApi.ScRestore, IntPtr.Zero);
			}

			// Bringing the window to the top happens before making it the foreground window. The
			// return values are ignored.
			int result = WindowApi.BringWindowToTop (m_hWnd);
			int result2 = WindowApi.SetForegroundWindow (m_hWnd);
		}

		public WindowStyleFlags WindowStyle
		{
			get
			{
				// The 32-bit style value is cast straight to the flag enum, so bits not defined in
				// the enum are kept as they are.
				return (WindowStyleFlags)WindowApi.GetWindowLong (m_hWnd, WindowApi.GwlStyle);
			}
		}

		public ExtendedWindowStyleFlags ExtendedWindowStyle
		{
			get
			{
				return (ExtendedWindowStyleFlags)WindowApi.GetWindowLong (m_hWnd, WindowApi.GwlExStyle);
			}
		}
	}
}
