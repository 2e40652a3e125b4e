/*
 * Plain holder for one parsed column: SQL Server type, sizes, key and null flags, default value,
 * and the property name, type and description used by the generators. The sizes stay strings and
 * are empty when omitted.
 */
namespace BusinessPlatformTool.BusinessObjectStructure
{
    class Field : IField
    {
        public string Name { get; set; }
        public Enumerator.DbType DbType { get; set; }
        public string PSize { get; set; }
        public string SSize { get; set; }
        public bool IsNull { get; set; }
        public bool IsPrimaryKey { get; set; }
        public bool IsUnionKey { get; set; }
        public string DefaultValue { get; set; }
        public string PropertyName { get; set; }
        public string PropertyType { get; set; }
        public string Description { get; set; }
    }
}
