/*
 * Looks up a configuration item by code in SystemInfo.ConfigItems and converts its string value to
 * T with the type's TypeConverter. It falls back to defaultValue when the item is absent or the
 * conversion throws.
 */
using Ping.EntityFramework.Common.Configs;
using System;
using System.ComponentModel;
using System.Linq;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 配置帮助类
    /// </summary>
    public class ConfigTool
    {
        /// <summary>
        /// 根据编号查找对象的配置值
        /// </summary>
        /// <typeparam name="T">值类型</typeparam>
        /// <param name="itemCode">编号</param>
        /// <param name="defaultValue">默认值</param>
        public static T GetItemValue<T>(string itemCode, T defaultValue) where T : IConvertible
        {
            // SingleOrDefault throws if two items share the code, and because this lookup sits
            // outside the try, that exception reaches the caller.
            ConfigItem item = SystemInfo.ConfigItems.SingleOrDefault(o => o.ItemCode == itemCode);
            if (item != null)
            {
                try
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
                    if (converter != null)
                    {
                        return (T)converter.ConvertFromString(item.ItemValue);
                    }
                }
                catch
                {
                    return defaultValue;
                }
            }
            return defaultValue;
        }
    }
}
