/*
 * Master data lines add a line number and a display order.
 */
namespace BusinessPlatform.Core.BusinesObjectType
{
    /// <summary>
    /// 基础数据行
    /// </summary>
    public interface IMasterDataLine : IDataStructure
    {
        int LineNumber { get; set; }

        int VisilbeOrder { get; set; }
    }
}
