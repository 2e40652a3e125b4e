/*
 * Loads the database settings once per application domain, in the static constructor, from the
 * connection string entry named "EnableConfig": the provider factory, the provider class and the
 * connection string text. Any failure there surfaces as TypeInitializationException on first use
 * of a member, and the type stays unusable afterward.
 */
using System;
using System.Configuration;
using System.Data.Common;

namespace BusinessPlatform.Core.Database
{
    /// <summary>
    /// 数据库连接字符串类
    /// </summary>
    internal static class ConnectionString
    {
        private static string _ConnectionString;
        private static DbProviderFactory _dbProviderFactory;
        private static string _DbProviderClass;

        /// <summary>
        /// 数据提供工厂
        /// </summary>
        public static DbProviderFactory dbProviderFactory { get { return _dbProviderFactory; } }

        /// <summary>
        /// 数据提供类命名空间
        /// 如:System.Data.SqlClient
        /// </summary>
        public static string DbProviderClass { get { return _DbProviderClass; } }

        /// <summary>
        /// 连接字符串
        /// </summary>
        public static string ToString { get { return _ConnectionString; } }

        static ConnectionString()
        {
            try
            {
                //读取连接字符串配置
                string DbProviderName = ConfigurationManager.ConnectionStrings["EnableConfig"].ProviderName;
                string SqlConnectionString = ConfigurationManager.ConnectionStrings["EnableConfig"].ConnectionString;

                if (string.IsNullOrEmpty(DbProviderName)) throw new Exception("数据库类型没有指定！");
                if (string.IsNullOrEmpty(SqlConnectionString)) throw new Exception("连接字符串不可用！");

                ProviderType DbProviderType;
                // The configured provider name must equal a ProviderType member name exactly,
                // because this parse is case-sensitive.
                if (!Enum.TryParse(DbProviderName,out DbProviderType))
                {
                    throw new Exception("数据库类型有问题！");
                }
                // The enum member's DbProviderAttribute supplies the invariant name passed to
                // DbProviderFactories.GetFactory. A member without that attribute makes the lookup
                // throw.
                _dbProviderFactory = DbProviderFactories.GetFactory(DbProviderAttribute.GetAttribute(DbProviderType).ProviderName);
                _DbProviderClass = DbProviderAttribute.GetAttribute(DbProviderType).ProviderClass;
                _ConnectionString = SqlConnectionString;
            }
            catch (DbException e)
            {
                throw e;
            }
        }
    }
}
