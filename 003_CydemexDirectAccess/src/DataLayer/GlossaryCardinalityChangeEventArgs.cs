/*
 * Event data holding a command and a glossary in two settable properties; the constructor sets
 * neither, so both start null.
 */
using System;

namespace Cydemex.DirectAccess.DataLayer
{
	public class GlossaryCardinalityChangeEventArgs : EventArgs
	{
		private ICommandInfo _oldCommand;
		private IGlossary _oldGlossary;

		public GlossaryCardinalityChangeEventArgs()
		{
		}

		public ICommandInfo CurrentCommand
		{
			get { return _oldCommand; }
			set { _oldCommand = value; }
		}

		public IGlossary CurrentGlossary
		{
			get { return _oldGlossary; }
			set { _oldGlossary = value; }
		}
	}
}
