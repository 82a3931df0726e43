/*
 * Builds an About dialog from the current license state. The constructor fills the email and
 * website links and shows the Pro link only for the standard edition. FormAbout_Load then reads
 * license data through a LicenseDataHelper and sets the version line, the user-count and serial
 * line, the owner line and an upgrade-protection status. That status is coloured by the days left
 * and can show a warning icon and an Upgrade button. The Hand cursor chosen in Load also decides
 * whether clicking the expiry label does anything, and the other clicks pass on to
 * FileSystemHelper.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using DevExpress.Utils;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI.Support_Classes;

namespace Cydemex.DirectAccess.UI.Forms
{
    public partial class FormAbout : XtraForm
    {
        public FormAbout()
        {
            InitializeComponent();
            lblEmail.Text = FileSystemHelper.GetDisplayedEmail();
            lblWebsite.Text = FileSystemHelper.GetDisplayedWebsite();

            // The Pro link label is shown only when the cached edition check reports the standard
            // edition.
            if (Start.IsStandardEditionCached())
            {
                lblPEPro.Visible = true;
            }
            else
            {
                lblPEPro.Visible = false;
            }
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            // Set form title
            this.Text = String.Format(this.Text, "PhraseExpander 365") + Start.EditionName;

            // Set form icon
            this.Icon = UI.Resources.MainIcon;

            string updateVersion = String.Empty;
            // The update-version argument is always empty here, and the build date is always
            // formatted as yyyy-MM-dd.
            lblVersion.Text = String.Format(UI.Resources.VersionInfo, Application.ProductVersion + Start.EditionName, updateVersion, Start.BuildDate.ToString(@"yyyy-MM-dd"));
            picWarning.Visible = false;
            lblCopyright.Text = UI.Resources.CopyrightWarning;
            lblAllRightsReserved.Text = @" " + UI.Resources.AllRightsReserved;

            string remainingDaysString = String.Empty;
            string licenseSubscriptionDaysLeft = UI.Resources.expire_never;
            // The helper is disposed in the finally block even if a license call throws. userData
            // is read only after that block, so an exception there leaves Load before any license
            // text is set.
            LicenseDataHelper licHelper = new LicenseDataHelper();
            LicensedUserData userData;
            try
            {
                if (licHelper.IsLicenseActive())
                {
                    TimeSpan dateDiff = licHelper.SubscriptionExpirationDate.Subtract(DateTime.Today);
                    licenseSubscriptionDaysLeft = Convert.ToInt32(dateDiff.TotalDays).ToString();

                    remainingDaysString = licenseSubscriptionDaysLeft == "1" ? UI.Resources.Day_singular : UI.Resources.Day_plural;
                    remainingDaysString = " " + remainingDaysString;
                    licenseSubscriptionDaysLeft = licenseSubscriptionDaysLeft + remainingDaysString;
                }

                licHelper.GetLicenseInfo();
                userData = licHelper.GetLicensedUserData();
            }
            finally
            {
                if (licHelper != null) licHelper.Dispose();
            }

            // Exactly one user selects the single-user text, and any other count is formatted into
            // the multi-user text. A power license adds a suffix and a tooltip for each case.
            if (userData.NumberOfUsers == 1)
            {
                lblUsers.Text = UI.Resources.SingleUserLicense;
                if (userData.IsPowerLicense)
                {
                    lblUsers.Text += UI.Resources.PowerLicense;
                    lblUsers.ToolTip = UI.Resources.PowerlicenseSingleTooltip;
                }
            }
            else
            {
                lblUsers.Text = string.Format(UI.Resources.MultiUserLicense, userData.NumberOfUsers);
                if (userData.IsPowerLicense)
                {
                    lblUsers.Text += @" " + UI.Resources.PowerLicense;
                    lblUsers.ToolTip = UI.Resources.PowerlicenseMultiTooltip;
                }
            }
            // The serial number is appended in every case, after any power-license suffix.
            lblUsers.Text += " - " + String.Format(UI.Resources.SerialNumber, userData.SerialNumber);

            btnUpgrade.Visible = false;
            DateTime subscriptionExpireDate = userData.SubscriptionExpireDate;
            // TotalDays is measured against today at midnight and can be fractional. For example,
            // an expiry 30 days after today gives 30.0.
            double daysLeftForProtectionExpiration = subscriptionExpireDate.Subtract(DateTime.Today).TotalDays;
            lblExpires.Text = string.Empty;

            string strCompany = string.Empty;
            // The company is shown only if its trimmed text is longer than two characters. For
            // example, " ACME " becomes " (ACME)", while "AB" is left out.
            if (!CommandHelper.IsNullOrEmpty(userData.Company))
            {
                if (userData.Company.Trim().Length > 2)
                {
                    strCompany = " (" + userData.Company.Trim() + ")";
                }
            }

            this.lblEmailOrganization.Text = userData.Name + strCompany + " - " + userData.Email;
            
            // The expired test compares with the current time, not with today. An expiry earlier
            // today therefore already counts as expired.
            if (subscriptionExpireDate <= DateTime.Now)
            {
                lblExpires.ForeColor = Color.Crimson;
                this.lblExpires.Text = String.Format(UI.Resources.UpgradeProtectionExpired, subscriptionExpireDate.ToString(@"yyyy-MM-dd"));
                picWarning.Visible = true;
                toolTipController1.SetToolTip(this.picWarning, String.Format(UI.Resources.UpgradeProtectionExpiredTooltip, subscriptionExpireDate.ToString(@"yyyy-MM-dd")));
                lblExpires.Cursor = Cursors.Hand;
            }
            else
            {
                // The singular word is used only when the day count is exactly 1.0.
                remainingDaysString = daysLeftForProtectionExpiration == 1 ? UI.Resources.Day_singular : UI.Resources.Day_plural;

                // Under 60 days the label turns orange-red and gets the warning icon and a Hand
                // cursor. Otherwise it is green with the default cursor, so clicking it does
                // nothing.
                if (daysLeftForProtectionExpiration < 60)
                {
                    lblExpires.ForeColor = Color.OrangeRed;
                    picWarning.Visible = true;
                    toolTipController1.SetToolTip(this.picWarning, String.Format(UI.Resources.UpgradeProtectionExpiresInTooltip, daysLeftForProtectionExpiration));
                    lblExpires.Cursor = Cursors.Hand;
                }
                else
                {
                    lblExpires.ForeColor = Color.Green;
                    lblExpires.Cursor = Cursors.Default;
                }

                // This appends to the empty text set above.
                this.lblExpires.Text += String.Format(UI.Resources.UpgradeProtectionExpiresIn, daysLeftForProtectionExpiration, remainingDaysString, subscriptionExpireDate.ToString(@"yyyy-MM-dd"));
            }

            // The button also appears when protection has expired, because zero or negative day
            // counts are below 60.
            btnUpgrade.Visible = daysLeftForProtectionExpiration < 60;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            FormEnterLicense frm = new FormEnterLicense();
            DialogResult dlgResult = frm.ShowDialog(this);
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            FileSystemHelper.OpenUpgradeURL();
        }

        private void lblExpires_Click(object sender, EventArgs e)
        {
            // The cursor set in Load acts as the flag: only expired or soon-expiring protection
            // opens the upgrade page.
            if (lblExpires.Cursor == Cursors.Hand)
            {
                FileSystemHelper.OpenUpgradeURL();
            }
        }

        private void lnkWebsite_Click(object sender, EventArgs e)
        {
            FileSystemHelper.PrepareInternalLink(FileSystemHelper.GetLocalizableResource(LocalizableResources.Homepage));
        }

        private void lnkEmail_Click(object sender, EventArgs e)
        {
            FileSystemHelper.SendSupportEmail(FileSystemHelper.GetLocalizableResource(LocalizableResources.RequestSupport));
        }

        private void lblSwitchToPro_Click(object sender, EventArgs e)
        {
            FileSystemHelper.OpenProComparisonUrl();
        }
    }
}
