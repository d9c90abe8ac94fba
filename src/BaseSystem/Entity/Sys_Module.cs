namespace Ping.EntityFramework.BaseSystem.Entity
{
    /// <summary>
    /// 系统模块
    /// </summary>
    public class Sys_Module
    {
    }
}
