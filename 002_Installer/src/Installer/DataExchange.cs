using System;
using System.Runtime.InteropServices;
using Installer;

namespace Cydemex.PhraseExpander.InstallHelper
{
	/// <summary>
	/// Closes the running copies of version 4, whose main windows carry the product's name in
	/// their title.
	/// </summary>
	public static class DataExchangeV4
	{
		public static void ClosePhraseExpander()
		{
			foreach (EnumWindowsItem item in TopLevelWindows.Get())
			{
				if (item.Text.StartsWith(Program.AppName))
					TopLevelWindows.Close(item);
			}
		}
	}

	/// <summary>
	/// Closes the running copies of version 5, whose windows carry the property of the program's
	/// copy-data channel.
	/// </summary>
	public static class DataExchangeV5
	{
		const string ChannelName = "PExpChannel";

		public static void ClosePhraseExpander()
		{
			foreach (EnumWindowsItem item in TopLevelWindows.Get())
			{
				if (TopLevelWindows.GetProp(item.Handle, ChannelName) != IntPtr.Zero)
					TopLevelWindows.Close(item);
			}
		}
	}

	internal static class TopLevelWindows
	{
		const int WmClose = 0x0010;

		delegate int EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

		[DllImport("user32")]
		static extern int EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

		[DllImport("user32", CharSet = CharSet.Ansi)]
		internal static extern IntPtr GetProp(IntPtr hWnd, string lpString);

		[DllImport("user32")]
		static extern int PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

		internal static EnumWindowsCollection Get()
		{
			EnumWindowsCollection windows = new EnumWindowsCollection();
			EnumWindows((hWnd, lParam) => { windows.Add(hWnd); return 1; }, IntPtr.Zero);
			return windows;
		}

		internal static void Close(EnumWindowsItem item)
		{
			PostMessage(item.Handle, WmClose, IntPtr.Zero, IntPtr.Zero);
		}
	}
}
