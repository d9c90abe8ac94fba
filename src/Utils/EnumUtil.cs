using System;

namespace Ping.EntityFramework.Utils
{
    /// <summary>
    /// 枚举帮助类
    /// </summary>
    public class EnumUtil
    {
        /// <summary>
        /// 根据名称取枚举值,名称不存在时返回默认值
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="value">枚举名称</param>
        /// <param name="defaultValue">默认值</param>
        public static T StringToEnum<T>(string value, T defaultValue) where T : struct
        {
            if (value != null && Enum.IsDefined(typeof(T), value))
            {
                return (T)Enum.Parse(typeof(T), value);
            }
            return defaultValue;
        }
    }
}
