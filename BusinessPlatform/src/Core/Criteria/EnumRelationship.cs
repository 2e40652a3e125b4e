namespace BusinessPlatform.Core.Criteria
{
    /// <summary>
    /// 与下一个条件的关系; the name goes into the SQL
    /// </summary>
    public enum EnumRelationship
    {
        AND,
        OR,
    }
}
