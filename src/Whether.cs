/*
 * Two-value flag where 否 is 0, so it is the default.
 */
using System.ComponentModel;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 是否
    /// </summary>
    public enum Whether
    {
        [Description("否")]
        否 = 0,
        [Description("是")]
        是 = 1,
    }
}
