/*
 * A mutable pair of database type and connection string, starting as DataBaseType.SqlServer with
 * an empty string until set.
 */
using Ping.EntityFramework.Utils;
using Ping.EntityFramework.Utils.Extension;
using System.Windows.Forms;

namespace Ping.EntityFramework.Common
{
    public class DbExtentConfig
    {
        DataBaseType dbType = DataBaseType.SqlServer;
        public DataBaseType DbType
        {
            get { return dbType; }
            set { dbType = value; }
        }
        string conectionString = string.Empty;
        public string ConectionString
        {
            get { return conectionString; }
            set { conectionString = value; }
        }
    }
}
