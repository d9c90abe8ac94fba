/*
 * Two status values, 1 and 2; an uninitialized field holds 0, which matches neither.
 */
using System.ComponentModel;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 审核状态
    /// </summary>
    public enum AuditStatus
    {
        [Description("待审核")]
        待审核 = 1,

        [Description("已审核")]
        已审核 = 2,
    }
}
