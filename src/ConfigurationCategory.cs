using System.ComponentModel;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 配置类别（取值范围1-3）
    /// </summary>
    public enum ConfigurationCategory
    {
        /// <summary>
        /// 注册表  
        /// </summary>
        [Description("注册表")]
        RegistryKey=1,

        /// <summary>
        /// 系统配置文件
        /// </summary>
        [Description("系统配置文件")]
        Configuration=2,

        /// <summary>
        /// 用户自定义配置文件  
        /// </summary>
        [Description("用户自定义配置文件")]
        UserConfig=3
    }


}
