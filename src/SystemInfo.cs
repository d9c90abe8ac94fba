using Ping.EntityFramework.Common.Configs;
using System;
using System.Collections.Generic;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 全局参数静态类
    /// </summary>
    public class SystemInfo
    {
        #region 系统参数

        #region 经常修改的
        /// <summary>
        /// 用户名
        /// </summary>
        public static string UserName;
        /// <summary>
        /// 用户密码
        /// </summary>
        public static string Password;
        /// <summary>
        /// 是否记住密码
        /// </summary>
        public static bool RememberPassword = true;
        /// <summary>
        /// 是否加密数据库连接
        /// </summary>
        public static bool EncryptDbConnection = false;
        /// <summary>
        /// 数据库类型
        /// <para>默认SqlServer数据库</para>
        /// </summary>
        public static DataBaseType DbType = DataBaseType.SqlServer;
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string DbConectionString = string.Empty;
        /// <summary>
        /// 皮肤
        /// </summary>
        public static string CurrentStyle = "DevExpress Dark Style";
        /// <summary>
        /// 字体
        /// </summary>
        public static string FontStyle = "微软雅黑";
        /// <summary>
        /// 字号
        /// </summary>
        public static float FontSize = 9f;
        /// <summary>
        /// 闲置锁定时间（分）
        /// </summary>
        public static int LockWaitMinute = 30;
        /// <summary>
        /// 每页条数
        /// </summary>
        public static int PageSize = 50;
        /// <summary>
        /// 启动闪屏
        /// <para>默认:splashScreen.png</para>
        /// </summary>
        public static string SplashScreen = "splashScreen.png";
        /// <summary>
        /// 开机自动启动
        /// </summary>
        public static bool AutoStartUp = false;
        /// <summary>
        /// 自动登录
        /// </summary>
        public static bool AutoLogOn = false;
        /// <summary>
        /// 是否开启SQL调试的日志
        /// </summary>
        public static bool SqlTrace = true;
        /// <summary>
        /// 授权控制
        /// </summary>
        public static bool Authorization = false;
        /// <summary>
        /// 软件更新
        /// </summary>
        public static bool AutoUpdate = false;
        /// <summary>
        /// 软件名称
        /// </summary>
        public static string SoftName = string.Empty;
        /// <summary>
        /// 软件版本
        /// </summary>
        public static string Version = "v2.2.1.0";
        /// <summary>
        /// 版权(yyyy-yyyy公司名称,例如:2016-2026XXX公司)
        /// </summary>
        public static string CopyRight = DateTime.Now.Year.ToString();
        /// <summary>
        /// Ftp地址
        /// </summary>
        public static string FtpUri;
        /// <summary>
        /// Ftp用户名
        /// </summary>
        public static string FtpUserName;
        /// <summary>
        /// Ftp密码
        /// </summary>
        public static string FtpPassword;
        /// <summary>
        /// 更新配置文件名
        /// </summary>
        public static string UpdateXmlName;
        #endregion

        #region 基础扩展配置
        /// <summary>
        /// 系统配置参数
        /// </summary>
        public static List<ConfigItem> ConfigItems = new List<ConfigItem>();
        /// <summary>
        /// 数据库扩展配置
        /// </summary>
        public static List<DbExtentConfig> DbExtentConfigs;
        #endregion
        #endregion

        #region 异常处理委托

        /// <summary>
        /// 异常处理事件
        /// </summary>
        public static OnExceptionEventHandler OnExceptionEvent = null;

        #endregion
    }
}
