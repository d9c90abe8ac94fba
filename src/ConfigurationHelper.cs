/*
 * Loads the application's startup settings from the XML settings file into SystemInfo and can
 * write them back. One AppConfig, built with the default path search, serves both directions.
 * GetConfig reads each named entry, decrypts stored passwords and, when flagged, the database
 * connection string, and converts the text to the bool, int, float or enum each SystemInfo member
 * needs. SetConfig walks the same keys in the same order and encrypts what GetConfig decrypts.
 * Both use Substitute.BaseConfigKey and Substitute.BaseConfigValue as the attribute names of every
 * entry.
 */
using System;
using Ping.EntityFramework.Common.Configs;
using Ping.EntityFramework.Utils.Extension;
using Ping.EntityFramework.Utils;

namespace Ping.EntityFramework.Common
{
    public class ConfigurationHelper
    {
        /// <summary>
        /// This instance is created when the class is first used. If neither settings file exists,
        /// the AppConfig constructor throws, the type initializer fails, and every later use of
        /// ConfigurationHelper raises TypeInitializationException.
        /// </summary>
        static AppConfig appConfig = new AppConfig();
        /// <summary>
        /// Each GetAppConfig call reloads and parses the file, so this method reads it once per
        /// setting. Any entry that is missing or empty comes back as Substitute.DefaultUserName,
        /// the default passed on every line.
        /// </summary>
        public static void GetConfig()
        {
            SystemInfo.UserName = appConfig.GetAppConfig(Substitute.LoginUserName,Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            SystemInfo.Password = appConfig.GetAppConfig(Substitute.LoginPassWord, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);

            // The DES decrypt with Substitute.DESEncryptKey runs only when the value read is
            // non-empty.
            if (!SystemInfo.Password.IsNullOrEmpty())
            {
                SystemInfo.Password = CryptoUtil.DESDecrypt(SystemInfo.Password, Substitute.DESEncryptKey);
            }

            SystemInfo.RememberPassword = appConfig.GetAppConfig(Substitute.LoginRemenberPwd,  Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue).ToBool();
            // This flag must be read before the connection string below, because it decides
            // whether that string is AES-decrypted.
            SystemInfo.EncryptDbConnection = appConfig.GetAppConfig(Substitute.DBConnEncryptKey, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue).ToBool();
            // EnumUtil.StringToEnum turns the text into a DataBaseType, with
            // DataBaseType.SqlServer passed as the fallback.
            SystemInfo.DbType = EnumUtil.StringToEnum<DataBaseType>(appConfig.GetAppConfig(Substitute.DBTypeKey, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue), DataBaseType.SqlServer);
            SystemInfo.DbConectionString = appConfig.GetAppConfig(Substitute.DBConnstringKey, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            if (SystemInfo.EncryptDbConnection)
            {
                // The stored connection string is AES-decrypted with Substitute.AESEncryptKey only
                // when the flag read above is set; otherwise it is used as stored.
                SystemInfo.DbConectionString = CryptoUtil.AESDecrypt(SystemInfo.DbConectionString, Substitute.AESEncryptKey);
            }
            SystemInfo.CurrentStyle = appConfig.GetAppConfig(Substitute.Style, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            SystemInfo.FontStyle = appConfig.GetAppConfig(Substitute.FontStyle, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            SystemInfo.FontSize = appConfig.GetAppConfig(Substitute.FontSize, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue).ToFloat();

            SystemInfo.LockWaitMinute = appConfig.GetAppConfig(Substitute.LockWaitMinute, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue).ToInt();
            SystemInfo.PageSize = appConfig.GetAppConfig(Substitute.PageSize, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue).ToInt();
            SystemInfo.SplashScreen = appConfig.GetAppConfig(Substitute.SplashScreen, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            SystemInfo.AutoStartUp = appConfig.GetAppConfig(Substitute.AutoStartUp, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue).ToBool();
            SystemInfo.AutoLogOn = appConfig.GetAppConfig(Substitute.AutoLogOn, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue).ToBool();
            SystemInfo.SqlTrace = appConfig.GetAppConfig(Substitute.SqlTrace, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue).ToBool();
            SystemInfo.Authorization = appConfig.GetAppConfig(Substitute.Authorization, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue).ToBool();

            SystemInfo.SoftName = appConfig.GetAppConfig(Substitute.SoftName, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            SystemInfo.Version = appConfig.GetAppConfig(Substitute.AppVersion, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            SystemInfo.CopyRight = appConfig.GetAppConfig(Substitute.CopyRight, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            SystemInfo.AutoUpdate = appConfig.GetAppConfig(Substitute.AutoUpdate, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue).ToBool();

            // The FTP address, user name and update file name are taken as plain strings; only the
            // FTP password below is transformed.
            SystemInfo.FtpUri = appConfig.GetAppConfig(Substitute.FtpUri, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            SystemInfo.FtpUserName = appConfig.GetAppConfig(Substitute.FtpUserName, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            SystemInfo.FtpPassword = appConfig.GetAppConfig(Substitute.FtpPassword, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            // The FTP password follows the same rule as the login password and is DES-decrypted
            // only when something was read.
            if (!SystemInfo.FtpPassword.IsNullOrEmpty())
            {
                SystemInfo.FtpPassword = CryptoUtil.DESDecrypt(SystemInfo.FtpPassword, Substitute.DESEncryptKey);
            }
            SystemInfo.UpdateXmlName = appConfig.GetAppConfig(Substitute.UpdateXmlName, Substitute.DefaultUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
        }

        /// <summary>
        /// Mirrors GetConfig. Each SetAppConfig call loads and saves the file, so writing all
        /// settings rewrites it once per setting. Only entries already present in the file are
        /// updated, and a key with no matching element is left out without any error.
        /// </summary>
        public static void SetConfig()
        {
            appConfig.SetAppConfig(Substitute.LoginUserName, SystemInfo.UserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);

            // An empty password is written unchanged. Any other password is DES-encrypted first,
            // which is the form GetConfig decrypts.
            if (SystemInfo.Password.IsNullOrEmpty())
            {
                appConfig.SetAppConfig(Substitute.LoginPassWord, SystemInfo.Password, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            }
            else
            {
                appConfig.SetAppConfig(Substitute.LoginPassWord, CryptoUtil.DESEncrypt(SystemInfo.Password, Substitute.DESEncryptKey), Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            }
            // Booleans, numbers and the database type are stored through ToString, so true is
            // written as "True" and the enum as its member name.
            appConfig.SetAppConfig(Substitute.LoginRemenberPwd, SystemInfo.RememberPassword.ToString(), Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.DBConnEncryptKey, SystemInfo.EncryptDbConnection.ToString(), Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.DBTypeKey, SystemInfo.DbType.ToString(), Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            // The connection string is encrypted according to the flag saved just above, which is
            // the same flag GetConfig checks before decrypting.
            if (SystemInfo.EncryptDbConnection)
            {
                appConfig.SetAppConfig(Substitute.DBConnstringKey, CryptoUtil.AESEncrypt(SystemInfo.DbConectionString, Substitute.AESEncryptKey), Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            }
            else
            {
                appConfig.SetAppConfig(Substitute.DBConnstringKey, SystemInfo.DbConectionString, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            }
            appConfig.SetAppConfig(Substitute.Style, SystemInfo.CurrentStyle, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.FontStyle, SystemInfo.FontStyle, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.FontSize, SystemInfo.FontSize.ToString(), Substitute.BaseConfigKey, Substitute.BaseConfigValue);

            appConfig.SetAppConfig(Substitute.LockWaitMinute, SystemInfo.LockWaitMinute.ToString(), Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.PageSize, SystemInfo.PageSize.ToString(), Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.SplashScreen, SystemInfo.SplashScreen, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.AutoStartUp, SystemInfo.AutoStartUp.ToString(), Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.AutoLogOn, SystemInfo.AutoLogOn.ToString(), Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.SqlTrace, SystemInfo.SqlTrace.ToString(), Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.Authorization, SystemInfo.Authorization.ToString(), Substitute.BaseConfigKey, Substitute.BaseConfigValue);

            appConfig.SetAppConfig(Substitute.SoftName, SystemInfo.SoftName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.AppVersion, SystemInfo.Version, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.CopyRight, SystemInfo.CopyRight, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.AutoUpdate, SystemInfo.AutoUpdate.ToString(), Substitute.BaseConfigKey, Substitute.BaseConfigValue);

            appConfig.SetAppConfig(Substitute.FtpUri, SystemInfo.FtpUri, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            appConfig.SetAppConfig(Substitute.FtpUserName, SystemInfo.FtpUserName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            // The FTP password uses the same rule: written unchanged when empty, DES-encrypted
            // otherwise.
            if (SystemInfo.FtpPassword.IsNullOrEmpty())
            {
                appConfig.SetAppConfig(Substitute.FtpPassword, SystemInfo.FtpPassword, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            }
            else
            {
                appConfig.SetAppConfig(Substitute.FtpPassword, CryptoUtil.DESEncrypt(SystemInfo.FtpPassword, Substitute.DESEncryptKey), Substitute.BaseConfigKey, Substitute.BaseConfigValue);
            }
            // Every call above has already saved the file, so a failure at any point leaves the
            // earlier settings written and the later ones unchanged.
            appConfig.SetAppConfig(Substitute.UpdateXmlName, SystemInfo.UpdateXmlName, Substitute.BaseConfigKey, Substitute.BaseConfigValue);
        }
    }
}
