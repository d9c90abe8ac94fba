/*
 * Tests AppConfig's file lookup and ConfigurationHelper's load and save of Setting.xml, which is
 * copied beside the test binaries. The lookup test runs AppConfig's constructor in throwaway
 * AppDomains whose program config path points into an empty temp directory. The save test changes
 * the shared shipped file, so it keeps the file's text and writes it back in a finally block.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Ping.EntityFramework.Common.Tests
{
    public class ConfigurationHelperTests
    {
        /// <summary>
        /// Full path of the shipped settings file that GetConfig and SetConfig read and write.
        /// </summary>
        static readonly string Shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Substitute.ConfigFile);

        [Fact]
        public void AppConfig_FindsShippedFile()
        {
            Assert.Equal("admin", new AppConfig().GetAppConfig(Substitute.LoginUserName));
        }

        [Fact]
        public void AppConfig_FallsBackToProgramConfigPath_ElseThrows()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string library = typeof(AppConfig).Assembly.Location;
            // Each domain gets the temp directory as its base and app.exe.config as its program
            // config, so the only fallback candidate lies inside that directory.
            Func<string, AppDomain> domain = name => AppDomain.CreateDomain(name, null, new AppDomainSetup
            {
                ApplicationBase = dir,
                ConfigurationFile = Path.Combine(dir, "app" + Substitute.ExeConfig)
            });

            // With no settings file found, constructing AppConfig throws; reflection wraps the
            // ArgumentNullException in TargetInvocationException.
            var missing = Assert.Throws<TargetInvocationException>(() => domain("missing").CreateInstanceFrom(library, typeof(AppConfig).FullName));
            Assert.IsType<ArgumentNullException>(missing.InnerException);

            // The fallback name swaps .exe.config for Setting.xml, so app.exe.config becomes
            // appSetting.xml; once that file exists the constructor succeeds.
            File.Copy(Shipped, Path.Combine(dir, "app" + Substitute.ConfigFile));
            Assert.NotNull(domain("fallback").CreateInstanceFrom(library, typeof(AppConfig).FullName));
        }

        [Fact]
        public void GetConfig_LoadsShippedSettings()
        {
            ConfigurationHelper.GetConfig();
            Assert.Equal("admin", SystemInfo.UserName);
            Assert.Equal("", SystemInfo.Password);
            Assert.Equal(DataBaseType.Sqlite, SystemInfo.DbType);
            Assert.Equal("Data Source=app.db", SystemInfo.DbConectionString);
            Assert.Equal(9f, SystemInfo.FontSize);
            Assert.Equal(50, SystemInfo.PageSize);
            Assert.True(SystemInfo.SqlTrace);
            Assert.Equal("update.xml", SystemInfo.UpdateXmlName);
        }

        [Fact]
        public void SetConfig_EncryptsAndGetConfigReadsBack()
        {
            string original = File.ReadAllText(Shipped);
            try
            {
                ConfigurationHelper.GetConfig();
                SystemInfo.Password = "secret";
                SystemInfo.FtpPassword = "ftp-secret";
                SystemInfo.EncryptDbConnection = true;
                SystemInfo.DbConectionString = "Data Source=other.db";
                SystemInfo.PageSize = 20;
                ConfigurationHelper.SetConfig();

                var file = new AppConfig(Shipped);
                // The password, the FTP password and, with EncryptDbConnection set, the connection
                // string are stored encrypted, so the raw file values differ from the plain text.
                Assert.NotEqual("secret", file.GetAppConfig(Substitute.LoginPassWord));
                Assert.NotEqual("ftp-secret", file.GetAppConfig(Substitute.FtpPassword));
                Assert.NotEqual("Data Source=other.db", file.GetAppConfig(Substitute.DBConnstringKey));

                // These are cleared so the asserts below can pass only if GetConfig decrypts the
                // values back from the file.
                SystemInfo.Password = SystemInfo.FtpPassword = SystemInfo.DbConectionString = null;
                ConfigurationHelper.GetConfig();
                Assert.Equal("secret", SystemInfo.Password);
                Assert.Equal("ftp-secret", SystemInfo.FtpPassword);
                Assert.Equal("Data Source=other.db", SystemInfo.DbConectionString);
                Assert.Equal(20, SystemInfo.PageSize);
            }
            finally
            {
                File.WriteAllText(Shipped, original);
            }
        }
    }
}
