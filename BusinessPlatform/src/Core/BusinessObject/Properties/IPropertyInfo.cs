using System;

namespace BusinessPlatform.Core.BusinessObject.Properties
{
    /// <summary>
    /// 属性信息: a property and, when mapped, its field
    /// </summary>
    public interface IPropertyInfo
    {
        /// <summary>
        /// 字段名
        /// </summary>
        string Name { get; set; }

        string PropertyName { get; set; }

        Type PropertyType { get; set; }

        /// <summary>
        /// 字段类型
        /// </summary>
        Type DbType { get; set; }

        bool IsPrimaryKey { get; set; }

        bool IsUnionKey { get; set; }

        object PropertyValue { get; set; }
    }
}
