using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace BusinessPlatform.Core.Database
{
    /// <summary>
    /// 数据库接口,所有数据库操作类D都必须继承
    /// </summary>
   public interface IDatabase:IDisposable
    {
       /// <summary>
       /// Callers should create instances through DatabaseFactory, which picks the implementation
       /// from configuration.
       /// </summary>
       string DbName { get; set; }
       string ConnString { get; set; }
       DbProviderFactory dbProviderFactory { get; set; }
       /// <summary>
        /// 打开数据库连接
        /// </summary>
       void OpenConnection();
       /// <summary>
        /// 关闭数据库连接
        /// </summary>
       void CloseConnection();
       /// <summary>
       /// 开启事务,如果没有开启默认自动提交事务
       /// </summary>
       void BeginTransaction();
       /// <summary>
       /// 结束事务,如果TransOpt参数为Commit,则提交事务,否则回滚事务
       /// </summary>
       /// <param name="TransOpt"></param>
       void EndTranscation(TransactionOptions TransOpt = TransactionOptions.Commit);

        /// <summary>
        /// 给事务添加参数
        /// </summary>
        /// <param name="ParameterName"></param>
        /// <param name="dbType"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
       DbParameter AddParameter(string ParameterName, DbType dbType, object Value);

       /// <summary>
       /// The name gets the provider's prefix, and a null value becomes DBNull. The parameter is
       /// only created here; it is not attached to any command.
       /// </summary>
       DbParameter AddParameter(string ParameterName, DbType dbType, object Value, int Size, ParameterDirection Direction, string SourceColumn, DataRowVersion SourceVersion);
       
       /// <summary>
       /// 执行无返回值的指定sql语句或存储过程
       /// </summary>
       /// <param name="QueryText"></param>
       /// <returns></returns>
       int ExceuteNonQuery(string QueryText);
       /// <summary>
       /// 带参数执行无返回值的指定sql语句或存储过程 
       /// </summary>
       /// <param name="QueryText"></param>
       /// <param name="dbParameters"></param>
       /// <returns></returns>
       int ExceuteNonQuery(string QueryText, IList<DbParameter> dbParameters);
       /// <summary>
       /// 执行查询指定sql语句或存储过程
       /// 执行后需要手动关闭连接
       /// </summary>
       /// <param name="QueryText"></param>
       /// <returns></returns>
       IDataReader ExceuteReader(string QueryText);
       /// <summary>
       /// 带参执行指定sql语句或存储过程 
       /// 执行后需要手动关闭连接
       /// </summary>
       /// <param name="QueryText"></param>
       /// <param name="dbParameters"></param>
       /// <returns></returns>
        IDataReader ExceuteReader(string QueryText, IList<DbParameter> dbParameters);
        /// <summary>
        /// 执行查询，并返回查询所返回的结果集中第一行的第一列。 
        /// </summary>
       /// <param name="QueryText"></param>
       /// <returns></returns>
        object ExceuteScalar(string QueryText);
        /// <summary>
        /// 带参执行查询，并返回查询所返回的结果集中第一行的第一列。 
        /// </summary>
        /// <param name="QueryText"></param>
        /// <param name="dbParameters"></param>
        /// <returns></returns>
        object ExceuteScalar(string QueryText, IList<DbParameter> dbParameters);
    }
}
