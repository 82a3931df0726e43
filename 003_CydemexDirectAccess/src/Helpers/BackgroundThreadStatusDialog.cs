using System;
using System.Threading;
using System.Security.Permissions;
using System.Windows.Forms;
using Cydemex.DirectAccess.UI.Forms;


namespace Cydemex.DirectAccess.Helpers
{
    /// <summary>
    /// Provides the 'Vista'-style Progress Dialog.
    /// </summary>
    public class BackgroundThreadStatusDialog : IDisposable
    {
        // The raw data
        // ReSharper disable once InconsistentNaming
        private string description = "";
        int percent;

        // The implementation
        private ShowThread showThread;
        private bool isCanceled;

        public BackgroundThreadStatusDialog() : this(true) { }
        /// <summary>
        /// With show true, the UI thread starts inside the constructor.
        /// </summary>
        public BackgroundThreadStatusDialog(bool show)
        {
            if (show)
                Show();
        }
        // IDispose
        void IDisposable.Dispose()
        {
            // Disposing only closes the dialog, so a using block ends it.
            Close();
        }

        // Properties
        public string Description
        {
            get { return description; }
            set
            {
                // Equal values return early, so no redundant update is queued to the UI thread.
                if (description == value)
                    return;
                description = value;
                if (showThread != null)
                    showThread.UpdateData();
            }
        }
        public int Percent
        {
            get { return percent; }
            set
            {
                if (percent == value)
                    return;
                percent = value;
                if (showThread != null)
                    showThread.UpdateData();
            }
        }
        public bool IsCanceled
        {
            get { return isCanceled; }
            set { isCanceled = value; }
        }
        public bool IsDialogVisible
        {
            get { return showThread != null; }
        }

        // Methods
        public void Show()
        {
            // A live showThread means the dialog is already shown, so a second Show does nothing.
            // If IsCanceled is already set, the dialog is closed right after starting.
            if (IsDialogVisible)
                return;
            if (showThread == null)
                showThread = new ShowThread(this);
            showThread.UpdateData();
            if (isCanceled)
                Close();

        }

        public void Close()
        {
            if (showThread != null)
                showThread.Close();
            // Clearing the reference lets a later Show start a fresh thread.
            showThread = null;

        }
        // Nested class to handle the details of showing the dialog
        private class ShowThread
        {
            // Invariant data
            private readonly BackgroundThreadStatusDialog parent;
            private FormGenericWait form;
            private readonly Thread thread;


            private bool closed;

            // Construction/Destruction

            // ===============================================================
            // Constructor and its Support Methods
            // ===============================================================

            internal ShowThread(BackgroundThreadStatusDialog parent)
            {
                this.parent = parent;
                // The form runs its own message loop on a separate thread so it stays responsive
                // while the caller works. Windows Forms requires STA for that thread.
                thread = new Thread(Run);
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();

            }

            

            private void Run()
            {
                try
                {
                    // Pairs with the lock in Close: if Close ran first, the form is never created.
                    lock (this)
                    {
                        if (!closed)
                        {
                            // Create the window
                            form = new FormGenericWait();
                            // Copy our settings into the form
                            SetupForm();

                            // Make the window visible
                            form.Visible = true;
                        }
                    }
                    // Run the Window
                    if (!closed)
                        Application.Run(form);
                }
                finally
                {
                    // Cleanup
                    lock (this)
                    {
                        // The form is disposed on the thread that created it. The lock keeps Close
                        // from using it during disposal.
                        if (form != null)
                        {
                            form.Dispose();
                            form = null;
                        }
                    }
                }
            }

            // ===============================================================
            // Close: Our Destructor Logic
            // ===============================================================     
            internal void Close()
            {
                // Lock to prevent a race condition between creating the Form and closing it
                lock (this)
                {
                    // Shut it down
                    if (form != null)
                    {
                        // Ask the form to shut down in a threadsafe way
                        // This can happen, for example, in the situation where a background
                        // thread takes longer the expected to load the dialog; the dialog won't
                        // be displayed - see IsCanceled for a legitimate reason for this
                        if (form.IsHandleCreated)
                            form.BeginInvoke(new MethodInvoker(form.Close));
                    }
                    // If the form had no handle yet, this flag stops Run before Application.Run.
                    closed = true;
                }
            }

            // ===============================================================
            // Update: Called by the Parent Thread to Cause Updates in the Child AKA User Interface
            // ===============================================================
            // Update the UI from the dialog's state

            private void SetupForm()
            {
                // Runs on the UI thread through BeginInvoke. Only the description is copied to the
                // form.
                form.Message = parent.description;
            }

            // Thread safe and not blocking

            internal void UpdateData()
            {
                // Updates made before the handle exists are dropped. SetupForm in Run copies the
                // current description when the form is created.
                if (form != null)
                {
                    // Another race condition - the Form might not be setup yet.
                    if (form.IsHandleCreated)
                    {
                        form.BeginInvoke(new MethodInvoker(SetupForm));
                    }
                }
            }
        }
    }
}
