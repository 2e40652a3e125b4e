using System.Collections.Generic;

namespace BusinessPlatform.Core.BusinessObject
{
    /// <summary>
    /// 业务对象列表接口，泛型
    /// </summary>
    /// <typeparam name="ChildType">子对象类型</typeparam>
    public interface IBusinessObjectListBaseT<ChildType> : IBusinessObjectListBase, IEnumerable<ChildType>
    {
        /// <summary>
        /// 新建子对象，并添加至集合
        /// </summary>
        ChildType New();
    }
}
