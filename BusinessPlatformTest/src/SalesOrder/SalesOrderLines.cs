/*
 * A collection of SalesOrderLine objects that belongs to one sales order, built on
 * BusinessObjectListBase with the order as its parent. New is the factory that creates a line and
 * adds it to the collection in one step.
 */
using BusinessPlatform.Core.BusinessObject;
using BusinessPlatform.Core.BusinessObject.Mapping;
using BusinessPlatform.Core.BusinesObjectType;
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Test.SalesOrder
{
    /// <summary>
    /// 行集合
    /// </summary>
    public class SalesOrderLines : BusinessObjectListBase<ISalesOrder, ISalesOrderLine>, ISalesOrderLines
    {
        /// <summary>
        /// 集合实现类
        /// </summary>
        /// <param name="parent"></param>
        public SalesOrderLines(ISalesOrder parent)
            : base(parent)
        {
        }

        /// <summary>
        /// 新建行，并添加至集合
        /// </summary>
        /// <returns></returns>
        public override ISalesOrderLine New()
        {
            // New assigns none of the line's fields, including DocumentEntry and LineNumber; it
            // returns the line after adding it so values can be set on it.
            ISalesOrderLine line = new SalesOrderLine();
            this.Add(line);
            return line;
        }
    }
}
