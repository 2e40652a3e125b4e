namespace BusinessPlatformTool.BusinessObjectStructure
{
    /// <summary>
    /// 业务对象: the Object element of a structure file and its tables
    /// </summary>
    interface IBusinessObject
    {
        string ObjectCode { get; set; }
        string ObjectName { get; set; }
        string NameSpace { get; set; }
        bool IsLog { get; set; }
        ITables Lines { get; }
    }
}
