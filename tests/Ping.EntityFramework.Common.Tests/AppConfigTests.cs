/*
 * Tests AppConfig against a temporary XML file of add key/value nodes, covering reads, fallbacks
 * and writes. The assembly attribute turns off parallel test runs because these test classes share
 * static SystemInfo state and settings files.
 */
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ping.EntityFramework.Common.Tests
{
    public class AppConfigTests
    {
        static string WriteSettings()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<settings><add key=\"Name\" value=\"one\" /><add key=\"Empty\" value=\"\" /></settings>");
            return path;
        }

        [Fact]
        public void GetAppConfig_ReadsValueOrDefault()
        {
            var config = new AppConfig(WriteSettings());
            Assert.Equal("one", config.GetAppConfig("Name", "d"));
            Assert.Equal("d", config.GetAppConfig("Missing", "d"));
            // A key whose value is empty falls back to the default, just like a missing key.
            Assert.Equal("d", config.GetAppConfig("Empty", "d"));
            Assert.Equal("d", new AppConfig(Path.Combine(Path.GetTempPath(), "no-such-settings.xml")).GetAppConfig("Name", "d"));
        }

        [Fact]
        public void SetAppConfig_OverwritesValueInFile()
        {
            string path = WriteSettings();
            new AppConfig(path).SetAppConfig("Name", "two");
            Assert.Equal("two", new AppConfig(path).GetAppConfig("Name"));
        }
    }
}
