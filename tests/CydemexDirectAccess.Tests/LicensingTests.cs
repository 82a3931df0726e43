using Cydemex.DirectAccess;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void PhraseManager_WithoutLicence_ReportsUnlicensedAndNoDaysLeft()
        {
            using (var phraseMan = new PhraseManager())
            {
                Assert.False(phraseMan.IsLicensed());
                Assert.NotEqual(LicenseStatus.Valid, phraseMan.GetLicenseStatus());
                Assert.Equal(0, phraseMan.GetEvaluationDaysLeft());
                Assert.Throws<System.InvalidOperationException>(() => phraseMan.GetLicensedUserData());
            }

            using (var licenseInfo = new LicenseInfo())
            {
                Assert.Equal(LicenseStateEnum.Evaluation, licenseInfo.GetLicenseState());
                Assert.Equal(0, licenseInfo.LightSpeedTrialLeftTime());
            }
        }

        [Fact]
        public void LicenseManager_RefusesPastedKey()
        {
            string key = LicenseManager.DecodeKey(" " + LicenseManager.KeyPrefix + "-1234\r\n  5678-ABCD ");
            Assert.Equal(LicenseManager.KeyPrefix + "-12345678-ABCD", key);

            using (var manager = new LicenseManager())
            {
                Assert.False(manager.IsKeyValid(key));
                Assert.False(manager.StoreKey(key));
                Assert.NotEqual(eCheckResult.Success, manager.Check());
            }
        }
    }
}
