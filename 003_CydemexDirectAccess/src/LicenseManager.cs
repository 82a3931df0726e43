namespace Cydemex.DirectAccess
{
    using System;
    using System.Text;

    using LicenseProtector;

    /// <summary>
    /// What LicenseManager.Check finds.
    /// </summary>
    public enum eCheckResult
    {
        Success,
        NoLicense,
        Expired,
        Invalid
    }

    /// <summary>
    /// Checks, stores and removes licence keys through the licence protector (FormEnterLicense).
    /// </summary>
    public class LicenseManager : IDisposable
    {
        private readonly Protector protector = new Protector();

        /// <summary>
        /// The mark that licence keys start with.
        /// </summary>
        public static string KeyPrefix
        {
            get { return Protector.KeyPrefix; }
        }

        /// <summary>
        /// True when the installed key is defined outside the program (registry or file), so it
        /// can't be changed here.
        /// </summary>
        public static bool LicensedFromFile
        {
            get
            {
                using (Protector p = new Protector())
                {
                    return p.KeySource == KeySource.Registry || p.KeySource == KeySource.File;
                }
            }
        }

        /// <summary>
        /// Turns a pasted key into the key itself: keys pasted from a mail come wrapped over lines
        /// and indented, so all white space is dropped.
        /// </summary>
        public static string DecodeKey(string pasted)
        {
            StringBuilder key = new StringBuilder();
            foreach (char c in pasted ?? string.Empty)
            {
                if (!char.IsWhiteSpace(c))
                {
                    key.Append(c);
                }
            }

            return key.ToString();
        }

        public bool IsKeyValid(string key)
        {
            return !string.IsNullOrEmpty(key) && protector.ValidateKey(key) == CheckResult.Success;
        }

        public bool StoreKey(string key)
        {
            return protector.InstallKey(key);
        }

        public eCheckResult Check()
        {
            switch (protector.Check())
            {
                case CheckResult.Success:
                    return eCheckResult.Success;
                case CheckResult.EvaluationExpired:
                    return eCheckResult.Expired;
                case CheckResult.KeyInvalid:
                    return eCheckResult.Invalid;
                default:
                    return eCheckResult.NoLicense;
            }
        }

        public bool IsKeyLocked()
        {
            return protector.KeyLocked;
        }

        public bool RemoveKey()
        {
            return protector.RemoveKey();
        }

        public void Dispose()
        {
            protector.Dispose();
        }
    }
}
