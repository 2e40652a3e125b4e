using System;
using System.Collections.Generic;
using BusinessPlatform.Core.Criteria;

namespace BusinessPlatform.Core.BusinessObject.BOParser
{
    /// <summary>
    /// 子对象解析器接口: one child list of a business object
    /// </summary>
    public interface IBOChildren
    {
        IBusinessObjectBase Parent { get; set; }

        Type ChildType { get; }

        IBusinessObjectListBase BOList { get; set; }

        IList<BusinessObjectBase> Children { get; }

        ICriteria Criteria { get; }
    }
}
