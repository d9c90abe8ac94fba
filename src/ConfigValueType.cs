/*
 * Five value kinds numbered 1 to 5, with no Description attributes.
 */
namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 配置值类型
    /// </summary>
    public enum ConfigValueType
    {
        数值 = 1,
        字符串 = 2,
        布尔值 = 3,
        单选值 = 4,
        多选值 = 5,
    }
}
