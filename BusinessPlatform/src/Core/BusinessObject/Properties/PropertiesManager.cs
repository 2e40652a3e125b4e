/*
 * Stores a business object's property values and mapping metadata, keyed by CLR property name.
 * RegisterProperties builds one entry per public property of the object's runtime type and reads a
 * PropertyMappingAttribute for the column name, database type, key flags and default. Mapped
 * properties are also collected, together with the table name, into TableInfo. Lookups by property
 * name, column name, primary key or union key search these entries, and the typed get and set
 * convert enum values to and from their stored form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessPlatform.Core.BusinessObject.Mapping;
using System.Reflection;
using BusinessPlatform.Common;
using BusinessPlatform.Core.Criteria;
namespace BusinessPlatform.Core.BusinessObject.Properties
{
    /// <summary>
    /// 属性管理类
    /// </summary>
    internal sealed class PropertiesManager : Dictionary<string, IPropertyInfo>, IPropertiesManager
    {
        public PropertiesManager()
        {
            _TableInfo = new TableInfo();
        }
        private ITableInfo _TableInfo;
        ITableInfo IPropertiesManager.TableInfo
        {
            get { return _TableInfo; }
        }

        /// <summary>
        /// 注册属性配置信息
        /// </summary>
        /// <param name="EntityBase"></param>
        public void RegisterProperties(IBusinessObjectBase EntityBase)
        {
            var entityType = EntityBase.GetType();
            // Every public property is entered, mapped or not, so lookups by property name also
            // succeed for unmapped ones; Dictionary.Add throws on a repeated name, so registering
            // the same manager twice fails.
            foreach (var item in entityType.GetProperties())
            {
                var p = GetPropertyAttribute(item);
                if (item.Name == "TableName")
                {
                    // The object's TableName value must not be null, since ToString is called on
                    // it.
                    _TableInfo.TableName = item.GetValue(EntityBase, null).ToString();
                }

                PropertyInfo propertyInfo = new PropertyInfo();
                propertyInfo.PropertyName = item.Name;
                propertyInfo.PropertyType = item.PropertyType;
                if (p != null)
                {
                    // A property counts as mapped only when the attribute gives both FieldName and
                    // DbType; otherwise it keeps no column name, key flags or default.
                    if (p.FieldName != null && p.DbType != null)
                    {
                        propertyInfo.Name = p.FieldName;
                        propertyInfo.DbType = p.DbType;
                        propertyInfo.IsPrimaryKey = p.IsPrimary;
                        propertyInfo.IsUnionKey = p.IsUnionKey;
                        // The default is held as the property's type; an enum property keeps its stored code.
                        propertyInfo.PropertyValue = p.DefaultValue == null || item.PropertyType.IsEnum ? p.DefaultValue
                            : Convert.ChangeType(p.DefaultValue, item.PropertyType, System.Globalization.CultureInfo.InvariantCulture);
                        // Fileds holds the mapped properties in the order GetProperties returns
                        // them.
                        _TableInfo.Fileds.Add(propertyInfo);
                    }
                }
                this.Add(item.Name, propertyInfo);
            }
        }
        /// <summary>
        /// 获取定义实体属性
        /// </summary>
        /// <param name="item">类型的属性信息</param>
        /// <returns>属性映射的定义</returns>
        private PropertyMappingAttribute GetPropertyAttribute(System.Reflection.PropertyInfo item)
        {
            // Inherited attributes count; if several are present the first one returned is used,
            // and null means the property is unmapped.
            object[] attArry = item.GetCustomAttributes(typeof(PropertyMappingAttribute), true);
            foreach (var item2 in attArry)
            {
                return item2 as PropertyMappingAttribute;
            }
            return null;
        }

        /// <summary>
        /// 根据属性名称取得属性信息
        /// </summary>
        /// <param name="FieldName">属性名</param>
        /// <returns>属性信息</returns>
        public BusinessPlatform.Core.BusinessObject.Properties.IPropertyInfo GetPropertyInfoByFieldName(string FieldName)
        {
            // First throws InvalidOperationException when no entry has this column name, so
            // callers must pass a mapped column.
            IPropertyInfo propertyInfo = this.First(item => item.Value.Name == FieldName).Value;
            return propertyInfo;
        }

        /// <summary>
        /// 根据属性名称取得属性信息
        /// </summary>
        /// <param name="PropertyName">属性名</param>
        /// <returns>属性信息</returns>
        public BusinessPlatform.Core.BusinessObject.Properties.IPropertyInfo GetPropertyInfoByPropertyName(string PropertyName)
        {
            // The values are scanned instead of indexing by key, with the same result because the
            // keys are property names; a missing name throws InvalidOperationException.
            IPropertyInfo propertyInfo = this.First(item => item.Value.PropertyName == PropertyName).Value;
            return propertyInfo;
        }

        /// <summary>
        /// 取得额外字段唯一高值
        /// </summary>
        /// <returns></returns>
        public IPropertyInfo GetPrimaryPropertyInfo()
        {
            // Throws InvalidOperationException when no registered property is marked primary; if
            // several are marked, only one is returned.
            IPropertyInfo propertyInfo = this.First(item => item.Value.IsPrimaryKey).Value;
            return propertyInfo;
        }
        /// <summary>
        /// 取得额外字段唯一键值配对
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IList<IPropertyInfo> GetUnionPropertyInfo()
        {
            System.Collections.Generic.IList<IPropertyInfo> Plist = new System.Collections.Generic.List<IPropertyInfo>();
            // A new list is returned, empty when no property is a union key.
            var ulist = this.Where(item => item.Value.IsUnionKey).ToList();
            foreach (var item in ulist)
            {
                Plist.Add(item.Value);
            }
            return Plist;
        }
        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <typeparam name="T">值类型</typeparam>
        /// <param name="PropertyName">属性名</param>
        /// <returns>属性值</returns>
        public T GetPropertyValue<T>(string PropertyName)
        {
            T val;
            // The indexer throws KeyNotFoundException for an unregistered name.
            IPropertyInfo info = this[PropertyName];
            if (info.PropertyValue == null)
            {
                // An unset value reads as default(T), for example 0 for int or the enum member
                // numbered 0.
                val = default(T);
            }
            else
            {
                if (typeof(T).IsEnum)
                {
                    // Enums are stored in converted form, so the stored value's text goes back
                    // through ConvertEx.GetEnumValue<T>.
                    val = ConvertEx.GetEnumValue<T>(info.PropertyValue.ToString());
                }
                else
                {
                    // Other values are unboxed directly, so the stored object must be exactly T: a
                    // stored int read as long throws InvalidCastException, which is why
                    // registration converts defaults to the property's type.
                    val = (T)info.PropertyValue;
                }
            }
            return val;
        }
        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <typeparam name="T">值类型</typeparam>
        /// <param name="PropertyName">属性名</param>
        /// <param name="value">值</param>
        public void SetPropertyValue<T>(string PropertyName, T value)
        {
            IPropertyInfo info = this[PropertyName];
            if (typeof(T).IsEnum)
            {
                // An enum is stored after conversion by ConvertEx.GetEnumValue, the form read back
                // by GetPropertyValue; other values, null included, are stored as given.
                info.PropertyValue = ConvertEx.GetEnumValue<T>(value);
            }
            else
            {
                info.PropertyValue = value;
            }
        }
        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="iPropertyInfo">属性定义</param>
        /// <param name="value">值</param>
        public void SetPropertyValue(IPropertyInfo iPropertyInfo, object value)
        {
            // Writing here raises no PropertyChanged event, unlike
            // BusinessObjectBase.SetPropertyValue, and the entry is found by the given info's
            // property name.
            IPropertyInfo info = this[iPropertyInfo.PropertyName];
            // Kept as read: an enum property keeps its stored code (such as "N"), the form that
            // SetPropertyValue<T> stores and GetPropertyValue<T> reads; a null stays null.
            info.PropertyValue = value;
        }
    }
}
