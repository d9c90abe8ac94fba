/*
 * Tests LocalConfigHelper, which reads and writes the settings at ConfigFilePath into SystemInfo.
 * Tests that save work on a temp copy so the shipped file stays unchanged.
 */
using System.IO;
using Xunit;

namespace Ping.EntityFramework.Common.Tests
{
    public class LocalConfigHelperTests
    {
        static string CopyShipped()
        {
            string file = Path.GetTempFileName();
            File.Copy(LocalConfigHelper.ConfigFilePath, file, true);
            return file;
        }

        [Fact]
        public void ReadsEntriesAndOptions()
        {
            // Key lookup ignores case here: username finds the UserName entry, and a missing key
            // gives an empty string, not null.
            Assert.Equal("admin", LocalConfigHelper.GetValue("username"));
            Assert.Equal("", LocalConfigHelper.GetValue("Missing"));
            Assert.True(LocalConfigHelper.Exists("UserName"));
            // The shipped file has no Password entry, which is why GetConfig below leaves a null
            // Password as it was.
            Assert.False(LocalConfigHelper.Exists("Password"));
            Assert.Equal(24, LocalConfigHelper.GetNodeList().Count);
            Assert.Equal(new[] { "SqlServer", "MySql", "Sqlite", "Oracle", "PostgreSQL", "Dm", "Kdbndp" }, LocalConfigHelper.GetOptions("DbType"));
        }

        [Fact]
        public void GetConfig_LoadsShippedSettings()
        {
            SystemInfo.Password = SystemInfo.FtpPassword = null;
            LocalConfigHelper.GetConfig();
            Assert.Equal("admin", SystemInfo.UserName);
            Assert.Null(SystemInfo.Password);
            Assert.Equal(DataBaseType.Sqlite, SystemInfo.DbType);
            Assert.Equal(30, SystemInfo.LockWaitMinute);
            Assert.Equal("ftp://localhost/update/", SystemInfo.FtpUri);
        }

        [Fact]
        public void SaveConfig_EncryptsAndGetConfigReadsBack()
        {
            string file = CopyShipped();
            SystemInfo.Password = "secret";
            SystemInfo.EncryptDbConnection = true;
            SystemInfo.DbConectionString = "Data Source=other.db";
            SystemInfo.DbType = DataBaseType.PostgreSQL;
            LocalConfigHelper.SaveConfig(file);

            Assert.NotEqual("secret", LocalConfigHelper.GetValue(file, "Password"));
            Assert.NotEqual("Data Source=other.db", LocalConfigHelper.GetValue(file, "DbConectionString"));

            // The flag and type are reset first, so the asserts prove GetConfig took them from the
            // file; the encrypted values read back as plain text only if it decrypts them.
            SystemInfo.EncryptDbConnection = false;
            SystemInfo.DbType = DataBaseType.SqlServer;
            LocalConfigHelper.GetConfig(file);
            Assert.Equal("secret", SystemInfo.Password);
            Assert.Equal("Data Source=other.db", SystemInfo.DbConectionString);
            Assert.Equal(DataBaseType.PostgreSQL, SystemInfo.DbType);
        }

        [Fact]
        public void SaveConfig_OneKey()
        {
            string file = CopyShipped();
            // Writes one key's value straight to the given file.
            LocalConfigHelper.SaveConfig(file, "PageSize", "25");
            Assert.Equal("25", LocalConfigHelper.GetValue(file, "PageSize"));
        }
    }
}
