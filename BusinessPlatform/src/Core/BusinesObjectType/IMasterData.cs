/*
 * Master data adds only an activation flag to the stored properties.
 */
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Core.BusinesObjectType
{
    /// <summary>
    /// 基础数据
    /// </summary>
    public interface IMasterData : IDataStructure
    {
        BOYesOrNo Activated { get; set; }
    }
}
