namespace BusinessPlatform.Core.EntityParser
{
    /// <summary>
    /// 查询类型; zero is none of them
    /// </summary>
    public enum DataPortalType
    {
        INSERT = 1,
        DELETE = 2,
        SELECT = 3,
    }
}
