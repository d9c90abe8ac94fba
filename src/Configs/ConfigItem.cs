using System;

namespace Ping.EntityFramework.Common.Configs
{
    /// <summary>
    /// 配置项
    /// </summary>
    public class ConfigItem
    {
        /// <summary>
        /// 主键
        /// </summary>
        public String Id { get; set; }
        /// <summary>
        /// 配置属性项编码
        /// </summary>
        public String ItemCode { get; set; }
        /// <summary>
        /// 配置属性项名称
        /// </summary>
        public String ItemName { get; set; }
        /// <summary>
        /// 属性项的值类型
        /// <para>1:文本框；2:下拉框；3:复选框；4:单选框；</para>
        /// </summary>
        public Int32 ValueType { get; set; }
        /// <summary>
        /// 配置属性项的值
        /// </summary>
        public String ItemValue { get; set; }
        /// <summary>
        /// 值可选项
        /// <para>格式 key;value;key1;value1 从0开始的偶数索引是可选项的值;从1开始的奇数索引是可选项的名称识</para>
        /// <para>例如：下拉单选select类型常用改规则</para>
        /// </summary>
        public String ValueOptions { get; set; }
    }
}
