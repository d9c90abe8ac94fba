/*
 * Reads and writes named string values kept as attributes on elements of an XML settings file. The
 * constructor fixes the file path once. Each get or set then loads the whole file again, finds the
 * first element whose key attribute equals the requested name, and reads or overwrites its value
 * attribute, so nothing is cached between calls.
 */
using System;
using System.Xml;
using System.IO;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// AppConfig XML configuration file handler.
    /// </summary>
    public sealed class AppConfig
    {
        readonly string configFilePath;

        #region Constructors
        /// <summary>
        /// Initialize a new instance of the AppConfig class.
        /// </summary>
        public AppConfig()
        {
            // First choice is a file named by Substitute.ConfigFile in the application's base
            // directory.
            string pathConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Substitute.ConfigFile);
            // Fallback path is the running application's configuration file path with every
            // occurrence of Substitute.ExeConfig replaced by Substitute.ConfigFile.
            string path = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile.Replace(Substitute.ExeConfig, Substitute.ConfigFile);
            if(File.Exists(pathConfig))
            {
                configFilePath = pathConfig;

            }else if(File.Exists(path))
            {
                configFilePath = path;
            }else
            {
                // When neither candidate exists, construction fails with the
                // Substitute.NotExistConfig message.
                throw new ArgumentNullException(Substitute.NotExistConfig);
            }
        }

        /// <summary>
        /// Initialize a new instance of the AppConfig class.
        /// </summary>
        /// <param name="configFilePath">Configuration file path.</param>
        public AppConfig(string configFilePath)
        {
            // The path is not checked here, so a missing file only surfaces on the first load.
            this.configFilePath = configFilePath;
        }
        #endregion

        #region 设置当期新的值
        /// <summary>
        /// 设置新的值.
        /// </summary>
        /// <param name="keyName">配置的Key名.</param>
        /// <param name="keyValue">新的配置值.</param>
        /// <param name="key">节点的Key名称.</param>
        /// <param name="value">节点的value.</param>
        public void SetAppConfig(string keyName, string keyValue, string key = "key", string value = "value")
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(configFilePath);
            XmlNodeList nl = doc.GetElementsByTagName(Substitute.ConfigAdd);
            for (int i = 0; i < nl.Count; i++)
            {
                XmlAttribute xa = nl[i].Attributes[key];
                // The match is exact and case-sensitive. An element with the right key but no
                // value attribute is skipped, and the scan goes on to later elements.
                if (xa != null && xa.Value == keyName)
                {
                    xa = nl[i].Attributes[value];
                    if (xa != null)
                    {
                        xa.Value = keyValue;
                        break;
                    }
                }
            }
            // The file is saved even when no element matched, so an unknown key adds nothing. Load
            // and save errors are not caught and reach the caller.
            doc.Save(configFilePath);
        }
        #endregion

        #region 获取当前的值
        /// <summary>
        /// 获取当前的值.
        /// </summary>
        /// <param name="keyName">配置的Key名.</param>
        /// <param name="defaultValue">默认值</param>
        /// <param name="key">节点的Key名称.</param>
        /// <param name="value">节点的value.</param>
        /// <returns>如果找到配置，返回Key最对应的配置值.</returns>
        public string GetAppConfig(string keyName, string defaultValue = "", string key = "key", string value = "value")
        {
            string s = string.Empty;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(configFilePath);
                XmlNodeList nl = doc.GetElementsByTagName(Substitute.ConfigAdd);
                for (int i = 0; i < nl.Count; i++)
                {
                    XmlAttribute xa = nl[i].Attributes[key];
                    if (xa != null && xa.Value == keyName)
                    {
                        xa = nl[i].Attributes[value];
                        if (xa != null)
                        {
                            s = xa.Value;
                            break;
                        }
                    }
                }
            }
            catch
            {
                // A missing file, malformed XML or any other failure yields defaultValue instead
                // of an exception.
                s = defaultValue;

            }
            // An empty stored value also counts as missing, so a matching element whose value
            // attribute is empty returns defaultValue.
            if (s == string.Empty)
            {
                s = defaultValue;
            }
            return s;
        }

        #endregion
    }
}
