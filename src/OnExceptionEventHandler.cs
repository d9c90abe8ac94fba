namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 异常日志保存委托
    /// </summary>
    /// <param name="soure">异常来源</param>
    /// <param name="ErrorText">错误日志</param>
    /// <param name="memo">错误描述</param>
    /// <returns></returns>
    public delegate bool OnExceptionEventHandler(string soure, string ErrorText, string memo = null);
}
