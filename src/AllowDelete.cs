/*
 * Two-value enum numbered from 1, so the default value 0 names no member.
 */
using System.ComponentModel;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 删除项
    /// </summary>
    public enum AllowDelete
    {
        [Description("是")]
        是 = 1,

        [Description("否")]
        否 = 2
    }
}
