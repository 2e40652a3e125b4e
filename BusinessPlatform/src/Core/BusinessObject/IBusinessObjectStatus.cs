/*
 * Exposes the mode that decides how a save treats the object.
 */
namespace BusinessPlatform.Core.BusinessObject
{
    /// <summary>
    /// 业务对象状态
    /// </summary>
    public interface IBusinessObjectStatus
    {
        BusinessObjectStatusEnumType Status { get; set; }
    }
}
