/*
 * Gives an object's property manager, and reads or writes property values by property name through
 * it.
 */
using BusinessPlatform.Core.BusinessObject.Properties;

namespace BusinessPlatform.Core.BusinessObject
{
    /// <summary>
    /// 业务对象属性管理
    /// </summary>
    public interface IBusinessObjectProperties
    {
        IPropertiesManager PropertiesManager { get; }

        T GetPropertyValue<T>(string PropertyName);

        void SetPropertyValue<T>(string PropertyName, T value);
    }
}
