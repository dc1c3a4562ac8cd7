/*
 * Plain data classes and enums for the management area, which Dapper fills and reads by property
 * name.
 */
using System;

namespace QuasaLia.WAModel.Management
{
    public class OperationalTransaction
    {
        public string CreatedBy { get; set; }
        public DateTime CreateTime { get; set; }
        public string LoginName { get; set; }
        public string OperationDescription { get; set; }
        public string OperationResult { get; set; }
        public string OperationType { get; set; }
    }

    /// <summary>
    /// Dapper skips the other columns from select *, so only ID is filled.
    /// </summary>
    public class Administrator
    {
        public int ID { get; set; }
    }

    public enum OperationType
    {
        SysRelease
    }
}
