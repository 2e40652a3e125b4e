namespace BusinessPlatformTool.BusinessObjectStructure
{
    /// <summary>
    /// 值列表: written as an enum by CreateEnum
    /// </summary>
    interface IValidDataType
    {
        string DataTypeName { get; set; }
        IValidValues lines { get; }
    }
}
