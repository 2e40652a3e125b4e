/*
 * Maps between CLR types and ADO.NET DbType values, and between enum members and the strings
 * stored in their EnumValueAttribute. DataPortal calls ToDbType to type every DbParameter it
 * builds. The enum helpers find the attribute by reflecting over the enum's public fields, so the
 * methods that index the attribute array need it on every member they reach.
 */
using System;
using System.Data;
using System.Reflection;
using BusinessPlatform.Data;

namespace BusinessPlatform.Common
{
    /// <summary>
    /// 转换扩展类
    /// </summary>
    public static class ConvertEx
    {
        /// <summary>
        /// 把SYSTEM.TYPE转换成DbType
        /// </summary>
        /// <param name="type">SYSTEM.TYPE</param>
        /// <returns>DbType</returns>
        public static DbType ToDbType(Type type)
        {
            // Enums are sent as strings. Other types map by their Name: typeof(int) has Name
            // "Int32", which parses to DbType.Int32. A type whose Name is no DbType member, such
            // as "Nullable`1" or "Byte[]", makes Enum.Parse throw ArgumentException.
            if (type.IsEnum) return DbType.String;
            return (DbType)Enum.Parse(typeof(DbType), type.Name);
        }

        /// <summary>
        /// 把DbType转换成SYSTEM.TYPE
        /// </summary>
        /// <param name="dbType">DbType</param>
        /// <returns>SYSTEM.TYPE</returns>
        public static Type ToSystemType(DbType dbType)
        {
            // Stays null for any DbType not listed in the switch, such as AnsiString or Xml, so
            // callers get null rather than an exception.
            Type type = null;
            switch (dbType)
            {
                case DbType.Int16:
                    type = typeof(System.Int16);
                    break;
                case DbType.Int32:
                    type = typeof(int);
                    break;
                case DbType.Int64:
                    type = typeof(long);
                    break;
                case DbType.Decimal:
                    type = typeof(decimal);
                    break;
                case DbType.String:
                case DbType.StringFixedLength:
                    type = typeof(string);
                    break;
                case DbType.Boolean:
                    type = typeof(bool);
                    break;
                case DbType.Byte:
                    type = typeof(Byte);
                    break;
                case DbType.Double:
                    type = typeof(Double);
                    break;
                case DbType.Single:
                    type = typeof(Single);
                    break;
                // Date, Time and DateTime2 all come back as DateTime, so a round trip through
                // ToDbType gives DbType.DateTime rather than the value passed in.
                case DbType.Date:
                case DbType.DateTime:
                case DbType.Time:
                case DbType.DateTime2:
                    type = typeof(DateTime);
                    break;
                case DbType.DateTimeOffset:
                    type = typeof(DateTimeOffset);
                    break;
                case DbType.Binary:
                    type = typeof(Byte[]);
                    break;
                case DbType.Guid:
                    type = typeof(Guid);
                    break;
                case DbType.Object:
                    type = typeof(Object);
                    break;
                default:
                    break;
            }
            return type;
        }

        /// <summary>
        /// 到得枚举元素相应的值
        /// </summary>
        /// <typeparam name="T">元素类型</typeparam>
        /// <param name="EnumValue">枚举元素</param>
        /// <returns>返回枚举元素相应值的类型</returns>
        public static string GetEnumValue<T>(T EnumValue)
        {
            Type TypeName = EnumValue.GetType();
            // The member is looked up by its ToString name. A value that is no single named
            // member, such as a combined or out-of-range value, finds no field, and null is
            // returned.
            FieldInfo Result = TypeName.GetField(EnumValue.ToString());
            if (Result == null) return null;
            // A member without EnumValueAttribute makes the [0] index throw
            // IndexOutOfRangeException. Otherwise the attribute's Value is returned through
            // ToString.
            return (Result.GetCustomAttributes(typeof(EnumValueAttribute), true)[0] as EnumValueAttribute).Value.ToString();
        }

        /// <summary>
        /// 返回当前字符串相匹配的枚举类
        /// </summary>
        /// <typeparam name="T">枚举类</typeparam>
        /// <param name="Value">枚举类所对应字符串</param>
        /// <returns>返回相应的枚举类</returns>
        public static T GetEnumValue<T>(string Value)
        {
            Type TypeName = typeof(T);
            FieldInfo[] FieldArr = TypeName.GetFields();
            foreach (FieldInfo Field in FieldArr)
            {
                // GetFields on an enum returns its static members plus the public instance field
                // that holds the underlying value, and the FieldType check keeps only the members.
                // A member without EnumValueAttribute then makes the [0] index throw.
                if (Field.FieldType == typeof(T))
                    if ((Field.GetCustomAttributes(typeof(EnumValueAttribute), true)[0] as EnumValueAttribute).Value.ToString() == Value)
                        return (T)Enum.Parse(typeof(T), Field.Name);
            }
            // If no member's attribute text equals Value, default(T) is returned, which is the
            // member with underlying value 0, so a miss cannot be told apart from that member.
            return default(T);
        }

        /// <summary>
        /// 到得枚举元素相应的值
        /// </summary>
        /// <param name="EnumValue">枚举元素</param>
        /// <returns>返回枚举元素相应值的类型</returns>
        public static string GetEnumValue(object EnumValue)
        {
            // Same lookup as the generic overload, for callers that hold the value as object. A
            // null argument throws at GetType.
            Type TypeName = EnumValue.GetType();
            FieldInfo Result = TypeName.GetField(EnumValue.ToString());
            if (Result == null) return null;
            return (Result.GetCustomAttributes(typeof(EnumValueAttribute), true)[0] as EnumValueAttribute).Value.ToString();
        }

        /// <summary>
        /// 返回当前字符串相匹配的枚举类
        /// </summary>
        /// <param name="EnumType">枚举类</param>
        /// <param name="Value">枚举类所对应字符串</param>
        /// <returns>相应的枚举类</returns>
        public static object GetEnum(Type EnumType, string Value)
        {
            FieldInfo[] FieldArr = EnumType.GetFields();
            foreach (FieldInfo Field in FieldArr)
            {
                if (Field.FieldType == EnumType)
                {
                    // Members without the attribute are skipped here instead of throwing, and the
                    // string comparison is ordinal and case-sensitive.
                    EnumValueAttribute[] Values = (EnumValueAttribute[])Field.GetCustomAttributes(typeof(EnumValueAttribute), false);
                    if (Values.Length > 0)
                        if (Values[0].Value.ToString() == Value)
                            return Enum.Parse(EnumType, Field.Name, false);
                }
            }
            // No match gives null rather than a default member.
            return null;
        }
    }
}
