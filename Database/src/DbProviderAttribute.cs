/*
 * Attribute placed on ProviderType members to map each database kind to an ADO.NET provider
 * invariant name and a Database subclass name; GetAttribute reads it back for a given enum value.
 */
using System;
using System.Reflection;

namespace Database
{
    /// <summary>
    /// 数据库提供程序属性
    /// </summary>
    class DbProviderAttribute:Attribute
    {
        #region 属性
        private string _ProviderName;
        private string _ProviderClass;
        /// <summary>
        /// 提供程序的名称
        /// </summary>
        public string ProviderName
        {
            get { return _ProviderName; }
            set { _ProviderName = value; }
        }
        /// <summary>
        /// 提供程序的类名
        /// </summary>
        public string ProviderClass
        {
            get { return _ProviderClass; }
            set { _ProviderClass = value; }
        }
        #endregion
        /// <summary>
        /// 获取提供程序属性的实例
        /// </summary>
        /// <param name="EnumType"></param>
        /// <returns></returns>
        public static DbProviderAttribute GetAttribute(Enum EnumType)
        {
            Type typ = EnumType.GetType();
            // Looks up the enum field by the value's name; a value with no named member, such as
            // one cast from an undefined number, yields null.
            FieldInfo info = typ.GetField(EnumType.ToString());
            if (info == null)
                return null;
            else
                return info.GetCustomAttributes(typeof(DbProviderAttribute), false)[0] as DbProviderAttribute;
        }
    }
}
