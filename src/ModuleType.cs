/*
 * Three module kinds numbered 1 to 3, with no Description attributes.
 */
namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 模块类型
    /// </summary>
    public enum ModuleType
    {
        菜单 = 1,
        按钮 = 2,
        列表 = 3,
    }
}
