using System;
using System.Collections;
using System.Runtime.InteropServices;
using Cydemex.PhraseExpander.InstallHelper;

namespace Cydemex.DirectAccess
{
	/// <summary>
	/// Helper class that enumerats windows.
	/// </summary>
	public class EnumWindows
	{
		#region Members
		private EnumWindowsCollection windows;
		#endregion

		#region Interop declarations
		private delegate int EnumWindowsProc(IntPtr hWnd,int lParam);

		private class NativeMethods
		{
			[DllImport ("user32", EntryPoint="EnumWindows")]
			public static extern int EnumWindows2(EnumWindowsProc lpEnumFunc, int lParam);
			
			[DllImport ("user32", EntryPoint="EnumChildWindows")]
			public static extern int EnumChildWindows(IntPtr hWndParent,EnumWindowsProc lpEnumFunc,int lParam);
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public EnumWindows()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Items collection.
		/// </summary>
		public EnumWindowsCollection Items
		{
			get { return windows; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Retrieves all windows.
		/// </summary>
		public void GetWindows()
		{
			windows=new EnumWindowsCollection();
			int n=NativeMethods.EnumWindows2(new EnumWindowsProc(EnumWindowsCallback),0);
		}

		/// <summary>
		/// Retrieves all child windows of the specified window.
		/// </summary>
		/// <param name="hWndParent">Handle of the specified window.</param>
		public void GetWindows(IntPtr hWndParent)
		{
			windows=new EnumWindowsCollection();
			int n=NativeMethods.EnumChildWindows(hWndParent,new EnumWindowsProc(EnumWindowsCallback),0);
		}

		#endregion

		#region Callbacks
		private int EnumWindowsCallback(IntPtr hwnd,int lParam)
		{
			if (OnWindowEnum(hwnd))
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}
		#endregion

		#region Event
		/// <summary>
		/// Override to process each window
		/// </summary>
		/// <param name="hWnd">Window handle</param>
		protected virtual bool OnWindowEnum(IntPtr hWnd) 
		{
			windows.Add(hWnd);
			return true;
		}
		#endregion
	}

	/// <summary>
	/// Items collection
	/// </summary>
	public class EnumWindowsCollection : System.Collections.ReadOnlyCollectionBase
	{
		#region Interface
		/// <summary>
		/// Constructor
		/// </summary>
		public EnumWindowsCollection() 
		{
		}
		/// <summary>
		/// adds a window to the collection
		/// </summary>
		/// <param name="hWnd">Window handle</param>
		public void Add(IntPtr hWnd)
		{
			EnumWindowsItem item=new EnumWindowsItem(hWnd);
			int ret=InnerList.Add(item);
		}

		/// <summary>
		/// Returns an item found at the specified position.
		/// </summary>
		public EnumWindowsItem this[int index] 
		{
			get { return (EnumWindowsItem) InnerList[index]; }
		}
		#endregion
	}
}
