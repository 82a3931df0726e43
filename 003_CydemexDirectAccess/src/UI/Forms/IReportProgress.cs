using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>
    /// Defines delegates for long running processes which need to display parse progress
    /// </summary>
    /// <param name="asyncForm">form for asyncronous progress reporting</param>
    /// <returns>list of generated glossaries</returns>
    public delegate List<IGlossary> ExtractCommandsDelegate(IReportProgress asyncForm);

    /// <summary>
    /// Interface for reporting progress for a long running process asynchronously
    /// </summary>
    public interface IReportProgress
    {
        #region Events

        /// <summary>
        /// Current and MaxValue are both settable; this interface does not enforce any order
        /// between them.
        /// </summary>
        int MaxValue { get; set; }
        int Current { get; set; }
        /// <summary>
        /// Has no setter here, so only the implementation can mark the process complete.
        /// </summary>
        bool Completed { get; }
        /// <summary>
        /// Typed as object, so callers must cast it back to the type they expect.
        /// </summary>
        object ProcessReturnValue { get; }

        void Increment();
        void Increment(int value);

        string DisplayedText { get; set; }

        void ShowMessage(string message, string title);
        bool AskQuestion(string message, string title);

        /// <summary>
        /// Registers for a particular method to be invoked as asynchronously. The associated form will report the progress the method is doing
        /// </summary>
        /// <param name="delegateProcessFunc">delegate of the method that will be invoked asynchronous</param>
        /// <param name="args">list of arguments that will be passes to the method</param>
        void RegisterProcess(Delegate delegateProcessFunc, params object[] args);

        #endregion Events

    }
}
