/*
 * Picks how EndTranscation ends a transaction: Commit commits, Rollback rolls back.
 */
namespace BusinessPlatform.Core.Database
{
    /// <summary>
    /// 事务选项
    /// </summary>
    public enum TransactionOptions
    {
        Commit = 0,
        Rollback = 1
    }
}
