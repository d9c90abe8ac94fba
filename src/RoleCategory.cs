/*
 * Two role kinds, numbered from 1.
 */
namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 角色类型编码
    /// </summary>
    public enum RoleCategory
    {
        System = 1,
        /// <summary>
        /// Business takes the next value, 2.
        /// </summary>
        Business
    }
}
