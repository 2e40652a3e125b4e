namespace BusinessPlatformTool.BusinessObjectStructure
{
    /// <summary>
    /// 数据表: Type names the business object interface the class implements (Document gives IDocument)
    /// </summary>
    interface ITable
    {
        string Name { get; set; }
        string Type { get; set; }
        string ClassName { get; set; }
        string Description { get; set; }
        bool IsPrimary { get; set; }
        IFields Lines { get; }
    }
}
