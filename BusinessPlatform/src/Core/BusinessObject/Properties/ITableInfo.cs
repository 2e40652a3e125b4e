using System.Collections.Generic;

namespace BusinessPlatform.Core.BusinessObject.Properties
{
    /// <summary>
    /// 表信息
    /// </summary>
    public interface ITableInfo
    {
        string TableName { get; set; }

        /// <summary>
        /// 字段, in property order
        /// </summary>
        IList<IPropertyInfo> Fileds { get; }
    }
}
