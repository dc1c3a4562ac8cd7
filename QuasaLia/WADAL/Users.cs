/*
 * Reads, inserts and updates user transaction rows and inserts messages through Dapper, each call
 * on its own connection from DbHelper; model property names must match the @ parameters and the
 * column names.
 */
using System.Collections.Generic;
using Dapper;

namespace QuasaLia.WADAL.Users
{
    public class UserTransaction
    {
        /// <summary>
        /// 取得一条交易记录，没有时返回 null
        /// </summary>
        /// <param name="transactionID">交易编号</param>
        public QuasaLia.WAModel.Users.UserTransaction GetModel(string transactionID)
        {
            // Throws if two rows share the ID.
            return DbHelper.CreateConnection().QuerySingleOrDefault<QuasaLia.WAModel.Users.UserTransaction>("select * from UserTransaction where TransactionID = @transactionID", new { transactionID });
        }

        /// <summary>
        /// 取得某类交易记录，最新的在前
        /// </summary>
        /// <param name="transactionType">交易类型</param>
        public List<QuasaLia.WAModel.Users.UserTransaction> GetList(string transactionType)
        {
            // AsList gathers the rows into a list, and an unknown type gives an empty list rather
            // than null.
            return DbHelper.CreateConnection().Query<QuasaLia.WAModel.Users.UserTransaction>("select * from UserTransaction where TransactionType = @transactionType order by CreateTime desc", new { transactionType }).AsList();
        }

        /// <summary>
        /// 新增一条交易记录
        /// </summary>
        public void Add(QuasaLia.WAModel.Users.UserTransaction model)
        {
            // Values bind in the table's column order, so this sequence must follow it.
            DbHelper.CreateConnection().Execute("insert into UserTransaction values (@TransactionID, @UserID, @ProjectID, @ProjectName, @Amount, @TransactionCategory, @TransactionType, @TransactionStatus, @Remark, @CreatedBy, @CreateTime)", model);
        }

        /// <summary>
        /// 更新交易记录的状态，已是该状态时抛出异常
        /// </summary>
        public void Update(QuasaLia.WAModel.Users.UserTransaction model)
        {
            // Returning 1 with QuerySingle turns a no-op into an error: if the row is missing or
            // its status already equals the new one, no row comes back and QuerySingle throws, so
            // setting Completed a second time fails.
            DbHelper.CreateConnection().QuerySingle<int>("update UserTransaction set TransactionStatus = @TransactionStatus where TransactionID = @TransactionID and TransactionStatus <> @TransactionStatus returning 1", model);
        }
    }

    public class Message
    {
        /// <summary>
        /// 新增一条消息
        /// </summary>
        public void Add(QuasaLia.WAModel.Users.Message model)
        {
            // Uses the same column-order binding as the transaction insert.
            DbHelper.CreateConnection().Execute("insert into Message values (@Content, @CreatedBy, @CreatedTime, @From, @To, @MsgCategory, @Status)", model);
        }
    }
}
