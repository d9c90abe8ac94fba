/*
 * Four login outcomes numbered 1 to 4, each tagged with a Description string; 0 matches none.
 */
using System.ComponentModel;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 登录状态
    /// </summary>
    public enum LoginStatus
    {
        [Description("登录成功")]
        登录成功 = 1,

        [Description("登录失败")]
        登录失败 = 2,

        [Description("退出")]
        退出 = 3,

        [Description("其它")]
        其它 = 4,
    }
}
