/*
 * Five relation kinds, numbered from 1.
 */
namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 用户关联类别
    /// </summary>
    public enum UserRelationCatagory
    {
        角色 = 1,
        /// <summary>
        /// Implicit values follow 角色: 部门 2, 职位 3, 用户组 4, 黑白名单 5.
        /// </summary>
        部门,
        职位,
        用户组,
        黑白名单
    }
}
