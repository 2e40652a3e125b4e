/*
 * Keeps an object's mapped properties by property name. It finds them by field or property name,
 * and gives the primary and union keys that queries and deletes use.
 */
using System.Collections.Generic;

namespace BusinessPlatform.Core.BusinessObject.Properties
{
    /// <summary>
    /// 属性管理接口, keyed by property name
    /// </summary>
    public interface IPropertiesManager : IEnumerable<KeyValuePair<string, IPropertyInfo>>
    {
        ITableInfo TableInfo { get; }

        void RegisterProperties(IBusinessObjectBase EntityBase);

        IPropertyInfo GetPropertyInfoByFieldName(string FieldName);

        IPropertyInfo GetPropertyInfoByPropertyName(string PropertyName);

        IPropertyInfo GetPrimaryPropertyInfo();

        IList<IPropertyInfo> GetUnionPropertyInfo();

        T GetPropertyValue<T>(string PropertyName);

        void SetPropertyValue<T>(string PropertyName, T value);

        /// <summary>
        /// Takes a stored value. The tests set "N" and read BOYesOrNo.No back, and null reads as
        /// BOYesOrNo.Yes.
        /// </summary>
        void SetPropertyValue(IPropertyInfo iPropertyInfo, object value);
    }
}
