/*
 * Checks that GetItemValue converts a stored item to the default's type, falling back to the
 * default otherwise.
 */
using Ping.EntityFramework.Common.Configs;
using Xunit;

namespace Ping.EntityFramework.Common.Tests
{
    public class ConfigToolTests
    {
        [Fact]
        public void GetItemValue_ConvertsOrFallsBackToDefault()
        {
            // ConfigItems is static, so it is cleared first to drop items left by other tests.
            SystemInfo.ConfigItems.Clear();
            SystemInfo.ConfigItems.Add(new ConfigItem { ItemCode = "PageSize", ItemValue = "20" });
            SystemInfo.ConfigItems.Add(new ConfigItem { ItemCode = "Bad", ItemValue = "abc" });
            Assert.Equal(20, ConfigTool.GetItemValue("PageSize", 10));
            Assert.Equal(10, ConfigTool.GetItemValue("Bad", 10));
            Assert.Equal(10, ConfigTool.GetItemValue("Missing", 10));
        }
    }
}
