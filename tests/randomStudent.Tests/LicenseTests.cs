using System.Security.Cryptography;
using I;
using jd;
using LicenseCheck;
using Xunit;

namespace randomStudent.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void WithNoDatabaseTheTrialIsOverAndNothingIsRegistered()
        {
            LicenseManager.CheckTrialPeriod();

            Assert.True(LicenseManager.OutDate);
            Assert.False(LicenseManager.GetRegistrationStatus());
        }

        [Fact]
        public void ServerTypeHoldsEachLicenseFlagAndNoOther()
        {
            Assert.True(LicenseManager.HasLicenseFlag(LicenseFlags.Up));
            Assert.True(LicenseManager.HasLicenseFlag(LicenseFlags.Down));
            Assert.True(LicenseManager.HasLicenseFlag(LicenseFlags.NewPath));
            Assert.True(LicenseManager.HasLicenseFlag(LicenseFlags.Up | LicenseFlags.NewPath));
            Assert.False(LicenseManager.HasLicenseFlag((LicenseFlags)8));
        }

        [Fact]
        public void LicenceTextDecryptsOnlyWithTheKeyItWasEncryptedWith()
        {
            CryptoHelper.EncryptKey = "k3y-0001";
            string secret = CryptoHelper.bv("机器码|张老师|");
            Assert.NotEqual("机器码|张老师|", secret);
            Assert.Equal("机器码|张老师|", CryptoHelper.bw(secret));

            CryptoHelper.EncryptKey = "k3y-0002";
            Assert.ThrowsAny<CryptographicException>(() => CryptoHelper.bw(secret));
            CryptoHelper.EncryptKey = null;
        }
    }
}
