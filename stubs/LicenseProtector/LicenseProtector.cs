// Stand-in for the commercial licence protector that the program's PhraseManager, LicenseInfo,
// LicenseManager and LicenseDataHelper front (it can't be had). This one holds no licence, grants no
// evaluation time, and refuses every key: it has no key it could accept and stores none. Only the
// machine code is worked out for real, from this machine's own figures.
using System;
using System.Security.Cryptography;
using System.Text;

namespace LicenseProtector
{
    /// <summary>What a licence check or a key check finds.</summary>
    public enum CheckResult
    {
        Success,
        NoLicense,
        EvaluationExpired,
        KeyInvalid,
    }

    /// <summary>The state of the protected program's licence.</summary>
    public enum LicenseState
    {
        Licensed,
        Evaluation,
        EvaluationExpired,
        Unregistered,
    }

    /// <summary>Where an installed key was found.</summary>
    public enum KeySource
    {
        None,
        Store,
        Registry,
        File,
    }

    /// <summary>The owner data a licence carries.</summary>
    public sealed class LicensedUser
    {
        public string Name { get; set; }
        public string Company { get; set; }
        public string Email { get; set; }
        public string SerialNumber { get; set; }
        public DateTime SubscriptionExpireDate { get; set; }
        public int NumberOfUsers { get; set; }
    }

    /// <summary>One session with the protector.</summary>
    public sealed class Protector : IDisposable
    {
        /// <summary>The mark the protector's keys start with.</summary>
        public const string KeyPrefix = "LPK";

        /// <summary>No licence is installed, and the evaluation period is used up.</summary>
        public LicenseState State
        {
            get { return LicenseState.EvaluationExpired; }
        }

        public int TrialDaysLeft
        {
            get { return 0; }
        }

        public int TrialDaysTotal
        {
            get { return 0; }
        }

        /// <summary>The date the licence runs out; there is none, so it has run out.</summary>
        public DateTime ExpireDate
        {
            get { return DateTime.MinValue; }
        }

        /// <summary>The licence's owner, or null without a licence.</summary>
        public LicensedUser User
        {
            get { return null; }
        }

        public KeySource KeySource
        {
            get { return KeySource.None; }
        }

        /// <summary>A key can be locked to the machine so it can't be removed; no key is installed.</summary>
        public bool KeyLocked
        {
            get { return false; }
        }

        /// <summary>Whether the installed licence grants a feature; without a licence it grants none.</summary>
        public bool HasFeature(string feature)
        {
            return false;
        }

        public CheckResult Check()
        {
            return CheckResult.EvaluationExpired;
        }

        /// <summary>Checks a key. This protector has no key it could accept.</summary>
        public CheckResult ValidateKey(string key)
        {
            return CheckResult.KeyInvalid;
        }

        /// <summary>Installs a key once it checks out, which no key does here.</summary>
        public bool InstallKey(string key)
        {
            return ValidateKey(key) == CheckResult.Success;
        }

        /// <summary>Removes the installed key; returns false as none is installed.</summary>
        public bool RemoveKey()
        {
            return false;
        }

        /// <summary>
        /// The code that identifies this machine: the first 16 bytes of a SHA-1 over the machine
        /// name, the processor count and the OS version, as four groups of eight hex digits.
        /// </summary>
        public string MachineCode
        {
            get
            {
                string source = Environment.MachineName + "|" + Environment.ProcessorCount + "|" + Environment.OSVersion.VersionString;
                byte[] hash;
                using (SHA1 sha1 = SHA1.Create())
                {
                    hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(source));
                }
                StringBuilder code = new StringBuilder();
                for (int i = 0; i < 16; i++)
                {
                    if (i > 0 && i % 4 == 0)
                    {
                        code.Append('-');
                    }
                    code.Append(hash[i].ToString("X2"));
                }
                return code.ToString();
            }
        }

        /// <summary>Ends the session; with no licence there is nothing held to give back.</summary>
        public void Release()
        {
        }

        public void Dispose()
        {
        }
    }
}
