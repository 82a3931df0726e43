namespace Cydemex.DirectAccess
{
    using System;

    using LicenseProtector;

    /// <summary>
    /// The licence state that FormRegistration shows.
    /// </summary>
    public enum LicenseStateEnum
    {
        Registered,
        Evaluation,
        Unregistered
    }

    /// <summary>
    /// Reads the licence state and the evaluation period for FormRegistration.
    /// </summary>
    public class LicenseInfo : IDisposable
    {
        private readonly Protector protector = new Protector();

        /// <summary>
        /// A Standard licence that runs out on a date, rather than an evaluation.
        /// </summary>
        public bool IsLightSpeedStandardEdition()
        {
            return protector.User != null && !protector.HasFeature(PhraseManager.FEATURE_PRO) && protector.ExpireDate != DateTime.MaxValue;
        }

        public DateTime LicenseToExpireDateInLightSpeedStandard
        {
            get { return protector.ExpireDate; }
        }

        public int LightSpeedTrialLeftTime()
        {
            return protector.TrialDaysLeft;
        }

        public int LightSpeedTrialTotalDays()
        {
            return protector.TrialDaysTotal;
        }

        public LicenseStateEnum GetLicenseState()
        {
            switch (protector.State)
            {
                case LicenseState.Licensed:
                    return LicenseStateEnum.Registered;
                case LicenseState.Evaluation:
                case LicenseState.EvaluationExpired:
                    return LicenseStateEnum.Evaluation;
                default:
                    return LicenseStateEnum.Unregistered;
            }
        }

        public void Dispose()
        {
            protector.Dispose();
        }
    }
}
