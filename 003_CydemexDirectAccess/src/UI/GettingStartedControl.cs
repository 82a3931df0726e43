using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Cydemex.DirectAccess.UI.Forms;

namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>What the user chose on the welcome screen.</summary>
    public enum WelcomeScreenActionTypes
    {
        OpenDatabase,
        NewDatabase,
        CreateSampleDatabase,
        ShowVideo
    }
}

namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// The welcome screen shown over the main window while no database is open: open a database,
    /// create an empty one or the sample one, or watch the video course. Each choice raises
    /// OnWelcomeAction.
    /// </summary>
    public class GettingStartedControl : XtraUserControl
    {
        public event EventHandler<WelcomeScreenEventArgs> OnWelcomeAction;

        public GettingStartedControl()
        {
            Size = new Size(360, 176);
            AddButton("Open a database...", WelcomeScreenActionTypes.OpenDatabase, 0);
            AddButton("Create a new database...", WelcomeScreenActionTypes.NewDatabase, 1);
            AddButton("Create the sample database", WelcomeScreenActionTypes.CreateSampleDatabase, 2);
            AddButton("Watch the video course", WelcomeScreenActionTypes.ShowVideo, 3);
        }

        /// <summary>The tooltip the window shows for the welcome screen.</summary>
        public ToolTipItem TooltipItem { get; set; }

        private void AddButton(string text, WelcomeScreenActionTypes action, int row)
        {
            var button = new SimpleButton();
            button.Text = text;
            button.Name = "btn" + action;
            button.SetBounds(20, 16 + row * 38, 320, 30);
            button.Click += (s, e) => RaiseAction(action);
            Controls.Add(button);
        }

        private void RaiseAction(WelcomeScreenActionTypes action)
        {
            if (OnWelcomeAction != null)
                OnWelcomeAction(this, new WelcomeScreenEventArgs { ActionTypeToPerfom = action });
        }
    }
}
