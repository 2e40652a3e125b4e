/*
 * Lists the operators a condition can use. DataPortalTest shows the SQL each one becomes, for
 * example CONTAIN becomes Like '%' + value + '%'.
 */
namespace BusinessPlatform.Core.Criteria
{
    /// <summary>
    /// 操作符号
    /// </summary>
    public enum EnumOperateSymbol
    {
        EQUAL,
        GRATER_THAN,
        LESS_THAN,
        GRATER_EQUAL,
        LESS_EQUAL,
        NOT_EQUAL,
        CONTAIN,
        NOT_CONTAIN,
        CONTAIN_START,
        NOT_CONTAIN_START,
        CONTAIN_END,
        NOT_CONTAIN_END,
        BETWEEN,
        NOT_BETWEEN,
        IS_NULL,
        NOT_NULL,
    }
}
