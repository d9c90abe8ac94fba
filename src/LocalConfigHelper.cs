/*
 * Moves program settings between an XML file of Param elements and the static fields of
 * SystemInfo. Each entry is a node under /Cfg/Param; its Key attribute is compared with the
 * requested key ignoring case, and the first match wins. GetConfig parses the file once, then
 * copies each present key into SystemInfo, decrypting the password fields and, when enabled, the
 * connection string. SaveConfig does the reverse, encrypting the same fields before writing. It
 * only overwrites the Value attribute of nodes already in the file. The lookup and update
 * overloads all end in the XmlDocument-plus-XPath versions, which hold the shared matching loop.
 */
using Ping.EntityFramework.Common.Configs;
using Ping.EntityFramework.Utils;
using Ping.EntityFramework.Utils.Extension;
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 本地配置工具类
    /// </summary>
    public class LocalConfigHelper
    {
        /// <summary>
        /// 配置文件名称
        /// </summary>
        public static string FileName
        {
            // Only the file name; ConfigFilePath adds the folder.
            get { return "config.xml"; }
        }
        /// <summary>
        /// 把该程序的相对路径转换成绝对路径
        /// </summary>
        public static string ConfigFilePath
        {
            // Resolves against the application base directory, not the working directory. For
            // example, a base of C:\App\ gives C:\App\Config\config.xml.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", FileName); }
        }
        /// <summary>
        /// 匹配xml节点的xPath
        /// </summary>
        public static string SelectPath = "/Cfg/Param";
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="key">Key</param>
        /// <returns>返回是否存在</returns>
        public static bool Exists(string key)
        {
            // Loads and parses the file on every call. A key whose Value is an empty string counts
            // as absent, the same as a key with no node.
            return !string.IsNullOrEmpty(GetValue(key));
        }
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="xmlDocument">XmlDocument对象</param>
        /// <param name="key">Key</param>
        /// <returns>返回是否存在</returns>
        public static bool Exists(XmlDocument xmlDocument, string key)
        {
            // Reuses an already loaded document, so GetConfig can test many keys without reading
            // the file again. Like the other overload, it treats an empty Value as not existing.
            return !string.IsNullOrEmpty(GetValue(xmlDocument, key));
        }
        /// <summary>
        /// 获取XmlNode
        /// <example>
        /// XmlNodeList nodes = GetNodeList();
        /// foreach(XmlNode node in nodes)
        /// {
        ///     Console.WriteLine(node.Attributes["Key"].Value);
        ///     Console.WriteLine(node.Attributes["Type"].Value);
        ///     Console.WriteLine(node.Attributes["runat"].Value);
        /// }
        /// </example>
        /// </summary>
        /// <returns>返回XmlNodeList</returns>
        public static XmlNodeList GetNodeList()
        {
            // Each call creates a fresh document, so edits to the returned nodes stay in memory
            // and are never saved.
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(ConfigFilePath);
            return xmlDocument.SelectNodes(SelectPath);
        }
        /// <summary>
        /// 获取配置多个选项
        /// </summary>
        /// <param name="key">Key</param>
        /// <returns>返回值数组</returns>
        public static string[] GetOptions(string key)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(ConfigFilePath);
            // Splits on commas with no trimming. "a,b" gives ["a","b"], and a missing key gives an
            // array holding one empty string rather than an empty array.
            return GetOptionValue(xmlDocument, SelectPath, key).Split(',');
        }
        /// <summary>
        /// 获取value属性值
        /// </summary>
        /// <param name="xmlDocument">XmlDocument对象</param>
        /// <param name="selectPath">匹配xml节点的xPath路径</param>
        /// <param name="key">Key</param>
        /// <returns>返回value属性值</returns>
        private static string GetOptionValue(XmlDocument xmlDocument, string selectPath, string key)
        {
            var value = string.Empty;
            var nodes = xmlDocument.SelectNodes(selectPath);
            foreach (XmlNode node in nodes)
            {
                // Reads the lowercase "value" attribute. XML attribute names are case-sensitive,
                // so this is a different attribute from the "Value" read by GetValue. Nodes
                // without it are skipped rather than ending the search.
                if (node.Attributes["Key"].Value.ToUpper().Equals(key.ToUpper()) && node.Attributes["value"] != null)
                {
                    value = node.Attributes["value"].Value;
                    break;
                }
            }
            return value;
        }
        /// <summary>
        /// 获取配置项值
        /// </summary>
        /// <param name="key">配置项名称</param>
        /// <returns>返回配置项值</returns>
        public static string GetValue(string key)
        {
            // Reads the file again on each call. Reading many keys is cheaper through a loaded
            // XmlDocument.
            return GetValue(ConfigFilePath, SelectPath, key);
        }
        /// <summary>
        /// 获取配置项的值
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="key">配置项名称</param>
        /// <returns>返回配置项值</returns>
        public static string GetValue(string fileName, string key)
        {
            return GetValue(fileName, SelectPath, key);
        }
        /// <summary>
        /// 获取配置项的值
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="selectPath">匹配xml节点的xPath路径</param>
        /// <param name="key">配置项名称</param>
        /// <returns>返回配置项值</returns>
        private static string GetValue(string fileName, string selectPath, string key)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(fileName);
            // Loads the whole file so the shared matching loop can run on the parsed document.
            return GetValue(xmlDocument, selectPath, key);
        }
        /// <summary>
        /// 获取配置项的值
        /// </summary>
        /// <param name="key">配置项名称</param>
        /// <returns>返回配置项值</returns>
        private static string GetValue(XmlDocument xmlDocument, string key)
        {
            // Fixes the XPath to SelectPath. Overload resolution picks this private method
            // whenever the first argument is an XmlDocument.
            return GetValue(xmlDocument, SelectPath, key);
        }
        /// <summary>
        /// 获取配置项的值
        /// </summary>
        /// <param name="xmlDocument">XmlDocument对象</param>
        /// <param name="selectPath">匹配xml节点的xPath路径</param>
        /// <param name="key">配置项名称</param>
        /// <returns>返回配置项值</returns>
        private static string GetValue(XmlDocument xmlDocument, string selectPath, string key)
        {
            var value = string.Empty;
            var nodes = xmlDocument.SelectNodes(selectPath);
            foreach (XmlNode node in nodes)
            {
                // Each node reached by the XPath must carry a Key attribute. The comparison
                // upper-cases both sides, so "pagesize" matches "PageSize".
                if (node.Attributes["Key"].Value.ToUpper().Equals(key.ToUpper()))
                {
                    // Stops at the first match, so a duplicate key later in the file is never
                    // read. If nothing matches, the method returns string.Empty, not null.
                    value = node.Attributes["Value"].Value;
                    break;
                }
            }
            return value;
        }
        /// <summary>
        /// 加载系统配置
        /// </summary>
        public static void GetConfig()
        {
            GetConfig(ConfigFilePath);
        }
        /// <summary>
        /// 加载系统配置
        /// </summary>
        public static void GetConfig(string fileName)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(fileName);
            // When a key is missing or empty, the field keeps its current value, usually the
            // default set in SystemInfo.
            SystemInfo.UserName = Exists(xmlDocument, "UserName") ? GetValue(xmlDocument, "UserName") : SystemInfo.UserName;
            SystemInfo.Password = Exists(xmlDocument, "Password") ? GetValue(xmlDocument, "Password") : SystemInfo.Password;
            // The key is tested again after the assignment, so decryption runs only on a value
            // that came from the file, never on an in-memory default.
            if (Exists(xmlDocument, "Password"))
            {
                SystemInfo.Password = CryptoUtil.DESDecrypt(SystemInfo.Password, "<DES_KEY>", null);
            }
            if (Exists(xmlDocument, "RememberPassword"))
            {
                // The comparison with "True" ignores case, so "true" and "TRUE" give true, while
                // "1", "yes" or anything else gives false. The same rule applies to every boolean
                // key below.
                SystemInfo.RememberPassword = string.Compare(GetValue(xmlDocument, "RememberPassword"), bool.TrueString, true, System.Globalization.CultureInfo.CurrentCulture) == 0;
            }
            // EncryptDbConnection has to be read before DbConectionString, because that flag
            // decides whether the connection string is decrypted.
            if (Exists(xmlDocument, "EncryptDbConnection"))
            {
                SystemInfo.EncryptDbConnection = string.Compare(GetValue(xmlDocument, "EncryptDbConnection"), bool.TrueString, true, System.Globalization.CultureInfo.CurrentCulture) == 0;
            }
            // Runs whether or not the key exists. A missing key passes an empty string, with
            // SqlServer given as the second argument.
            SystemInfo.DbType = EnumUtil.StringToEnum(GetValue(xmlDocument, "DbType"), DataBaseType.SqlServer);
            if (Exists(xmlDocument, "DbConectionString"))
            {
                string sDbConectionString = GetValue(xmlDocument, "DbConectionString");
                if (!sDbConectionString.IsNullOrEmpty())
                {
                    // The file holds ciphertext only when EncryptDbConnection was true. SaveConfig
                    // uses the same flag when it encrypts, so the two stay matched across a save
                    // and a later load.
                    if (SystemInfo.EncryptDbConnection)
                    {
                        SystemInfo.DbConectionString = CryptoUtil.DESDecrypt(sDbConectionString, "<DES_KEY>", null);
                    }
                    else
                    {
                        SystemInfo.DbConectionString = sDbConectionString;
                    }
                }
            }
            SystemInfo.CurrentStyle = Exists(xmlDocument, "CurrentStyle") ? GetValue(xmlDocument, "CurrentStyle") : SystemInfo.CurrentStyle;
            SystemInfo.FontStyle = Exists(xmlDocument, "FontStyle") ? GetValue(xmlDocument, "FontStyle") : SystemInfo.FontStyle;
            // Converted with the ToFloat extension. The text is not checked first, unlike the
            // integer settings below.
            SystemInfo.FontSize = Exists(xmlDocument, "FontSize") ? GetValue(xmlDocument, "FontSize").ToFloat() : SystemInfo.FontSize;
            if (Exists(xmlDocument, "LockWaitMinute"))
            {
                string lockWaitMinute = GetValue(xmlDocument, "LockWaitMinute");
                // Text that fails IsInt leaves the previous value, 30 minutes by default,
                // unchanged instead of throwing.
                if (!string.IsNullOrEmpty(lockWaitMinute) && lockWaitMinute.IsInt())
                {
                    SystemInfo.LockWaitMinute = Convert.ToInt32(lockWaitMinute);
                }
            }
            if (Exists(xmlDocument, "PageSize"))
            {
                string pageSize = GetValue(xmlDocument, "PageSize");
                if (!string.IsNullOrEmpty(pageSize) && pageSize.IsInt())
                {
                    // The same guard as LockWaitMinute: text that is not an integer keeps the
                    // default of 50.
                    SystemInfo.PageSize = Convert.ToInt32(pageSize);
                }
            }
            SystemInfo.SplashScreen = Exists(xmlDocument, "SplashScreen") ? GetValue(xmlDocument, "SplashScreen") : SystemInfo.SplashScreen;
            if (Exists(xmlDocument, "AutoStartUp"))
            {
                SystemInfo.AutoStartUp = string.Compare(GetValue(xmlDocument, "AutoStartUp"), bool.TrueString, true, System.Globalization.CultureInfo.CurrentCulture) == 0;
            }
            if (Exists(xmlDocument, "AutoLogOn"))
            {
                SystemInfo.AutoLogOn = string.Compare(GetValue(xmlDocument, "AutoLogOn"), bool.TrueString, true, System.Globalization.CultureInfo.CurrentCulture) == 0;
            }
            if (Exists(xmlDocument, "Authorization"))
            {
                SystemInfo.Authorization = string.Compare(GetValue(xmlDocument, "Authorization"), bool.TrueString, true, System.Globalization.CultureInfo.CurrentCulture) == 0;
            }
            if (Exists(xmlDocument, "AutoUpdate"))
            {
                SystemInfo.AutoUpdate = string.Compare(GetValue(xmlDocument, "AutoUpdate"), bool.TrueString, true, System.Globalization.CultureInfo.CurrentCulture) == 0;
            }
            if (Exists(xmlDocument, "SqlTrace"))
            {
                SystemInfo.SqlTrace = string.Compare(GetValue(xmlDocument, "SqlTrace"), bool.TrueString, true, System.Globalization.CultureInfo.CurrentCulture) == 0;
            }
            SystemInfo.SoftName = Exists(xmlDocument, "SoftName") ? GetValue(xmlDocument, "SoftName") : SystemInfo.SoftName;
            SystemInfo.Version = Exists(xmlDocument, "Version") ? GetValue(xmlDocument, "Version") : SystemInfo.Version;
            SystemInfo.CopyRight = Exists(xmlDocument, "CopyRight") ? GetValue(xmlDocument, "CopyRight") : SystemInfo.CopyRight;
            SystemInfo.FtpUri = Exists(xmlDocument, "FtpUri") ? GetValue(xmlDocument, "FtpUri") : SystemInfo.FtpUri;
            SystemInfo.FtpUserName = Exists(xmlDocument, "FtpUserName") ? GetValue(xmlDocument, "FtpUserName") : SystemInfo.FtpUserName;
            SystemInfo.FtpPassword = Exists(xmlDocument, "FtpPassword") ? GetValue(xmlDocument, "FtpPassword") : SystemInfo.FtpPassword;
            // Handled like Password: decrypted only when read from the file. As a result,
            // SystemInfo holds plain text in memory while the file holds ciphertext.
            if (Exists(xmlDocument, "FtpPassword"))
            {
                SystemInfo.FtpPassword = CryptoUtil.DESDecrypt(SystemInfo.FtpPassword, "<DES_KEY>", null);
            }
            SystemInfo.UpdateXmlName = Exists(xmlDocument, "UpdateXmlName") ? GetValue(xmlDocument, "UpdateXmlName") : SystemInfo.UpdateXmlName;
        }
        /// <summary>
        /// 保存配置项的值
        /// </summary>
        public static void SaveConfig()
        {
            SaveConfig(ConfigFilePath);
        }
        /// <summary>
        /// 保存配置项的值
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="key">配置项Key</param>
        /// <param name="value">配置项值</param>
        public static void SaveConfig(string fileName, string key, string value)
        {
            var xmlDocument = new XmlDocument();
            // Load, change and save happen together. If no node has the key, UpdateConfig returns
            // false and the file is written back unchanged.
            xmlDocument.Load(fileName);
            UpdateConfig(xmlDocument, key, value);
            xmlDocument.Save(fileName);
        }
        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="fileName">文件名称</param>
        public static void SaveConfig(string fileName)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(fileName);
            UpdateConfig(xmlDocument, "UserName", SystemInfo.UserName);
            // An empty password is written as is. A non-empty one is encrypted, which mirrors the
            // decryption done in GetConfig.
            if (SystemInfo.Password.IsNullOrEmpty()) UpdateConfig(xmlDocument, "Password", SystemInfo.Password);
            else
            {
                UpdateConfig(xmlDocument, "Password", CryptoUtil.DESEncrypt(SystemInfo.Password, "<DES_KEY>", null));
            }
            UpdateConfig(xmlDocument, "RememberPassword", SystemInfo.RememberPassword.ToString());
            UpdateConfig(xmlDocument, "DbType", SystemInfo.DbType.ToString());
            string dbConectionString = SystemInfo.DbConectionString;
            // Encrypts only when there is text and EncryptDbConnection is on. Otherwise the
            // connection string is stored as plain text.
            if (!dbConectionString.IsNullOrEmpty() && SystemInfo.EncryptDbConnection)
            {
                dbConectionString = CryptoUtil.DESEncrypt(dbConectionString, "<DES_KEY>", null);
            }
            UpdateConfig(xmlDocument, "DbConectionString", dbConectionString);
            // Saved together with the connection string, so the next GetConfig decodes that string
            // in the same mode it was written in.
            UpdateConfig(xmlDocument, "EncryptDbConnection", SystemInfo.EncryptDbConnection.ToString());
            UpdateConfig(xmlDocument, "CurrentStyle", SystemInfo.CurrentStyle);
            UpdateConfig(xmlDocument, "FontStyle", SystemInfo.FontStyle);
            // Numbers and booleans are written with ToString. Booleans come out as "True" or
            // "False", which the case-insensitive comparison in GetConfig reads back.
            UpdateConfig(xmlDocument, "FontSize", SystemInfo.FontSize.ToString());
            UpdateConfig(xmlDocument, "LockWaitMinute", SystemInfo.LockWaitMinute.ToString());
            UpdateConfig(xmlDocument, "PageSize", SystemInfo.PageSize.ToString());
            UpdateConfig(xmlDocument, "SplashScreen", SystemInfo.SplashScreen);
            UpdateConfig(xmlDocument, "AutoStartUp", SystemInfo.AutoStartUp.ToString());
            UpdateConfig(xmlDocument, "AutoLogOn", SystemInfo.AutoLogOn.ToString());
            UpdateConfig(xmlDocument, "Authorization", SystemInfo.Authorization.ToString());
            UpdateConfig(xmlDocument, "SqlTrace", SystemInfo.SqlTrace.ToString());
            UpdateConfig(xmlDocument, "SoftName", SystemInfo.SoftName);
            UpdateConfig(xmlDocument, "Version", SystemInfo.Version);
            UpdateConfig(xmlDocument, "CopyRight", SystemInfo.CopyRight);
            UpdateConfig(xmlDocument, "AutoUpdate", SystemInfo.AutoUpdate.ToString());
            UpdateConfig(xmlDocument, "FtpUri", SystemInfo.FtpUri);
            UpdateConfig(xmlDocument, "FtpUserName", SystemInfo.FtpUserName);
            // The same encryption rule as Password: empty values stay empty, and anything else is
            // stored encrypted.
            if (SystemInfo.FtpPassword.IsNullOrEmpty()) UpdateConfig(xmlDocument, "FtpPassword", SystemInfo.FtpPassword);
            else UpdateConfig(xmlDocument, "FtpPassword", CryptoUtil.DESEncrypt(SystemInfo.FtpPassword, "<DES_KEY>", null));
            UpdateConfig(xmlDocument, "UpdateXmlName", SystemInfo.UpdateXmlName);
            // Writes the whole document back, keeping nodes and attributes this class never
            // touches. The UpdateConfig results are ignored, so keys missing from the file are
            // skipped without any error.
            xmlDocument.Save(fileName);
        }
        /// <summary>
        /// 修改配置值
        /// </summary>
        /// <param name="xmlDocument">Document</param>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        /// <returns>返回是否修改成功</returns>
        private static bool UpdateConfig(XmlDocument xmlDocument, string key, string value)
        {
            return UpdateConfig(xmlDocument, SelectPath, key, value);
        }
        /// <summary>
        /// 修改配置值
        /// </summary>
        /// <param name="xmlDocument">Document</param>
        /// <param name="selectPath">xPath路径</param>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        /// <returns>返回是否修改成功</returns>
        private static bool UpdateConfig(XmlDocument xmlDocument, string selectPath, string key, string value)
        {
            var isSuccess = false;
            var nodes = xmlDocument.SelectNodes(selectPath);
            foreach (XmlNode node in nodes)
            {
                // The same case-insensitive Key matching as GetValue, so reading and writing
                // resolve a key to the same first node.
                if (node.Attributes["Key"].Value.ToUpper().Equals(key.ToUpper()))
                {
                    // Only the existing Value attribute of the first matching node is changed. No
                    // node is created for a new key, and a later duplicate is left as it is.
                    node.Attributes["Value"].Value = value;
                    isSuccess = true;
                    break;
                }
            }
            return isSuccess;
        }
    }
}
