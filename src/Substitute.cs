/*
 * Gathers the constant strings that the configuration code shares. These are the settings file
 * name and the suffix it replaces in the program configuration path, the add/key/value XML names
 * of each entry, a default value, two cipher keys, and the names of the configuration entries.
 * Because they are const, their values are compiled into every caller, so changing one means
 * rebuilding those callers.
 */
namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 配置文件名称、节点名称和配置项Key的常量
    /// </summary>
    public static class Substitute
    {
        #region 配置文件
        /// <summary>
        /// 配置文件名称
        /// </summary>
        public const string ConfigFile = "Setting.xml";
        /// <summary>
        /// 程序配置文件的后缀,在程序配置文件路径中替换为ConfigFile
        /// </summary>
        public const string ExeConfig = ".exe.config";
        /// <summary>
        /// 配置文件不存在的提示
        /// </summary>
        public const string NotExistConfig = "配置文件" + ConfigFile + "不存在";
        /// <summary>
        /// 配置项的节点名称
        /// </summary>
        public const string ConfigAdd = "add";
        /// <summary>
        /// 配置项Key的属性名称
        /// </summary>
        public const string BaseConfigKey = "key";
        /// <summary>
        /// 配置项值的属性名称
        /// </summary>
        public const string BaseConfigValue = "value";
        /// <summary>
        /// 配置项不存在或为空时的默认值
        /// </summary>
        public const string DefaultUserName = "";
        #endregion

        #region 密钥
        /// <summary>
        /// DES密钥
        /// </summary>
        public const string DESEncryptKey = "<DES_KEY>";
        /// <summary>
        /// AES密钥
        /// </summary>
        public const string AESEncryptKey = "<AES_KEY>";
        #endregion

        #region 配置项Key
        /// <summary>
        /// Entry keys below must match an add node's key attribute exactly; the tests read
        /// LoginUserName from Setting.xml and expect admin.
        /// </summary>
        public const string LoginUserName = "UserName";
        public const string LoginPassWord = "Password";
        public const string LoginRemenberPwd = "RememberPassword";
        /// <summary>
        /// Despite the Key suffix, this is an entry name like its neighbours, not a cipher key; it
        /// lines up with SystemInfo.EncryptDbConnection.
        /// </summary>
        public const string DBConnEncryptKey = "EncryptDbConnection";
        public const string DBTypeKey = "DbType";
        /// <summary>
        /// Keep the spelling DbConectionString: the tests read the saved file by this exact key.
        /// </summary>
        public const string DBConnstringKey = "DbConectionString";
        public const string Style = "CurrentStyle";
        public const string FontStyle = "FontStyle";
        public const string FontSize = "FontSize";
        public const string LockWaitMinute = "LockWaitMinute";
        public const string PageSize = "PageSize";
        public const string SplashScreen = "SplashScreen";
        public const string AutoStartUp = "AutoStartUp";
        public const string AutoLogOn = "AutoLogOn";
        public const string SqlTrace = "SqlTrace";
        public const string Authorization = "Authorization";
        public const string SoftName = "SoftName";
        public const string AppVersion = "Version";
        public const string CopyRight = "CopyRight";
        public const string AutoUpdate = "AutoUpdate";
        public const string FtpUri = "FtpUri";
        public const string FtpUserName = "FtpUserName";
        /// <summary>
        /// FtpPassword is one of the values the tests find stored in altered form after
        /// ConfigurationHelper.SetConfig.
        /// </summary>
        public const string FtpPassword = "FtpPassword";
        public const string UpdateXmlName = "UpdateXmlName";
        #endregion
    }
}
