using BusinessPlatform.Core.BusinessObject;

namespace BusinessPlatform.Test.SalesOrder
{
    /// <summary>
    /// 接口：销售订单行集合
    /// </summary>
    public interface ISalesOrderLines : IBusinessObjectListBaseT<ISalesOrderLine>
    {
    }
}
