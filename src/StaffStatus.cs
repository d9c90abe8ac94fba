/*
 * Two staff states, 1 and 2, each tagged with a Description string.
 */
using System.ComponentModel;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 员工状态
    /// </summary>
    public enum StaffStatus
    {
        [Description("在职")]
        在职 = 1,

        [Description("离职")]
        离职 = 2
    }
}
