using System;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 登录用户类
    /// </summary>
    [Serializable]
    public class LoginUserInfo
    {
        /// <summary>
        /// Id主键
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 职员Id
        /// </summary>
        public Guid? StaffId { get; set; }
        /// <summary>
        /// 机构Id
        /// </summary>
        public Guid? OrgId { get; set; }
        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrgName { get; set; }
        /// <summary>
        /// 管理员Id
        /// </summary>
        public Guid? ManagerId { get; set; }
        /// <summary>
        /// 管理员名称
        /// </summary>
        public string ManagerName { get; set; }
        /// <summary>
        /// 用户编码
        /// </summary>
        public string UserCode { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 快速查询码
        /// </summary>
        public string QuickCode { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public int Sex { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 座机号码
        /// </summary>
        public string Telephone { get; set; }
        /// <summary>
        /// 头像名称
        /// </summary>
        public string HeadIcon { get; set; }
        /// <summary>
        /// 个性签名
        /// </summary>
        public string Signature { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// QQ
        /// </summary>
        public string QQ { get; set; }
        /// <summary>
        /// 微信号
        /// </summary>
        public string WeChat { get; set; }
        /// <summary>
        /// 上次登录IP
        /// </summary>
        public string LoginIP { get; set; }
        /// <summary>
        /// 上次登录时间
        /// </summary>
        public DateTime? LoginTime { get; set; }
        /// <summary>
        /// 网卡地址
        /// </summary>
        public string MacAddress { get; set; }
        /// <summary>
        /// 登录次数
        /// </summary>
        public int? LoginCount { get; set; }
        /// <summary>
        /// 上次修改密码时间
        /// </summary>
        public DateTime? LastPasswordTime { get; set; }
        /// <summary>
        /// 启用部门权限
        /// </summary>
        public int EnableDeptPermission { get; set; }
        /// <summary>
        /// 启用岗位权限
        /// </summary>
        public int EnablePostPermission { get; set; }
        /// <summary>
        /// 启用角色权限
        /// </summary>
        public int EnableGroupPermission { get; set; }
    }
}
