/*
 * Keeps the logged-in session in public static fields shared by the whole process: the user, main
 * form, modules, and the user's roles, organizations, groups and permissions. Nothing here fills
 * or clears them. Reference fields stay null and SelectModuleId stays Guid.Empty until assigned,
 * and no locking guards access.
 */
using Ping.EntityFramework.BaseSystem.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// The dictionaries are created empty up front so callers can add to them without a null check.
    /// Adding a Guid that is already present throws, while assigning through the indexer overwrites
    /// the entry.
    /// </summary>
    public class GlobaData
    {
        /// <summary>
        /// 用户登录后,存储用户信息
        /// </summary>
        public static LoginUserInfo LoginUserInfo;
        /// <summary>
        /// 用户登录后,存储主窗体
        /// </summary>
        public static Form MainDialog;
        /// <summary>
        /// 记录选中的功能模块
        /// </summary>
        public static Guid SelectModuleId;
        /// <summary>
        /// 模块列表
        /// </summary>
        public static List<Sys_Module> ModuleList;
        /// <summary>
        /// 用户个性化设置的菜单
        /// </summary>
        public static Guid[] UserSelfModules;
        /// <summary>
        /// 保存用户的角色
        /// </summary>
        public static Dictionary<Guid, string> UserRoles = new Dictionary<Guid, string>();
        /// <summary>
        /// 保存用户的机构
        /// </summary>
        public static Dictionary<Guid, string> UserOrg = new Dictionary<Guid, string>();
        /// <summary>
        /// 保存用户的用户组
        /// </summary>
        public static Dictionary<Guid, string> UserGroups = new Dictionary<Guid, string>();
        /// <summary>
        /// 保存用户的权限
        /// </summary>
        public static Dictionary<Guid, int> UserPermissions = new Dictionary<Guid, int>();
        /// <summary>
        /// 保存系统是否为超级管理员
        /// </summary>
        private static bool isSuperAdmin = false;
        /// <summary>
        /// 保存系统是否为超级管理员
        /// </summary>
        public static bool IsSuperAdmin
        {
            get { return isSuperAdmin; }
            set { isSuperAdmin = value; }
        }
        /// <summary>
        /// 保存系统是否已经注册
        /// </summary>
        private static bool isRegisted = false;
        /// <summary>
        /// 保存系统是否已经注册
        /// </summary>
        public static bool IsRegisted
        {
            get { return isRegisted; }
            set { isRegisted = value; }
        }
    }
}
