/*
 * Wraps the conditions that a search writes into its WHERE clause.
 */
namespace BusinessPlatform.Core.Criteria
{
    /// <summary>
    /// 查询表达式
    /// </summary>
    public interface ICriteria
    {
        Conditions Conditions { get; }
    }
}
