/*
 * Plain holder of one property's mapping: its property and field names, both types, the key flags,
 * and the current value as the manager fills it.
 */
using System;

namespace BusinessPlatform.Core.BusinessObject.Properties
{
    /// <summary>
    /// 属性信息
    /// </summary>
    internal class PropertyInfo : IPropertyInfo
    {
        public string Name { get; set; }

        public string PropertyName { get; set; }

        public Type PropertyType { get; set; }

        public Type DbType { get; set; }

        public bool IsPrimaryKey { get; set; }

        public bool IsUnionKey { get; set; }

        public object PropertyValue { get; set; }
    }
}
