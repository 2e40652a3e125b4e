/*
 * Creates the configured Database subclass by reflection from its class name.
 */
using System;
using System.Reflection;

namespace BusinessPlatform.Core.Database
{
    /// <summary>
    /// 数据库工厂类
    /// 用于创建数据库实例
    /// </summary>
    public class DatabaseFactory
    {
        #region 获取数据库实例

        /// <summary>
        /// 获取数据库实例
        /// </summary>
        /// <returns>IDatabase数据库实例化接口</returns>
        public static IDatabase CreateDatabase()
        {
            IDatabase iDatabase = null;
            string Namespace = MethodBase.GetCurrentMethod().DeclaringType.Namespace;
            string DbClass = ConnectionString.DbProviderClass;
            // The type name joins this class's namespace and ConnectionString.DbProviderClass, so
            // the value "ProviderA" loads BusinessPlatform.Core.Database.ProviderA; Type.GetType
            // returns null for an unknown name, and CreateInstance then throws
            // ArgumentNullException.
            iDatabase = (IDatabase)Activator.CreateInstance(Type.GetType(Namespace + "." + DbClass));
            return iDatabase;
        }
        /// <summary>
        /// 获取数据库实例
        /// </summary>
        /// <returns>IDatabase数据库实例化接口</returns>
        public static IDatabase CreateDatabase(string iConnectionString)
        {
            IDatabase iDatabase = null;
            string Namespace = MethodBase.GetCurrentMethod().DeclaringType.Namespace;
            string DbClass = ConnectionString.DbProviderClass;
            // The subclass needs a public constructor taking one string, which
            // Activator.CreateInstance calls with the given connection string.
            iDatabase = (IDatabase)Activator.CreateInstance(Type.GetType(Namespace + "." + DbClass), new string[] { iConnectionString });
            return iDatabase;
        }
        #endregion
    }
}
