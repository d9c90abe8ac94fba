/*
 * Three status values numbered 1 to 3, with 不详 at 3; each has Description text.
 */
using System.ComponentModel;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 婚育情况
    /// </summary>
    public enum MarriageStatus
    {
        [Description("未婚")]
        未婚 = 1,

        [Description("已婚")]
        已婚 = 2,

        [Description("不详")]
        不详 = 3,
    }
}
