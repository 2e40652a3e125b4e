/*
 * Shared ADO.NET base for the concrete database classes: it holds one connection and at most one
 * transaction, builds commands and parameters through the configured DbProviderFactory, and runs
 * them. Commands open the connection on demand and join the current transaction, so
 * BeginTransaction, then commands, then EndTranscation keeps them all on one connection. While a
 * transaction is set, CloseConnection does nothing; the connection closes only after
 * EndTranscation clears the transaction. Subclasses change only the parameter name prefix through
 * BuilderParameterName.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;

namespace Database
{
    /// <summary>
    /// 数据库基类
    /// </summary>
    abstract class Database : IDatabase
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        private string _ConnString;
        public string ConnString
        {
            get { return _ConnString; }
            set { _ConnString = value; }
        }
        /// <summary>
        /// 提供程序的实例
        /// </summary>
        private DbProviderFactory _dbProviderFactory;
        public DbProviderFactory dbProviderFactory
        {
            get { return _dbProviderFactory; }
            set { _dbProviderFactory = value; }
        }
        /// <summary>
        /// 数据库连接
        /// </summary>
        private DbConnection _Connection;
        public DbConnection Connection
        {
            get { return _Connection; }
        }
        /// <summary>
        /// 数据库事务
        /// </summary>
        private DbTransaction _Transaction;
        public DbTransaction Transaction
        {
            get { return _Transaction; }
        }
        public string DbName { get; set; }

        /// <summary>
        /// Takes the connection string and factory that ConnectionString read from configuration.
        /// </summary>
        protected Database()
        {
            this.ConnString = ConnectionString.ToString;
            this.dbProviderFactory = ConnectionString.dbProviderFactory;
        }

        /// <summary>
        /// Uses the given connection string but still the configured provider factory.
        /// </summary>
        protected Database(string iConnectionString)
        {
            this.ConnString = iConnectionString;
            this.dbProviderFactory = ConnectionString.dbProviderFactory;
        }
        /// <summary>
        /// Each call builds a new connection, which starts closed, so it is opened and only then
        /// stored in _Connection; if Open fails, the new connection is closed, the exception
        /// rethrown, and the previous _Connection stays.
        /// </summary>
        public virtual void OpenConnection()
        {
            DbConnection conn = dbProviderFactory.CreateConnection();
            conn.ConnectionString = this.ConnString;
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                    _Connection = conn;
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
        /// Keeps the connection open while a transaction exists, so the close inside ExceuteScalar
        /// does not cut a running transaction short.
        /// </summary>
        public virtual void CloseConnection()
        {
            if (Transaction == null)
                if (Connection.State != ConnectionState.Closed)
                    Connection.Close();
        }

        public virtual void BeginTransaction()
        {
            // The connection is opened again if an earlier command closed it, so the transaction
            // always starts on an open connection.
            if (this.Connection == null || this.Connection.State == ConnectionState.Closed)
                this.OpenConnection();
            // The new transaction is kept and attached to every command that CreateDbCommand
            // builds afterwards.
            if (Connection.State != ConnectionState.Closed)
                _Transaction = Connection.BeginTransaction();
        }

        public virtual void EndTranscation(TransactionOptions TransOpt)
        {
            // Without an active transaction, such as on a second call or on Dispose after a
            // commit, nothing happens.
            if (Transaction == null) return;
            if (TransOpt == TransactionOptions.Commit)
                this.Transaction.Commit();
            else
                this.Transaction.Rollback();
            // Cleared before closing because CloseConnection skips closing while a transaction is
            // set.
            _Transaction = null;
            if (this.Connection != null)
                this.CloseConnection();
        }
       
        /// <summary>
        /// 给参数加上数据库特定的参数前缀，继子类重写
        /// </summary>
        /// <param name="ParameterName">参数名</param>
        /// <returns>加上数据库特定的参数前缀的参数名</returns>
        protected virtual string BuilderParameterName(string ParameterName)
        {
            // The base adds no prefix; SqlDatabase overrides this to add "@".
            return ParameterName;
        }
        /// <summary>
        /// Creates a provider parameter whose name already carries the subclass prefix.
        /// </summary>
        private DbParameter CreateDbParameter(string ParameterName)
        {
            DbParameter Param = dbProviderFactory.CreateParameter();
            Param.ParameterName = BuilderParameterName(ParameterName);
            return Param;
        }
        public virtual DbParameter AddParameter(string ParameterName, DbType dbType, object Value)
        {
            // Defaults: size 0, input direction, empty source column and the default row version.
            return AddParameter(ParameterName, dbType, Value, 0, ParameterDirection.Input, string.Empty, DataRowVersion.Default);
        }

        public virtual DbParameter AddParameter(string ParameterName,DbType dbType,object Value,int Size,ParameterDirection Direction,string SourceColumn,DataRowVersion SourceVersion)
        {
            DbParameter Parameter = CreateDbParameter(ParameterName);
            Parameter.DbType=dbType;
            Parameter.Size=Size;
            Parameter.Direction=Direction;
            // A null value is stored as DBNull.Value so the provider sends SQL NULL.
            Parameter.Value = Value == null ? DBNull.Value : Value;
            Parameter.SourceColumn=SourceColumn;
            Parameter.SourceVersion = SourceVersion;
            // The parameter is not attached to any command; callers pass it in the list given to
            // the execute methods.
            return Parameter;
        }

        /// <summary>
        /// Attaches the current transaction, if any, and adds the parameters in list order;
        /// QueryText always runs as CommandType.Text.
        /// </summary>
        private DbCommand CreateDbCommand(string QueryText, IList<DbParameter> DbParameters)
        {
            // Commands open a connection on first use, and again after it was closed.
            if (this.Connection == null || this.Connection.State == ConnectionState.Closed)
                this.OpenConnection();
            DbCommand cmd = dbProviderFactory.CreateCommand();
            cmd.Connection = this.Connection;
            if (Transaction != null)
                cmd.Transaction = Transaction;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = QueryText;
            foreach (DbParameter dbParameter in DbParameters)
            {
                cmd.Parameters.Add(dbParameter);
            }
            return cmd;
        }

        private DbCommand CreateDbCommand(string QueryText)
        {
            return CreateDbCommand(QueryText, new List<DbParameter>());
        }

        public virtual Int32 ExceuteNonQuery(string QueryText,IList<DbParameter> dbParameters)
        {
            // The command is built without parameters and the caller's list is added here, which
            // gives the same command as passing the list in directly.
            DbCommand DbCmd = CreateDbCommand(QueryText);
            foreach (DbParameter dbParameter in dbParameters)
            {
                DbCmd.Parameters.Add(dbParameter);
            }
            // Returns the provider's affected-row count; the connection is left open afterwards.
            return DbCmd.ExecuteNonQuery();
        }

        public virtual Int32 ExceuteNonQuery(string QueryText)
        {
            return this.ExceuteNonQuery(QueryText, new List<DbParameter>());
        }

        public virtual object ExceuteScalar(string QueryText)
        {
            return this.ExceuteScalar(QueryText, new List<DbParameter>());
        }

        public virtual object ExceuteScalar(string QueryText, IList<DbParameter> dbParameters)
        {
            DbCommand DbCmd = CreateDbCommand(QueryText);
            foreach (DbParameter dbParameter in dbParameters)
            {
                DbCmd.Parameters.Add(dbParameter);
            }
            // First column of the first row, or null when the query returns no rows.
            object obg = DbCmd.ExecuteScalar();
            // Closes the connection unless a transaction is set, in which case it stays open for
            // later commands.
            this.CloseConnection();
            return obg;
        }

        public virtual IDataReader ExceuteReader(string QueryText, IList<DbParameter> dbParameters)
        {
            DbCommand DbCmd = CreateDbCommand(QueryText, dbParameters);
            // The connection is left open because the reader reads through it.
            DbDataReader dbDataReader = DbCmd.ExecuteReader();
            return dbDataReader;
        }
        public virtual IDataReader ExceuteReader(string QueryText)
        {
            return this.ExceuteReader(QueryText, new List<DbParameter>());
        }

        #region IDisposable 成员

        public void Dispose()
        {
            // An unfinished transaction is rolled back and the connection closed.
            this.EndTranscation(TransactionOptions.Rollback);
            if (this.Connection != null)
                this.CloseConnection();
            // Forces a full garbage collection once the connection is closed.
            GC.Collect();
        }

        #endregion
    }
}
