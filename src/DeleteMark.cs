/*
 * Two-value flag with 正常 at 0, so an unset value reads as 正常.
 */
using System.ComponentModel;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 删除标记
    /// </summary>
    public enum DeleteMark
    {
        [Description("正常")]
        正常 = 0,

        [Description("已删除")]
        已删除 = 1
    }
}
