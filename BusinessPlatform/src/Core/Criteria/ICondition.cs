/*
 * One condition of a query: the field, the operator and its value, an end value for BETWEEN, how
 * it joins the next condition, and the brackets around it.
 */
namespace BusinessPlatform.Core.Criteria
{
    /// <summary>
    /// 条件
    /// </summary>
    public interface ICondition
    {
        string FieldName { get; set; }

        EnumOperateSymbol Operation { get; set; }

        string ConditionValue { get; set; }

        string ConditionValueEnd { get; set; }

        EnumRelationship Relationship { get; set; }

        int BracketOpenNum { get; set; }

        int BracketCloseNum { get; set; }
    }
}
