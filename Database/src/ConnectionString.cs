/*
 * Reads the "EnableConfig" connection string entry from the application configuration once, in the
 * static constructor. It exposes the resulting connection string, provider factory and provider
 * class name to Database and DatabaseFactory. The entry's providerName must name a ProviderType
 * member, and that member's DbProviderAttribute supplies both the factory's invariant name and the
 * class to instantiate.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
namespace Database
{
    /// <summary>
    /// 创建连接字符串
    /// </summary>
    static class ConnectionString
    {
       private static string _ConnectionString;
       private static DbProviderFactory _dbProviderFactory;
       private static string _DbProviderClass;
       public static DbProviderFactory dbProviderFactory
       {
           get { return _dbProviderFactory; }
       }
       public static string DbProviderClass
       {
           get
           {
               return _DbProviderClass;
           }
       }
       /// <summary>
       /// A static property, so it is read as ConnectionString.ToString without parentheses.
       /// </summary>
       public static string ToString
       {
           get { return _ConnectionString; }
       }
       static ConnectionString()
        {
           try
           {

               string dbProviderName = ConfigurationManager.ConnectionStrings["EnableConfig"].ProviderName;
               string iConnectionString = ConfigurationManager.ConnectionStrings["EnableConfig"].ConnectionString;
               ProviderType providerType;
               if (string.IsNullOrEmpty(dbProviderName))
                   throw new Exception("数据库类型没有指定！");

               if (string.IsNullOrEmpty(iConnectionString))
                   throw new Exception("连接字符串不可用！");

               // Example: providerName "SQLSERVER" parses to ProviderType.SQLSERVER, whose
               // attribute gives class "SqlDatabase". The parse is case-sensitive, so "sqlserver"
               // fails here.
               if (!Enum.TryParse<ProviderType>(dbProviderName, out providerType))
                   throw new Exception("数据库类型有问题！");

                     
                       _dbProviderFactory = DbProviderFactories.GetFactory(DbProviderAttribute.GetAttribute(providerType).ProviderName);
                       _DbProviderClass = DbProviderAttribute.GetAttribute(providerType).ProviderClass;            
                       _ConnectionString = iConnectionString;

           }
           catch (DbException ex)
           {
               throw ex;
           }
        }


        
    }
}
