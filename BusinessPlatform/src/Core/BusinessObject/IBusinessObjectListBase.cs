using System;
using System.Collections;

namespace BusinessPlatform.Core.BusinessObject
{
    /// <summary>
    /// 业务对象列表接口
    /// </summary>
    public interface IBusinessObjectListBase : IList
    {
        /// <summary>
        /// 获得子对象类型
        /// </summary>
        Type GetChildType();
    }
}
