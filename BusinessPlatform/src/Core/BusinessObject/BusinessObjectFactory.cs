using System;
using System.Reflection;
using BusinessPlatform.Core.Database;

namespace BusinessPlatform.Core.BusinessObject
{
    /// <summary>
    /// 业务对象工厂
    /// </summary>
    internal class BusinessObjectFactory : IBusinessObjectFactory
    {
        /// <summary>
        /// 实作工厂接口方法CreateInstance
        /// 创建相应的对象的相关类型的对象
        /// </summary>
        /// <param name="type">类型（类或接口）</param>
        /// <returns>实体对象</returns>
        public Object CreateInstance(Type type)
        {
            //如果非抽象类，直接实例化
            if (type.IsClass && !type.IsAbstract) return Activator.CreateInstance(type);
            //如果是接口类，查找实现该接口的类并创建
            if (type.IsInterface)
            {
                // Only exported types from the interface's own assembly are searched.
                Type[] types = type.Assembly.GetExportedTypes();
                foreach (Type atype in types)
                {
                    Type[] interfaceList = atype.GetInterfaces();//得到该类型实现的接口集合
                    foreach (Type inter in interfaceList)
                    {
                        if (!atype.IsAbstract && inter.FullName == type.FullName)//如果实现该接口的类的父接口为参数类型
                        {
                            // The first concrete class found wins; derived interfaces and abstract
                            // classes are passed over. One without a public parameterless
                            // constructor fails here.
                            return Activator.CreateInstance(atype);//实例化该类并返回
                        }
                    }
                }
            }

            // Abstract classes, and interfaces with no implementation in their own assembly, give
            // null.
            return null;
        }

        /// <summary>
        /// 重载方法CreateInstance泛型
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <returns>实体对象</returns>
        public T CreateInstance<T>() where T : IBusinessObjectBase
        {
            Type type = typeof(T);
            //如果非抽象类，直接实例化
            if (type.IsClass && !type.IsAbstract) return Activator.CreateInstance<T>();
            //如果是接口类，查找实现该接口的类并创建
            if (type.IsInterface)
            {
                Type[] types = type.Assembly.GetExportedTypes();
                foreach (Type atype in types)
                {
                    Type[] interfaceList = atype.GetInterfaces();//得到该类型实现的接口集合
                    foreach (Type inter in interfaceList)
                    {
                        if (!atype.IsAbstract && inter.FullName == type.FullName)//如果实现该接口的类的父接口为参数类型
                        {
                            return (T)Activator.CreateInstance(atype);//实例化该类并返回
                        }
                    }
                }
            }

            return default(T);
        }
    }
}
