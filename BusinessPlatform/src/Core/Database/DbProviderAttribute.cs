/*
 * Attaches a provider invariant name and a provider class to enum members, and reads them back by
 * reflecting over the member's field.
 */
using System;
using System.Reflection;

namespace BusinessPlatform.Core.Database
{
    /// <summary>
    /// 数据库提供者属性类
    /// 对应相关类的相关属性值
    /// </summary>
    internal class DbProviderAttribute : Attribute
    {
        private string _ProviderName;
        private string _ProviderClass;

        /// <summary>
        /// 对应DbProvider.cs文件的ProviderName字符数组
        /// </summary>
        public string ProviderName
        {
            get { return _ProviderName; }
            set { _ProviderName = value; }
        }

        /// <summary>
        /// 数据库提供类的命名空间
        /// </summary>
        public string ProviderClass
        {
            get { return _ProviderClass; }
            set { _ProviderClass = value; }
        }

        /// <summary>
        /// 返回当前枚举类名的属性
        /// </summary>
        /// <param name="EnumType">要转化的枚举元素</param>
        /// <returns>返回枚举元素相应的属性实例对象</returns>
        public static DbProviderAttribute GetAttribute(Enum EnumType)
        {
            Type TypeName = EnumType.GetType();
            // The field is found by the value's ToString name. A value that is not a named member
            // finds no field, and null is returned.
            FieldInfo Result = TypeName.GetField(EnumType.ToString());
            if (Result == null) return null;
            // Inherited attributes are not searched, and a member without this attribute makes the
            // [0] index throw.
            return Result.GetCustomAttributes(typeof(DbProviderAttribute), false)[0] as DbProviderAttribute;
        }
    }
}
