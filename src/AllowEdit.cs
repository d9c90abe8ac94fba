/*
 * Two-value enum numbered from 1; its Description texts match the member names.
 */
using System.ComponentModel;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 编辑项
    /// </summary>
    public enum AllowEdit
    {
        [Description("是")]
        是 = 1,

        [Description("否")]
        否 = 2
    }
}
