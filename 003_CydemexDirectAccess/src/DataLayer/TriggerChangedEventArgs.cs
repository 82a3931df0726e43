/*
 * Event data for a trigger change, holding the previous short text, the previous hotkey as a
 * nullable int, and the affected triggerable; all three start unset.
 */
using System;
using Cydemex.DirectAccess.Abbreviation;

namespace Cydemex.DirectAccess.DataLayer
{
	public class TriggerChangedEventArgs : EventArgs
	{
		private string _oldString;
		private int? _oldHotkey;
		private ITriggerable _currentCommand;

		public TriggerChangedEventArgs()
		{
		}

		public string OldShort
		{
			get { return _oldString; }
			set { _oldString = value; }
		}

		public int? OldHotkey
		{
			get { return _oldHotkey; }
			set { _oldHotkey = value; }
		}

		public ITriggerable CurrentCommand
		{
			get { return _currentCommand; }
			set { _currentCommand = value; }
		}
	}
}
