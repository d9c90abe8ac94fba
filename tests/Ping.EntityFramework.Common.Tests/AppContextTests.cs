/*
 * Checks AppContext against the appSettings of the test host's own configuration, which must hold
 * AppName=Tests.
 */
using System.Configuration;
using Xunit;

namespace Ping.EntityFramework.Common.Tests
{
    public class AppContextTests
    {
        [Fact]
        public void QueryAndGetAppParameter_ReadAppSettings()
        {
            Assert.Equal("Tests", AppContext.QueryAppParameter()["AppName"]);
            Assert.Equal("Tests", AppContext.GetAppParameter("AppName"));
            Assert.Equal("d", AppContext.GetAppParameter("Missing", "d"));
        }

        [Fact]
        public void SetAppParameter_SavesToProgramConfiguration()
        {
            // The value is written to the program configuration file, so the test reopens that
            // file with ConfigurationManager to see it stored.
            AppContext.SetAppParameter("SavedKey", "saved");
            var saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Assert.Equal("saved", saved.AppSettings.Settings["SavedKey"].Value);
        }
    }
}
