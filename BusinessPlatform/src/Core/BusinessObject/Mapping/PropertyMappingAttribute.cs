using System;

namespace BusinessPlatform.Core.BusinessObject.Mapping
{
    /// <summary>
    /// 属性映射: the field a property is stored in
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyMappingAttribute : Attribute
    {
        public string FieldName { get; set; }

        public Type DbType { get; set; }

        public bool IsPrimary { get; set; }

        public bool IsUnionKey { get; set; }

        public object DefaultValue { get; set; }
    }
}
