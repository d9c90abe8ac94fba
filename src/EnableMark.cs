/*
 * Two-value flag with 停用 at 0, so an unset value defaults to it.
 */
using System.ComponentModel;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 可用性标记
    /// </summary>
    public enum EnableMark
    {
        [Description("停用")]
        停用 = 0,

        [Description("启用")]
        启用 = 1,
    }
}
