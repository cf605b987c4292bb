using System;
using System.IO;
using System.Net;
using VeryLargeImageManager;
using Xunit;

namespace VeryLargeImageManager.Tests
{
    [Collection("UI")]
    public class SmallWindowsTests
    {
        [Fact]
        public void GetDaysCountsFromTheFirstRun()
        {
            string file = General.getRootPath() + "firstrun.dat";
            File.Delete(file);
            Assert.Equal(0, General.getDays());
            Assert.True(File.Exists(file));

            File.WriteAllText(file, DateTime.Now.AddDays(-3).AddHours(-1).ToString("o"));
            Assert.Equal(3, General.getDays());
        }

        [Fact]
        public void ProxySettingsAreSavedAndApplied()
        {
            File.Delete(Proxy.SettingsFile);
            Assert.Same(GlobalProxySelection.GetEmptyWebProxy().GetType(), Proxy.getProxy().GetType());

            Proxy.save(true, "localhost", 3128, "user", "secret");
            WebProxy proxy = Assert.IsType<WebProxy>(Proxy.getProxy());
            Assert.Equal(new Uri("http://localhost:3128/"), proxy.Address);
            Assert.Equal("secret", ((NetworkCredential)proxy.Credentials).Password);

            Proxy.save(false, "localhost", 3128, "", "");
            Assert.IsNotType<WebProxy>(Proxy.getProxy());
            File.Delete(Proxy.SettingsFile);
        }
    }
}
