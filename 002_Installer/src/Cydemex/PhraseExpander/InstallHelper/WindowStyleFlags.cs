using System;

namespace Cydemex.PhraseExpander.InstallHelper
{
	/// <summary>
	/// A window's style bits as GetWindowLong returns them. EnumWindowsItem casts the raw value
	/// to this type; no bit is named because no caller tests one.
	/// </summary>
	[Flags]
	public enum WindowStyleFlags : uint
	{
	}

	/// <summary>
	/// A window's extended style bits as GetWindowLong returns them.
	/// </summary>
	[Flags]
	public enum ExtendedWindowStyleFlags : uint
	{
	}
}
