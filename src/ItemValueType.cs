/*
 * Three members numbered 1 to 3, with no Description attributes.
 */
using System;

namespace Ping.EntityFramework.Common
{
    //[模块]-[类型] 取值类型，1-数值;2-字符;3-布尔
    public enum ItemValueType
    {
        Int=1,
        String=2,
        Boolean=3
    }

}
