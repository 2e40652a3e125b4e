/*
 * Provider-neutral base for database access over ADO.NET: the DbProviderFactory from
 * ConnectionString builds connections, commands and parameters, and subclasses can change how
 * parameter names are built. Each instance holds at most one current connection and one
 * transaction. Commands open the connection lazily and join the transaction when one is running.
 * CloseConnection does nothing while a transaction is set, so work after BeginTransaction shares
 * one connection until EndTranscation commits or rolls back, clears the transaction and closes it.
 * Outside a transaction, ExceuteScalar closes the connection after running, while ExceuteNonQuery
 * and ExceuteReader leave it open.
 */
using BusinessPlatform.Common;
using BusinessPlatform.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace BusinessPlatform.Core.Database
{
    /// <summary>
    /// 数据库基础接口
    /// </summary>
    internal abstract class Database : IDatabase
    {
        #region IDatabase 属性
        /// <summary>
        /// 工厂类的名称空间
        /// </summary>
        public string DbName { get; set; }

        private string _ConnString;
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnString
        {
            get { return _ConnString; }
            set { _ConnString = value; }
        }

        private DbProviderFactory _dbProviderFactory;
        /// <summary>
        /// 数据库工厂
        /// </summary>
        public DbProviderFactory dbProviderFactory
        {
            get { return _dbProviderFactory; }
            set { _dbProviderFactory = value; }
        }

        /// <summary>
        /// Set only by OpenConnection after a successful Open, so it stays null until the first
        /// command or transaction.
        /// </summary>
        private DbConnection _Connection;
        /// <summary>
        /// 数据库链接资源
        /// </summary>
        public DbConnection Connection
        {
            get { return _Connection; }
        }

        /// <summary>
        /// Non-null only between BeginTransaction and EndTranscation; while it is set,
        /// CloseConnection leaves the connection open.
        /// </summary>
        private DbTransaction _Transaction;
        /// <summary>
        /// 事务
        /// </summary>
        public DbTransaction Transaction
        {
            get { return _Transaction; }
        }
        #endregion

        #region IDatabase构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        protected Database()
        {
            // The parameterless constructor takes the connection string from
            // ConnectionString.ToString; both constructors take the provider factory from
            // ConnectionString.dbProviderFactory, so the connection string has to suit that
            // provider.
            this.ConnString = ConnectionString.ToString;
            this.dbProviderFactory = ConnectionString.dbProviderFactory;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="iConnectionString">连接字符串</param>
        protected Database(string iConnectionString)
        {
            this.ConnString = iConnectionString;
            this.dbProviderFactory = ConnectionString.dbProviderFactory;
        }
        #endregion

        #region IDatabase 连接接口
        /// <summary>
        /// 与数据库建立链接
        /// </summary>
        public virtual void OpenConnection()
        {
            //初始化Connection
            DbConnection conn = dbProviderFactory.CreateConnection();
            // Each call creates a new connection and stores it in _Connection only after Open
            // succeeds; on failure it is closed and the exception rethrown, leaving the previous
            // value in place.
            conn.ConnectionString = this.ConnString;
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                    this._Connection = conn;
                }
            }
            catch (Exception ex)
            {
                if (conn != null)
                    conn.Close();
                throw ex;
            }
        }
        /// <summary>
        /// 断开当前链接
        /// </summary>
        public virtual void CloseConnection()
        {
            //判断是否有启动事务
            if (this.Transaction == null)
                if (this.Connection.State != ConnectionState.Closed)
                    this.Connection.Close();
        }

        #endregion

        #region Database开启、结束事务接口
        /// <summary>
        /// 开始事务
        /// </summary>
        public virtual void BeginTransaction()
        {
            //如果没有打开联接，则打开数据库连接
            if (this.Connection == null || this.Connection.State == ConnectionState.Closed)
                this.OpenConnection();
            // The transaction starts only if the connection actually opened; otherwise
            // _Transaction stays as it was.
            if (this.Connection.State != ConnectionState.Closed)
                this._Transaction = this.Connection.BeginTransaction();
        }
        /// <summary>
        /// 结束事务
        /// </summary>
        /// <param name="TransOpt">事务行为选项</param>
        public virtual void EndTranscation(TransactionOptions TransOpt)
        {
            // Without a running transaction this returns at once and does not close the
            // connection.
            if (this.Transaction == null)
                return;
            if (TransOpt == TransactionOptions.Commit)
                this.Transaction.Commit();
            else
                this.Transaction.Rollback();
            // The transaction is cleared before closing because CloseConnection does nothing while
            // one is set.
            this._Transaction = null;

            // CloseConnection reads Connection.State without a null check, so each of its callers
            // checks for a connection first.
            if (this.Connection != null)
                this.CloseConnection();
        }
        #endregion

        #region 参数相关接口
        /// <summary>
        /// 构造参数名称
        /// </summary>
        /// <param name="ParameterName">参数名称</param>
        /// <returns>参数名称</returns>
        protected virtual string BuilderParameterName(string ParameterName)
        {
            // The base leaves the name unchanged, so "DocEntry" stays "DocEntry"; a subclass
            // overrides this to add its provider's prefix.
            return ParameterName;
        }
        /// <summary>
        /// 生成一个标准数据库参数化
        /// </summary>
        /// <param name="ParameterName">参数名称</param>
        /// <returns>标准的数据库参数化</returns>
        private DbParameter CreateDbParameter(string ParameterName)
        {
            //获取标准数据库参数化
            DbParameter dbParameter = this.dbProviderFactory.CreateParameter();
            //根据数据库类型不同 构建数据库参数名称，比如Orcale的参数名称是:xxx，而sql server的:是@
            dbParameter.ParameterName = BuilderParameterName(ParameterName);
            return dbParameter;
        }
        /// <summary>
        /// 构造数据库参数化
        /// </summary>
        /// <param name="ParameterName">参数名称</param>
        /// <param name="dbType">数据类型</param>
        /// <param name="Value">参数值</param>
        /// <returns>标准数据库参数化</returns>
        public virtual DbParameter AddParameter(string ParameterName, DbType dbType, object Value)
        {
            // Defaults to an input parameter with size 0, no source column and the default row
            // version.
            return AddParameter(ParameterName, dbType, Value, 0, ParameterDirection.Input, string.Empty, DataRowVersion.Default);
        }
        /// <summary>
        /// 构造数据库参数化
        /// </summary>
        /// <param name="ParameterName">参数名称</param>
        /// <param name="dbType">数据类型</param>
        /// <param name="Value">参数值</param>
        /// <param name="Size">参数大小</param>
        /// <returns>标准数据库参数化</returns>
        public virtual DbParameter AddParameter(string ParameterName, DbType dbType, object Value, int Size, ParameterDirection Direction, string SourceColumn, DataRowVersion SourceVersion)
        {
            // The parameter is only built and returned; the caller puts it in the list passed to
            // an Exceute method.
            DbParameter dbParameter = CreateDbParameter(ParameterName);
            dbParameter.DbType = dbType;
            dbParameter.Size = Size;
            dbParameter.Direction = Direction;
            // A null value becomes DBNull.Value, the value ADO.NET uses to send a database NULL.
            dbParameter.Value = Value == null ? DBNull.Value : Value;
            dbParameter.SourceColumn = SourceColumn;//该参数对于sql server来讲意义不大，但是对于Oralce来讲则不然，通过它来设置与表字段的关联
            dbParameter.SourceVersion = SourceVersion;
            return dbParameter;
        }
        #endregion

        #region DbCommand生成初始化接口
        /// <summary>
        /// 构建DbCommand
        /// </summary>
        /// <param name="QueryText">查询语句</param>
        /// <param name="DbParameters">参数</param>
        /// <returns>DbCommand</returns>
        private DbCommand CreateDbCommand(string QueryText, IList<DbParameter> DbParameters)
        {
            //检测是否有建立联接
            if (this.Connection == null || this.Connection.State == ConnectionState.Closed)
                this.OpenConnection();

            //获取对应数据库的DbCommand对象
            DbCommand dbcommand = this.dbProviderFactory.CreateCommand();
            //构造DbCommand
            dbcommand.Connection = this.Connection;
            // Inside a transaction the command has to carry it, so it is attached whenever one is
            // running.
            if (this.Transaction != null)
                dbcommand.Transaction = this.Transaction;//如果启动了事务，那么将事务传给Command执行
            dbcommand.CommandType = CommandType.Text;
            dbcommand.CommandText = QueryText;//command 执行语句
            foreach (var item in DbParameters)
            {
                dbcommand.Parameters.Add(item);
            }

            return dbcommand;
        }
        private DbCommand CreateDbCommand(string QueryText)
        {
            return CreateDbCommand(QueryText, new List<DbParameter>());
        }
        #endregion

        #region 执行DbCommand接口
        /// <summary>
        /// 执行无返回实体
        /// </summary>
        /// <param name="QueryText">Sql语句</param>
        /// <param name="dbParameters">参数</param>
        /// <returns>结果集</returns>
        public virtual int ExceuteNonQuery(string QueryText, IList<DbParameter> dbParameters)
        {
            // Parameters are added after the command is built, which has the same effect as the
            // two-argument CreateDbCommand; the connection is left open afterwards.
            DbCommand dbcommand = CreateDbCommand(QueryText);
            foreach (var item in dbParameters)
            {
                dbcommand.Parameters.Add(item);
            }
            return dbcommand.ExecuteNonQuery();
        }

        /// <summary>
        /// 执行无返回实体
        /// </summary>
        /// <param name="QueryText">查询语句</param>
        /// <returns>结果集</returns>
        public virtual int ExceuteNonQuery(string QueryText)
        {
            return ExceuteNonQuery(QueryText, new List<DbParameter>());
        }

        /// <summary>
        /// 执行首行首列
        /// </summary>
        /// <param name="QueryText">查询语句</param>
        /// <returns>结果集</returns>
        public virtual object ExceuteScalar(string QueryText)
        {
            return ExceuteScalar(QueryText, new List<DbParameter>());
        }

        /// <summary>
        /// 执行首行首列
        /// </summary>
        /// <param name="QueryText">查询语句</param>
        /// <param name="dbParameters">参数</param>
        /// <returns>结果集</returns>
        public virtual object ExceuteScalar(string QueryText, IList<DbParameter> dbParameters)
        {
            DbCommand dbcommand = CreateDbCommand(QueryText);
            foreach (var item in dbParameters)
            {
                dbcommand.Parameters.Add(item);
            }
            Object Obj = dbcommand.ExecuteScalar();
            // The connection is closed right after the scalar is read, unless a transaction is
            // running, in which case CloseConnection leaves it open.
            CloseConnection();
            return Obj;
        }

        /// <summary>
        /// 执行DataReader
        /// </summary>
        /// <param name="QueryText">查询语句</param>
        /// <param name="dbParameters">参数</param>
        /// <returns>结果集</returns>
        public virtual IDataReader ExceuteReader(string QueryText, IList<DbParameter> dbParameters)
        {
            DbCommand dbcommand = CreateDbCommand(QueryText, dbParameters);
            // The reader still needs the open connection, so nothing is closed here; outside a
            // transaction the caller has to close it after reading.
            DbDataReader dbReader = dbcommand.ExecuteReader();
            //不关闭Connectin，调用程序自行关闭Connection
            return dbReader;
        }
        /// <summary>
        /// 执行DataReader
        /// </summary>
        /// <param name="QueryText">查询语句</param>
        /// <returns>结果集</returns>
        public virtual IDataReader ExceuteReader(string QueryText)
        {
            return ExceuteReader(QueryText, new List<DbParameter>());
        }

        #endregion

        #region Dispose清除资源
        /// <summary>
        /// 清除垃圾
        /// </summary>
        public void Dispose()
        {
            // An unfinished transaction is rolled back and the connection closed.
            this.EndTranscation(TransactionOptions.Rollback);
            // EndTranscation closes only when a transaction was running, so the connection is
            // closed again here for the case without one.
            if (this.Connection != null)
                this.CloseConnection();
            GC.Collect();
        }
        #endregion
    }
}
