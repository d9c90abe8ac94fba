/*
 * Holds application-wide values in static properties and wraps the appSettings section of the
 * executable's standard configuration through ConfigurationManager. The plain properties are
 * get/set pairs with no validation. The parameter methods read the cached appSettings, while
 * SetAppParameter writes through the configuration file and then refreshes the cache so later
 * reads see the new value.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using System;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// Every member is static, so each value is shared by the whole process and stays false or null
    /// until some caller assigns it.
    /// </summary>
    public class AppContext
    {
        /// <summary>
        /// 调试模式
        /// </summary>
        private static bool debugMode;
        /// <summary>
        /// 调试模式
        /// </summary>
        public static bool DebugMode
        {
            get { return debugMode; }
            set { debugMode = value; }
        }

        /// <summary>
        /// 公司的编码
        /// </summary>
        private static string _defaultCorpCode;
        /// <summary>
        /// 公司的编码
        /// </summary>
        public static string DefaultCorpCode
        {
            get { return _defaultCorpCode; }
            set { _defaultCorpCode = value; }
        }

        private static string _defaultCorpName;
        public static string DefaultCorpName
        {
            get { return _defaultCorpName; }
            set { _defaultCorpName = value; }
        }

        /// <summary>
        /// 系统名称
        /// </summary>
        private static string _AppTitle;
        /// <summary>
        /// 系统名称
        /// </summary>
        public static string AppTitle
        {
            get { return _AppTitle; }
            set { _AppTitle = value; }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        private static string _StartDate;
        /// <summary>
        /// 开始日期
        /// </summary>
        public static string StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        private static string _EndDate;
        /// <summary>
        /// 结束日期
        /// </summary>
        public static string EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }

        /// <summary>
        /// 获取当年程序的的目录路径
        /// </summary>
        public static string AppPath
        {
            get
            {
                // This is the same directory that AppConfig's parameterless constructor searches
                // first.
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        /// <summary>
        /// 查询应用程序配置
        /// </summary>
        /// <returns>应用程序配置信息</returns>
        public static Dictionary<string, string> QueryAppParameter()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // A failure on one key skips only that key. A failure reading the key list returns
            // whatever was collected, possibly an empty dictionary, so callers never get an
            // exception.
            try
            {
                string[] keys = ConfigurationManager.AppSettings.AllKeys;
                foreach (string key in keys)
                {
                    try
                    {
                        dict.Add(key, ConfigurationManager.AppSettings[key]);
                    }
                    catch (Exception)
                    { }
                }
            }
            catch (Exception)
            { }
            return dict;
        }

        /// <summary>
        /// 获取指定配置的值
        /// </summary>
        /// <param name="paramName">配置名</param>
        /// <returns>配置值</returns>
        public static string GetAppParameter(string paramName, string defaultValue = "")
        {
            string appValue;
            try
            {
                // 读取方式
                appValue = ConfigurationManager.AppSettings[paramName];

                // A missing key gives null, which is replaced by defaultValue just like an empty
                // value. For example, GetAppParameter("X", "1") with no X entry returns "1".
                if (string.IsNullOrEmpty(appValue))
                {
                    appValue = defaultValue;
                }
            }
            catch (Exception)
            {
                appValue = defaultValue;
            }

            return appValue;
        }

        /// <summary>
        /// 设置指定配置的值
        /// </summary>
        /// <param name="paramName">配置名</param>
        public static void SetAppParameter(string paramName, string value, string sectionName = "appSettings")
        {
            bool hasMatched = false;
            foreach (string appKey in ConfigurationManager.AppSettings)
            {
                // Existing keys are compared case-insensitively by upper-casing both sides.
                if (appKey.ToUpper() == paramName.ToUpper())
                {
                    hasMatched = true;
                    break;
                }
            }

            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (hasMatched)
            {
                // Removing the entry first makes the new value replace the existing one instead of
                // being added alongside it.
                config.AppSettings.Settings.Remove(paramName);
            }
            config.AppSettings.Settings.Add(paramName, value);
            // Modified mode writes only the changed settings to the executable's configuration
            // file.
            config.Save(ConfigurationSaveMode.Modified);
            // Without this refresh, ConfigurationManager.AppSettings keeps returning cached
            // values. The section refreshed is appSettings, the one the write above targets.
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
