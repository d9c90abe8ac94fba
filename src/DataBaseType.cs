/*
 * Explicit numbers 0 to 6 identify the database engines; the default value 0 is MySql.
 */
namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DataBaseType
    {
        MySql = 0,

        SqlServer = 1,

        Sqlite = 2,

        Oracle = 3,

        PostgreSQL = 4,

        Dm = 5,

        Kdbndp = 6,
    }

    
}
