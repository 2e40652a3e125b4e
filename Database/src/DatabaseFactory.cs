/*
 * Creates the configured database class by reflection. The class name from
 * ConnectionString.DbProviderClass is joined to this class's own namespace, for example
 * "Database.SqlDatabase", and then instantiated.
 */
using System;
using System.Reflection;

namespace Database
{
    /// <summary>
    /// 数据库工厂
    /// </summary>
   public class DatabaseFactory
    {
       public static IDatabase CreateDatabase()
       {
           IDatabase iDatabase = null;
           string NameSpace = MethodBase.GetCurrentMethod().DeclaringType.Namespace;
           string DbClass = ConnectionString.DbProviderClass;
           iDatabase = (IDatabase)Activator.CreateInstance(Type.GetType(NameSpace + "." + DbClass));
           return iDatabase;
       }

       public static IDatabase CreateDatabase(string iConnectionString)
        {
            IDatabase iDatabase = null;
            string NameSpace = MethodBase.GetCurrentMethod().DeclaringType.Namespace;
            string DbClass = ConnectionString.DbProviderClass;
            // Passes the connection string to the subclass's one-string constructor in place of
            // the configured one.
            iDatabase = (IDatabase)Activator.CreateInstance(Type.GetType(NameSpace + "." + DbClass), iConnectionString);
            return iDatabase;
        }
    }
}
