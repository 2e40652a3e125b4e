/*
 * Maps the project's own column-type enum, whose members are named like SQL Server column types,
 * onto System.Data.DbType through one extension method. A single switch picks the target type,
 * several source members share one target, and any value without a case falls back to AnsiString.
 */
using System;

namespace BusinessPlatformTool.Extensions
{
    static class DbTypeExtensions
    {
        /// <summary>
        /// Translates by switch alone and keeps no state. Example: Enumerator.DbType.Money matches
        /// the grouped exact-number cases and returns System.Data.DbType.Decimal.
        /// </summary>
        public static System.Data.DbType ToSystemType(this Enumerator.DbType dbType)
        {
            // Starts at the same value the default branch assigns, so the result is AnsiString
            // whenever no case matches, including integers cast into the enum that it does not
            // define.
            var type = System.Data.DbType.AnsiString;
            switch (dbType)
            {
                case Enumerator.DbType.Smallint:
                    type = System.Data.DbType.Int16;
                    break;
                case Enumerator.DbType.Int:
                    type = System.Data.DbType.Int32;
                    break;
                case Enumerator.DbType.Bigint:
                    type = System.Data.DbType.Int64;
                    break;
                // Four exact-number members collapse into Decimal, so precision, scale and money
                // width are not carried in the result.
                case Enumerator.DbType.Numeric:
                case Enumerator.DbType.Decimal:
                case Enumerator.DbType.Smallmoney:
                case Enumerator.DbType.Money:
                    type = System.Data.DbType.Decimal;
                    break;
                // These five text members all become String, whether they are single-byte or
                // Unicode text.
                case Enumerator.DbType.Char:
                case Enumerator.DbType.Varchar:
                case Enumerator.DbType.Text:
                case Enumerator.DbType.Nvarchar:
                case Enumerator.DbType.Ntext:
                    type = System.Data.DbType.String;
                    break;
                // Smalldatetime and Datetime share DateTime, while Date, Datetime2 and
                // Datetimeoffset below each map to their own type.
                case Enumerator.DbType.Smalldatetime:
                case Enumerator.DbType.Datetime:
                    type = System.Data.DbType.DateTime;
                    break;
                case Enumerator.DbType.Bit:
                    type = System.Data.DbType.Boolean;
                    break;
                case Enumerator.DbType.Tinyint:
                    type = System.Data.DbType.Byte;
                    break;
                case Enumerator.DbType.Float:
                    type = System.Data.DbType.Double;
                    break;
                case Enumerator.DbType.Real:
                    type = System.Data.DbType.Single;
                    break;
                case Enumerator.DbType.Date:
                    type = System.Data.DbType.Date;
                    break;
                case Enumerator.DbType.Datetimeoffset:
                    type = System.Data.DbType.DateTimeOffset;
                    break;
                case Enumerator.DbType.Datetime2:
                    type = System.Data.DbType.DateTime2;
                    break;
                case Enumerator.DbType.Time:
                    type = System.Data.DbType.Time;
                    break;
                case Enumerator.DbType.Nchar:
                    type = System.Data.DbType.StringFixedLength;
                    break;
                // Timestamp joins the byte-array members, so it yields Binary rather than a date
                // or time type.
                case Enumerator.DbType.Binary:
                case Enumerator.DbType.Varbinary:
                case Enumerator.DbType.Image:
                case Enumerator.DbType.Timestamp:
                    type = System.Data.DbType.Binary;
                    break;
                case Enumerator.DbType.Uniqueidentifier:
                    type = System.Data.DbType.Guid;
                    break;
                // Sql_variant has no single value type, so it maps to the generic Object.
                case Enumerator.DbType.Sql_variant:
                    type = System.Data.DbType.Object;
                    break;
                case Enumerator.DbType.Xml:
                    type = System.Data.DbType.Xml;
                    break;
                default:
                    type = System.Data.DbType.AnsiString;
                    break;
            }
            return type;
        }
    }
}
