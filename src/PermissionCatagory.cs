/*
 * Four permission categories, numbered from 1.
 */
namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 权限类别
    /// </summary>
    public enum PermissionCatagory
    {
        角色 = 1,
        /// <summary>
        /// Implicit numbering continues from 1: 部门 is 2, 用户组 3, 用户 4.
        /// </summary>
        部门,
        用户组,
        用户
    }

   
}
