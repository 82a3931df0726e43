using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Engine;

using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.UI.CommandDetails;
using DevExpress.XtraEditors;
using Cydemex.DirectAccess.UI.ClipHistory;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.UI.Macros;
using Cydemex.DirectAccess.UI.PreferenceMenus;
using Cydemex.DirectAccess.FileManager;

namespace Cydemex.DirectAccess.UI
{
    public partial class FormGlobal : RibbonForm, IGlobalView
    {
        private delegate int AddBitmapIconDelegate(ImagesManager manager, Bitmap smallIcon);

        private delegate int AddFileIconDelegate(ImagesManager manager, string filename, Icon smallIcon);

        /// <summary>
        /// Hide is requested only when CK() returns true and M is already visible, so calling this
        /// when nothing is shown does nothing.
        /// </summary>
        private void CloseSuggestionViewIfOpened()
        {
            if (CK())
            {
                if (M.Visible)
                {
                    M.RequestHide();
                }
            }
        }

        /// <summary>
        /// A missing or empty stored upgrade string always hides HH; otherwise HH shows only when
        /// LastVersionInfo.IsNewVersion accepts the stored value.
        /// </summary>
        private void UpdateUpgradeAvailablePanel()
        {
            string upgradeAvailable = ConfigurationManager.Instance().GeneralConfigInfo.UpgradeAvailable;
            if (!string.IsNullOrEmpty(upgradeAvailable))
            {
                HH.Visible = LastVersionInfo.IsNewVersion(upgradeAvailable);
            }
            else
            {
                HH.Visible = false;
            }
        }

        private static string GetGlossaryName(DataLayer.Glossary glossary)
        {
            return glossary.GlossaryName;
        }

        private void restoreWindow()
        {
            Visible = true;
            // Restoring a minimized L would leave the window minimized, so Normal is used instead;
            // any other L is reapplied as it stands.
            WindowState = L == System.Windows.Forms.FormWindowState.Minimized ? FormWindowState.Normal : L;
            JJ.EnableRtfEditor();

            // These run after the state is set so the restored window ends up in front and
            // focused.
            Show();
            BringToFront();
            Activate();
        }

        private void ShowInfoBalloon()
        {
            string title = global::A.DL.B(148415);
            KN(title, string.Empty, ToolTipIcon.Info, null);
        }

        private void ShowSecondaryInfoBalloon()
        {
            string title = global::A.DL.B(148474);
            KN(title, string.Empty, ToolTipIcon.Info, null);
        }

        private void ShowPhraseExpressNotice()
        {
            // When IN() holds, UN is passed as the balloon's action; otherwise UN runs at once.
            if (IN())
            {
                ShowTrayBalloonMessage(global::A.DL.B(148529), string.Format(global::A.DL.B(148564), global::A.DL.B(43144)), ToolTipIcon.Info, new Action(UN));
            }
            else
            {
                UN();
            }
        }

        private void ShowActionBalloon()
        {
            ShowTrayBalloonMessage(global::A.DL.B(148645), global::A.DL.B(148692), ToolTipIcon.Info, new Action(UN));
        }

        private void ShowRegistrationWithoutEvaluation()
        {
            LogLibrary.Logger.Main.LogMessage(global::A.DL.B(148830));
            // The using block disposes the registration form once the modal dialog returns.
            // DisableEvaluationType must run before the dialog is shown.
            using (Form form = GetForm(ApplicationForm.Registration))
            {
                (form as FormRegistration).DisableEvaluationType();
                ShowStandardDialogForm(form);
            }
        }
    }
}
