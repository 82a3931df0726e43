namespace Cydemex.DirectAccess
{
    using System;

    using Cydemex.DirectAccess.UI.Support_Classes;

    using LicenseProtector;

    /// <summary>
    /// What the licence check at start finds.
    /// </summary>
    public enum LicenseStatus
    {
        Valid,
        Expired,
        NotFound
    }

    /// <summary>
    /// Fronts the licence protector for the start: the licence status, the edition, the evaluation
    /// days, the licensed user and the machine code. Unlicense ends the protector's session.
    /// </summary>
    public class PhraseManager : IDisposable
    {
        /// <summary>
        /// The licence feature that makes an edition more than Standard.
        /// </summary>
        internal const string FEATURE_PRO = "Pro";

        /// <summary>
        /// The licence feature of a power licence.
        /// </summary>
        internal const string FEATURE_POWER = "Power";

        private readonly Protector protector = new Protector();

        /// <summary>
        /// Determines whether a licence (not an evaluation) is installed and valid.
        /// </summary>
        public bool IsLicensed()
        {
            return protector.Check() == CheckResult.Success && protector.State == LicenseState.Licensed;
        }

        /// <summary>
        /// A licence or an evaluation still running is valid; a used-up evaluation is expired.
        /// </summary>
        public LicenseStatus GetLicenseStatus()
        {
            switch (protector.Check())
            {
                case CheckResult.Success:
                    return LicenseStatus.Valid;
                case CheckResult.EvaluationExpired:
                    return LicenseStatus.Expired;
                default:
                    return LicenseStatus.NotFound;
            }
        }

        public bool IsTrialLicense()
        {
            return protector.State == LicenseState.Evaluation || protector.State == LicenseState.EvaluationExpired;
        }

        /// <summary>
        /// Only a licence without the Pro feature limits the program to the Standard edition; the
        /// evaluated edition is chosen in FormRegistration.
        /// </summary>
        public bool IsStandardVersion()
        {
            return protector.State == LicenseState.Licensed && !protector.HasFeature(FEATURE_PRO);
        }

        public int GetEvaluationDaysLeft()
        {
            return protector.TrialDaysLeft;
        }

        /// <summary>
        /// Reads the licensed user's data; throws when no licence is installed.
        /// </summary>
        public LicensedUserData GetLicensedUserData()
        {
            LicensedUser user = protector.User;
            if (user == null)
            {
                throw new InvalidOperationException("No license is installed.");
            }

            return new LicensedUserData(user, protector.HasFeature(FEATURE_POWER));
        }

        /// <summary>
        /// Gets the code that identifies this machine.
        /// </summary>
        public string GetSnafu()
        {
            return protector.MachineCode;
        }

        /// <summary>
        /// Ends the protector's session.
        /// </summary>
        public void Unlicense()
        {
            protector.Release();
        }

        public void Dispose()
        {
            protector.Dispose();
        }
    }
}
