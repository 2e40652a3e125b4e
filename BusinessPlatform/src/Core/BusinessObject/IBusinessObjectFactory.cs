/*
 * Creates business objects from a type. When given an interface, the tests expect the class that
 * implements it.
 */
using System;

namespace BusinessPlatform.Core.BusinessObject
{
    /// <summary>
    /// 业务对象工厂接口
    /// </summary>
    public interface IBusinessObjectFactory
    {
        Object CreateInstance(Type type);

        T CreateInstance<T>() where T : IBusinessObjectBase;
    }
}
