namespace BusinessPlatformTool.BusinessObjectStructure
{
    /// <summary>
    /// 字段: its column (DbType with PSize and SSize) and its property (PropertyType is a DbType
    /// name, a platform enum or a value list of the file)
    /// </summary>
    interface IField
    {
        string Name { get; set; }
        Enumerator.DbType DbType { get; set; }
        string PSize { get; set; }
        string SSize { get; set; }
        bool IsNull { get; set; }
        bool IsPrimaryKey { get; set; }
        bool IsUnionKey { get; set; }
        string DefaultValue { get; set; }
        string PropertyName { get; set; }
        string PropertyType { get; set; }
        string Description { get; set; }
    }
}
