/*
 * Reads administrators by login name and appends operation-log rows, each call on a fresh
 * connection from DbHelper.
 */
using Dapper;

namespace QuasaLia.WADAL.Management
{
    public class Administrators
    {
        /// <summary>
        /// 按登录名取得管理员，没有时返回 null
        /// </summary>
        /// <param name="loginName">登录名</param>
        public QuasaLia.WAModel.Management.Administrator GetModel(string loginName)
        {
            // Throws if more than one row shares the login name.
            return DbHelper.CreateConnection().QuerySingleOrDefault<QuasaLia.WAModel.Management.Administrator>("select * from Administrators where LoginName = @loginName", new { loginName });
        }
    }

    public class OperationalTransaction
    {
        /// <summary>
        /// 新增一条操作日志
        /// </summary>
        public void Add(QuasaLia.WAModel.Management.OperationalTransaction model)
        {
            // There is no column list, so the values bind in table column order and this parameter
            // order must match the table.
            DbHelper.CreateConnection().Execute("insert into OperationalTransaction values (@CreatedBy, @CreateTime, @LoginName, @OperationDescription, @OperationResult, @OperationType)", model);
        }
    }
}
