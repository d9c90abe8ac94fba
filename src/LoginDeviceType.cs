/*
 * Two device kinds, 1 and 2, each tagged with a Description string.
 */
using System.ComponentModel;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 登录设备类型
    /// </summary>
    public enum LoginDeviceType
    {
        [Description("PC")]
        PC = 1,

        [Description("移动设备")]
        移动设备 = 2
    }
}
