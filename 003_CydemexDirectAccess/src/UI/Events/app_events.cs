using System;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.UI.Events
{
	/// <summary>
	/// Event args for the popup context menu just before it gets displayed.
	/// The popup menu is actually a ContextMenuStrip, so there is no dedicated event
	/// to handle this right before it gets displayed.
	/// </summary>
	public class PopupEventArgs : EventArgs
	{
		/// <summary>
		/// Both fields stay at their defaults, (0, 0) and false, unless the sender sets them.
		/// </summary>
		System.Drawing.Point mousePosition;
		bool isMulti;

		public PopupEventArgs ()
		{
		}

		/// <summary>
		/// Gets/sets the current mouse position.
		/// </summary>
		public System.Drawing.Point MousePosition
		{
			get { return mousePosition; }
			set{ mousePosition = value; }
		}

		/// <summary>
		/// Returns true if the source of event is the multi-selection grid.
		/// </summary>
		public bool IsMultiselection
		{
			get { return isMulti; }
			set { isMulti = value; }
		}
	}

	/// <summary>
	/// Event args of command new/edit event. Indicates whether new regularr
	/// phrase or new parameter phrase event occurred.
	/// </summary>
	public class CommandNewPhraseEventArgs : ViewChangeEventArgs
	{
		/// <summary>
		/// Holds the zero value of PhraseCreationTypes until Operation is set.
		/// </summary>
		PhraseCreationTypes operation;
		public CommandNewPhraseEventArgs ()
		{
		}

		/// <summary>
		/// Specifies the operation of this event instance.
		/// </summary>
		public PhraseCreationTypes Operation
		{
			get { return operation; }
			set{ operation = value; }
		}
	}

	/// <summary>
	/// A view by this class can cancel the change. 
	/// Inherits ViewChangeEventArgs
	/// </summary>
	public class CancellableViewChangeEventArgs : ViewChangeEventArgs
	{
		/// <summary>
		/// Backs the Cancel declared with new, which hides the base class Cancel. Code holding this
		/// object as a ViewChangeEventArgs reads and writes the base member instead, so a handler
		/// must use this type to cancel.
		/// </summary>
		bool canceled;
		/// <summary>
		/// False unless set, so handlers treat the change as an ordinary one by default.
		/// </summary>
		bool isWindowsShutdown;

		public CancellableViewChangeEventArgs ()
		{
		}

		/// <summary>
		/// Specify true to cancel the change.
		/// </summary>
		public new bool Cancel
		{
			get { return canceled; }
			set{ canceled = value; }
		}

		/// <summary>
		/// Specified true to indicate that the cancellable event occurred in response
		/// to a Windows shutdown session.
		/// </summary>
		public bool IsWindowsShutdown
		{
			get { return isWindowsShutdown; }
			set{ isWindowsShutdown = value; }
		}
	}

	/// <summary>
	/// Used to inform the views of Command being selected/edited.
	/// </summary>
	public class ViewCommandChangeEventArgs: ViewChangeEventArgs
	{
		ICommandInfo currentCommand;

		public ViewCommandChangeEventArgs ()
		{
		}

		/// <summary>
		/// Current command affected by this event.
		/// </summary>
		public ICommandInfo CurrentCommand
		{
			get { return currentCommand; }
			set{ currentCommand = value; }
		}
	}

	/// <summary>
	/// Use form creating a new blank database file, or opening an existing database.
	/// </summary>
	public class DatabaseFileEventArgs: ViewChangeEventArgs
	{
		/// <summary>
		/// Filename is null and both flags are false until the sender sets them.
		/// </summary>
		string filename;
		bool isNew;
		bool isSampleDb;

		public DatabaseFileEventArgs ()
		{
		}

		/// <summary>
		/// Full filename of the underlying dataabse file.
		/// </summary>
		public string Filename
		{
			get { return filename; }
			set{ filename = value; }
		}

		/// <summary>
		/// True if the database file is a new one.
		/// </summary>
		public bool IsNew
		{
			get { return isNew; }
			set{ isNew = value; }
		}

        /// <summary>
        /// True if the database is a sample database.
        /// </summary>
        public bool SampleDb
        {
            get { return isSampleDb; }
            set{ isSampleDb = value; }
        }
	}

    public class TestPadFocusChangeEventArgs : ViewChangeEventArgs
    {
        /// <summary>
        /// False unless set, so a handler sees the pad as unfocused by default.
        /// </summary>
        bool hasFocus;
        public TestPadFocusChangeEventArgs()
        {
        }

        public bool IsFocused
        {
            get { return hasFocus; }
            set { hasFocus = value; }
        }
    }

	public class DetectAbbreviationChangeEventArgs: ViewChangeEventArgs
	{
		bool isActive;
		public DetectAbbreviationChangeEventArgs ()
		{
		}

		/// <summary>
		/// Indicates whether abbreviation detection is turned on/off.
		/// </summary>
		public bool IsActive
		{
			get { return isActive; }
			set{ isActive = value; }
		}
	}

	/// <summary>
	/// Inform all view(s) when the Glossaary mode changes.
	/// </summary>
	public class GlossaryActiveStatusChangeEventArgs: ViewChangeEventArgs
	{
		bool isActive;
		public GlossaryActiveStatusChangeEventArgs ()
		{
		}

		/// <summary>
		/// Indicates whether the Glossary mode is now active.
		/// </summary>
		public bool Active
		{
			get { return isActive; }
			set{ isActive = value; }
		}
	}

	/// <summary>
	/// Informs views about the auto-suggest window events.
	/// Any data that might be needed by the receiver will be available in this instance.
	/// </summary>
	public class GroupAutosuggestEventArgs : ViewChangeEventArgs
	{
		ICommandInfo command;
		GroupWindowEventTypes windowEvent;
		/// <summary>
		/// Stays IntPtr.Zero after construction until the sender supplies a handle.
		/// </summary>
		IntPtr windowHandle;
		System.Drawing.Size windowSize;
		System.Drawing.Point windowPosition;
		Execution.CommandExecutionContext executionContext;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ev">Type of windo event.</param>
		public GroupAutosuggestEventArgs (GroupWindowEventTypes ev)
		{
			// Command and CurrentExecutionContext are not set here and stay null until assigned.
			WindowEvent = ev;

			// populate with default values
			WindowHandle = IntPtr.Zero;
			// These zeros match the struct defaults, so a receiver cannot tell an unset position
			// or size from a real one at (0, 0).
			WindowPosition = System.Drawing.Point.Empty;
			WindowSize = new System.Drawing.Size (0, 0);
		}

		/// <summary>
		/// Gets/Sets the command object associated with this window instance.
		/// </summary>
		public ICommandInfo Command
		{
			get { return command; }
			set{ command = value; }
		}

		/// <summary>
		/// Gets/Sets the type of window event.
		/// </summary>
		public GroupWindowEventTypes WindowEvent
		{
			get { return windowEvent; }
			set{ windowEvent = value; }
		}

		/// <summary>
		/// Gets/Sets the native OS handle of the window.
		/// </summary>
		public IntPtr WindowHandle
		{
			get { return windowHandle; }
			set{ windowHandle = value; }
		}

		/// <summary>
		/// Gets/Sets the current dimension of the window.
		/// </summary>
		public System.Drawing.Size WindowSize
		{
			get { return windowSize; }
			set{ windowSize = value; }
		}

		/// <summary>
		/// Gets/Sets the position of the window.
		/// </summary>
		public System.Drawing.Point WindowPosition
		{
			get
			{
				return windowPosition;
			}
			
			set
			{
				windowPosition = value;
			}
		}

		/// <summary>
		/// Null unless the sender assigns an execution context.
		/// </summary>
		public Execution.CommandExecutionContext CurrentExecutionContext
		{
			get { return executionContext; }
			set{ executionContext = value; }
		}
	}

	/// <summary>
	/// Informs the views about the Glossary being linked.
	/// </summary>
	public class GlossaryLinkedEventArgs: ViewChangeEventArgs
	{
		/// <summary>
		/// Null until set; the constructor assigns nothing.
		/// </summary>
		string filename;

		public GlossaryLinkedEventArgs ()
		{

		}

		public string Filename
		{
			get { return filename; }
			set{ filename = value; }
		}
	}


	/// <summary>
	/// Informs views when the clipboard popup window-created or window-closed events
	/// occur.
	/// </summary>
	public class ClipboardPopupFormEventArgs: ViewChangeEventArgs
	{
		OperationTypes operation;
		ClipHistory.IClipboardHistory clipControl;

		public ClipboardPopupFormEventArgs (OperationTypes op, ClipHistory.IClipboardHistory history)
		{
			// Arguments are stored as passed; a null history is not rejected.
			Operation = op;
			ClipControl = history;
		}

		public OperationTypes Operation
		{
			get { return operation; }
			set{ operation = value; }
		}

		public ClipHistory.IClipboardHistory ClipControl
		{
			get { return clipControl; }
			set{ clipControl = value; }
		}

		/// <summary>
		/// An operation would be window-created or window-closed.
		/// </summary>
		public enum OperationTypes
		{
			/// <summary>
			/// WindowCreated is the zero value, so a default OperationTypes reads as WindowCreated.
			/// </summary>
			WindowCreated,
			WindowClosed,
			/// <summary>
			/// The name GlobalManager reads the created (opened) window by.
			/// </summary>
			WindowOpened = WindowCreated
		}
	}
}
