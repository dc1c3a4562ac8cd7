/*
 * Data classes that Dapper maps to UserTransaction and Message rows by name, plus enums of named
 * values.
 */
using System;

namespace QuasaLia.WAModel.Users
{
    public class UserTransaction
    {
        public string TransactionID { get; set; }
        public int UserID { get; set; }
        public int ProjectID { get; set; }
        public string ProjectName { get; set; }
        public decimal Amount { get; set; }
        public string TransactionCategory { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// Kept as text because Update compares it with the stored status to refuse a repeated
        /// change.
        /// </summary>
        public string TransactionStatus { get; set; }
        public string Remark { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreateTime { get; set; }
    }

    public class Message
    {
        public string Content { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedTime { get; set; }
        public int From { get; set; }
        public int To { get; set; }
        public string MsgCategory { get; set; }
        public string Status { get; set; }
    }

    public enum UserTransactionStatus
    {
        Completed
    }

    public enum UserTransactionCategory
    {
        Out
    }

    /// <summary>
    /// ToString gives the member name, which the list page uses as its TransactionType filter, so
    /// renaming WithDrawApplication changes which rows the page finds.
    /// </summary>
    public enum UserTransactionType
    {
        WithDrawApplication,
        PayWithDraw,
        ServiceFee
    }

    public enum MessageCategory
    {
        notify
    }

    public enum MessageStatus
    {
        New
    }
}
