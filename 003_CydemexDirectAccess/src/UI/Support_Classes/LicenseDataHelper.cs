namespace Cydemex.DirectAccess.UI.Support_Classes
{
    using System;

    using LicenseProtector;

    /// <summary>
    /// The licensed user's data: who the licence is for, its serial, users and subscription end.
    /// Without a licence every field is empty.
    /// </summary>
    public class LicensedUserData
    {
        public LicensedUserData()
        {
            Name = string.Empty;
            Company = string.Empty;
            Email = string.Empty;
            SerialNumber = string.Empty;
        }

        internal LicensedUserData(LicensedUser user, bool isPowerLicense)
        {
            Name = user.Name ?? string.Empty;
            Company = user.Company ?? string.Empty;
            Email = user.Email ?? string.Empty;
            SerialNumber = user.SerialNumber ?? string.Empty;
            SubscriptionExpireDate = user.SubscriptionExpireDate;
            NumberOfUsers = user.NumberOfUsers;
            IsPowerLicense = isPowerLicense;
        }

        public string Name { get; private set; }

        public string Company { get; private set; }

        public string Email { get; private set; }

        public string SerialNumber { get; private set; }

        public DateTime SubscriptionExpireDate { get; private set; }

        public int NumberOfUsers { get; private set; }

        public bool IsPowerLicense { get; private set; }
    }

    /// <summary>
    /// Reads the licence data for the About box.
    /// </summary>
    public class LicenseDataHelper : IDisposable
    {
        private readonly Protector protector = new Protector();

        private LicensedUserData userData = new LicensedUserData();

        public bool IsLicenseActive()
        {
            return protector.Check() == CheckResult.Success && protector.User != null;
        }

        public DateTime SubscriptionExpirationDate
        {
            get
            {
                LicensedUser user = protector.User;
                return user == null ? DateTime.MinValue : user.SubscriptionExpireDate;
            }
        }

        /// <summary>
        /// Reads the licensed user's data from the protector.
        /// </summary>
        public void GetLicenseInfo()
        {
            LicensedUser user = protector.User;
            userData = user == null ? new LicensedUserData() : new LicensedUserData(user, protector.HasFeature(PhraseManager.FEATURE_POWER));
        }

        public LicensedUserData GetLicensedUserData()
        {
            return userData;
        }

        public void Dispose()
        {
            protector.Dispose();
        }
    }
}
