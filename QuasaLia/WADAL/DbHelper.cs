/*
 * Builds unopened PostgreSQL connections from the QuasaLia connection string for the data-access
 * classes.
 */
using System.Configuration;
using Npgsql;

namespace QuasaLia.WADAL
{
    public static class DbHelper
    {
        /// <summary>
        /// 新建数据库连接，Dapper 每次调用时打开并关闭它
        /// </summary>
        public static NpgsqlConnection CreateConnection()
        {
            // If that entry is missing, the indexer gives null and this line throws.
            return new NpgsqlConnection(ConfigurationManager.ConnectionStrings["QuasaLia"].ConnectionString);
        }
    }
}
