/*
 * Gives tests access to a BusinessPlatform database wrapper by forwarding each property, method
 * and private field to a wrapped instance by name through MSTest's PrivateObject. The properties
 * go through the target's get_ and set_ methods, so the target's accessor code runs. The
 * underscore members read and write backing fields directly. Tests build parameters with
 * CreateDbParameter or AddParameter and commands with CreateDbCommand, run statements through the
 * non-query and reader methods, and handle connections and transactions with OpenConnection,
 * CloseConnection, BeginTransaction and EndTranscation. SqlDatabase_Accessor derives from this
 * class and runs all of these members against a SqlDatabase target.
 */
namespace BusinessPlatform.Core.Database
{
    using BusinessPlatform.Core.Database;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    /// Names the full target type that this accessor stands for, the same name that is given to
    /// PrivateType below.
    /// </summary>
    [ShadowingAttribute("BusinessPlatform.Core.Database.Database")]
    public class Database_Accessor : BaseShadow, IDisposable
    {
        protected static PrivateType m_privateType;
        
        static Database_Accessor()
        {
            // Runs once when the class is first used, and the type name must match the target's
            // namespace and type exactly.
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.Database.Database");
        }
        
        /// <summary>
        /// Expects a PrivateObject that is already bound to a target instance, and
        /// SqlDatabase_Accessor passes its own PrivateObject through this constructor.
        /// </summary>
        public Database_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        /// SqlDatabase_Accessor declares its own static ShadowedType, so the value returned depends
        /// on which class name the property is read through.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static Database_Accessor AttachShadow(object a)
        {
            return new Database_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Goes through the target's ConnString property, so any checks or side effects in its
        /// getter and setter run, whereas _ConnString below reaches the field directly.
        /// </summary>
        [ShadowingAttribute("ConnString")]
        public string ConnString
        {
            [ShadowingAttribute("get_ConnString@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_ConnString", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_ConnString@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_ConnString", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// The setter hands the value to set_dbProviderFactory without unwrapping it, so it must be
        /// a real DbProviderFactory and not an accessor.
        /// </summary>
        [ShadowingAttribute("dbProviderFactory")]
        public DbProviderFactory dbProviderFactory
        {
            [ShadowingAttribute("get_dbProviderFactory@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((DbProviderFactory)(m_privateObject.Invoke("get_dbProviderFactory", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_dbProviderFactory@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(DbProviderFactory);
                paramValues[0] = value;
                m_privateObject.Invoke("set_dbProviderFactory", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// Only a getter is provided here, so a test that needs to assign the connection has to
        /// write _Connection instead.
        /// </summary>
        [ShadowingAttribute("Connection")]
        public DbConnection Connection
        {
            [ShadowingAttribute("get_Connection@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((DbConnection)(m_privateObject.Invoke("get_Connection", paramTypes, paramValues)));
            }
        }
        
        /// <summary>
        /// Also only readable here, so _Transaction is the way to set the transaction directly.
        /// </summary>
        [ShadowingAttribute("Transaction")]
        public DbTransaction Transaction
        {
            [ShadowingAttribute("get_Transaction@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((DbTransaction)(m_privateObject.Invoke("get_Transaction", paramTypes, paramValues)));
            }
        }
        
        /// <summary>
        /// Runs on the wrapped instance, so its effect lasts for later calls made through any
        /// accessor attached to that same instance.
        /// </summary>
        [ShadowingAttribute("OpenConnection@0")]
        public virtual void OpenConnection()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("OpenConnection", paramTypes, paramValues);
        }
        
        [ShadowingAttribute("CloseConnection@0")]
        public virtual void CloseConnection()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("CloseConnection", paramTypes, paramValues);
        }
        
        [ShadowingAttribute("BeginTransaction@0")]
        public virtual void BeginTransaction()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("BeginTransaction", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Invoke looks up the method by this exact string, so the name must be spelled as the
        /// target spells it, and TransOpt is passed through as given.
        /// </summary>
        [ShadowingAttribute("EndTranscation@1")]
        public virtual void EndTranscation(TransactionOptions TransOpt)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(TransactionOptions);
            paramValues[0] = TransOpt;
            m_privateObject.Invoke("EndTranscation", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Declared virtual so that SqlDatabase_Accessor can override it, and both versions forward
        /// by the same name, so the target's own implementation decides the result.
        /// </summary>
        [ShadowingAttribute("BuilderParameterName@1")]
        public virtual string BuilderParameterName(string ParameterName)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(string);
            paramValues[0] = ParameterName;
            return ((string)(m_privateObject.Invoke("BuilderParameterName", paramTypes, paramValues)));
        }
        
        /// <summary>
        /// Unlike most members here, this method is not virtual, and it returns the DbParameter
        /// that the target builds.
        /// </summary>
        [ShadowingAttribute("CreateDbParameter@1")]
        public DbParameter CreateDbParameter(string ParameterName)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(string);
            paramValues[0] = ParameterName;
            return ((DbParameter)(m_privateObject.Invoke("CreateDbParameter", paramTypes, paramValues)));
        }
        
        [ShadowingAttribute("AddParameter@3")]
        public virtual DbParameter AddParameter(string ParameterName, System.Data.DbType dbType, object Value)
        {
            // The three types select the three-argument overload of the target's AddParameter,
            // separate from the seven-argument overload below.
            Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];
            paramTypes[0] = typeof(string);
            paramTypes[1] = typeof(System.Data.DbType);
            paramTypes[2] = typeof(object);
            paramValues[0] = ParameterName;
            paramValues[1] = dbType;
            // paramValues0_2 refers to the same array as paramValues, so writing to index 2 fills
            // the Value slot.
            object[] paramValues0_2 = paramValues;
            int index = 2;
            object obj = Value;
            // If Value is itself an accessor, its Target, the object it wraps, is passed instead,
            // so the target receives the real object. For example, a MappingAttribute_Accessor
            // becomes the MappingAttribute it wraps. Null and plain values such as 42 or a string
            // pass through unchanged.
            if ((Value != null))
            {
                object shadow = obj;
                BaseShadow accessor = shadow as BaseShadow;
                if ((shadow is BaseShadow))
                {
                    obj = accessor.Target;
                }
                else
                {
                    obj = shadow;
                }
            }
            paramValues0_2[index] = obj;
            return ((DbParameter)(m_privateObject.Invoke("AddParameter", paramTypes, paramValues)));
        }
        
        [ShadowingAttribute("AddParameter@7")]
        public virtual DbParameter AddParameter(string ParameterName, System.Data.DbType dbType, object Value, int Size, System.Data.ParameterDirection Direction, string SourceColumn, System.Data.DataRowVersion SourceVersion)
        {
            // The seven types must line up with the seven values in the same order, because Invoke
            // resolves the overload from paramTypes.
            Type[] paramTypes = new Type[7];
            object[] paramValues = new object[7];
            paramTypes[0] = typeof(string);
            paramTypes[1] = typeof(System.Data.DbType);
            paramTypes[2] = typeof(object);
            paramTypes[3] = typeof(int);
            paramTypes[4] = typeof(System.Data.ParameterDirection);
            paramTypes[5] = typeof(string);
            paramTypes[6] = typeof(System.Data.DataRowVersion);
            paramValues[0] = ParameterName;
            paramValues[1] = dbType;
            object[] paramValues0_2 = paramValues;
            int index = 2;
            object obj = Value;
            if ((Value != null))
            {
                object shadow = obj;
                BaseShadow accessor = shadow as BaseShadow;
                if ((shadow is BaseShadow))
                {
                    obj = accessor.Target;
                }
                else
                {
                    obj = shadow;
                }
            }
            paramValues0_2[index] = obj;
            // Size, Direction, SourceColumn and SourceVersion are not unwrapped the way Value is,
            // and they are passed as given.
            paramValues[3] = Size;
            paramValues[4] = Direction;
            paramValues[5] = SourceColumn;
            paramValues[6] = SourceVersion;
            return ((DbParameter)(m_privateObject.Invoke("AddParameter", paramTypes, paramValues)));
        }
        
        [ShadowingAttribute("CreateDbCommand@2")]
        public DbCommand CreateDbCommand(string QueryText, IList<DbParameter> DbParameters)
        {
            // The IList<DbParameter> entry selects the overload that takes a parameter list, while
            // the one-argument CreateDbCommand below selects the overload without a list.
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(string);
            paramTypes[1] = typeof(IList<DbParameter>);
            paramValues[0] = QueryText;
            paramValues[1] = DbParameters;
            return ((DbCommand)(m_privateObject.Invoke("CreateDbCommand", paramTypes, paramValues)));
        }
        
        [ShadowingAttribute("CreateDbCommand@1")]
        public DbCommand CreateDbCommand(string QueryText)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(string);
            paramValues[0] = QueryText;
            return ((DbCommand)(m_privateObject.Invoke("CreateDbCommand", paramTypes, paramValues)));
        }
        
        [ShadowingAttribute("ExceuteNonQuery@2")]
        public virtual int ExceuteNonQuery(string QueryText, IList<DbParameter> dbParameters)
        {
            // The name string must match the target's spelling exactly, and the int result is
            // unboxed from the object that Invoke returns.
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(string);
            paramTypes[1] = typeof(IList<DbParameter>);
            paramValues[0] = QueryText;
            paramValues[1] = dbParameters;
            return ((int)(m_privateObject.Invoke("ExceuteNonQuery", paramTypes, paramValues)));
        }
        
        [ShadowingAttribute("ExceuteNonQuery@1")]
        public virtual int ExceuteNonQuery(string QueryText)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(string);
            paramValues[0] = QueryText;
            return ((int)(m_privateObject.Invoke("ExceuteNonQuery", paramTypes, paramValues)));
        }
        
        [ShadowingAttribute("ExceuteReader@2")]
        public virtual IDataReader ExceuteReader(string QueryText, IList<DbParameter> dbParameters)
        {
            // The reader comes from the target and is returned as an IDataReader, and this
            // accessor itself never closes it.
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(string);
            paramTypes[1] = typeof(IList<DbParameter>);
            paramValues[0] = QueryText;
            paramValues[1] = dbParameters;
            return ((IDataReader)(m_privateObject.Invoke("ExceuteReader", paramTypes, paramValues)));
        }
        
        [ShadowingAttribute("ExceuteReader@1")]
        public virtual IDataReader ExceuteReader(string QueryText)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(string);
            paramValues[0] = QueryText;
            return ((IDataReader)(m_privateObject.Invoke("ExceuteReader", paramTypes, paramValues)));
        }
        
        /// <summary>
        /// Satisfies IDisposable by forwarding to the target's Dispose, so a using block around the
        /// accessor disposes the wrapped database object.
        /// </summary>
        [ShadowingAttribute("Dispose@0")]
        public void Dispose()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("Dispose", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Reads and writes the backing field directly, without running the ConnString property's
        /// getter or setter.
        /// </summary>
        [ShadowingAttribute("_ConnString")]
        public string _ConnString
        {
            get
            {
                return ((string)(m_privateObject.GetField("_ConnString")));
            }
            set
            {
                m_privateObject.SetField("_ConnString", value);
            }
        }
        
        [ShadowingAttribute("_dbProviderFactory")]
        public DbProviderFactory _dbProviderFactory
        {
            get
            {
                return ((DbProviderFactory)(m_privateObject.GetField("_dbProviderFactory")));
            }
            set
            {
                m_privateObject.SetField("_dbProviderFactory", value);
            }
        }
        
        /// <summary>
        /// This is the only member here that can assign the connection, since Connection has no
        /// setter in this accessor.
        /// </summary>
        [ShadowingAttribute("_Connection")]
        public DbConnection _Connection
        {
            get
            {
                return ((DbConnection)(m_privateObject.GetField("_Connection")));
            }
            set
            {
                m_privateObject.SetField("_Connection", value);
            }
        }
        
        /// <summary>
        /// Lets a test place or clear a transaction on the target without calling BeginTransaction
        /// or EndTranscation.
        /// </summary>
        [ShadowingAttribute("_Transaction")]
        public DbTransaction _Transaction
        {
            get
            {
                return ((DbTransaction)(m_privateObject.GetField("_Transaction")));
            }
            set
            {
                m_privateObject.SetField("_Transaction", value);
            }
        }
    }
}
