/*
 * SQL Server column types a field may take; the parser matches the DbType attribute against these
 * names, ignoring case.
 */
namespace BusinessPlatformTool.Enumerator
{
    /// <summary>
    /// 字段的数据库类型 (SQL Server column types)
    /// </summary>
    enum DbType
    {
        Bigint, Binary, Bit, Char, Date, Datetime, Datetime2, Datetimeoffset, Decimal, Float, Image, Int,
        Money, Nchar, Ntext, Numeric, Nvarchar, Real, Smalldatetime, Smallint, Smallmoney, Sql_variant,
        Text, Time, Timestamp, Tinyint, Uniqueidentifier, Varbinary, Varchar, Xml
    }
}
