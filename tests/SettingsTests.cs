/*
 * Checks Helper.LoadAppSettingDecrypt. A configured value that differs from the given default
 * comes back decrypted. A value equal to the default, or a missing key, gives the default back
 * unchanged.
 */
using MILELOR.Cloud.DownLoad;
using Xunit;

namespace Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ServiceIsDecryptedUnlessItEqualsTheDefault()
        {
            const string encrypted = "HRzri4R2wWXCO4gXC1paG/g3MWdb/t+jV3EQtLJfjtYt7DLpHzfOwpn2rX4WR2dG";
            Assert.Equal(TestEnv.Url, Helper.LoadAppSettingDecrypt("Service", "http://pos.service.example:8724/Service.svc"));
            Assert.Equal(encrypted, Helper.LoadAppSettingDecrypt("Service", encrypted));
            Assert.Equal("x", Helper.LoadAppSettingDecrypt("NoSuchKey", "x"));
        }
    }
}
