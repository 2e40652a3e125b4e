/*
 * Builds the SQL text and the matching DbParameter list for one INSERT, DELETE or SELECT on the
 * table described by a properties manager, and copies a reader row back into those properties. The
 * operation is fixed at construction, and GetQueryString and GetDbParameters both switch on it.
 * The parameter names written into the SQL must equal the names the parameter builders create:
 * field names for insert and delete, and field name plus condition number for select. Parameter
 * building calls through the database object, so it needs one of the constructors that take one.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using BusinessPlatform.Core.Database;
using BusinessPlatform.Common;
using BusinessPlatform.Core.Criteria;
using BusinessPlatform.Core.BusinessObject.Properties;

namespace BusinessPlatform.Core.EntityParser
{
    /// <summary>
    /// 数据处理类
    /// </summary>
    internal class DataPortal:IDataPortal
    {
        private IPropertiesManager _Properties = null;
        private IDatabase _db = null;
        private ICriteria _cri = null;
        /// <summary>
        /// Chooses what GetQueryString and GetDbParameters produce. The criteria constructor sets
        /// SELECT, and the two shortest constructors leave the enum's default.
        /// </summary>
        private DataPortalType _QueryType;

        internal DataPortal() { }

        internal DataPortal(IPropertiesManager Properties)
        {
            this._Properties = Properties;
        }

        internal DataPortal(IDatabase db, IPropertiesManager Properties, DataPortalType QueryType)
        {
            this._db = db;
            this._Properties = Properties;
            this._QueryType = QueryType;
        }

        /// <summary>
        /// Used for reads. A null Cri gives a SELECT with no WHERE clause and no parameters.
        /// </summary>
        internal DataPortal(IDatabase db, IPropertiesManager Properties, ICriteria Cri)
        {
            this._db = db;
            this._Properties = Properties;
            this._cri = Cri;
            this._QueryType = DataPortalType.SELECT;
        }

        /// <summary>
        /// 得到属性集合清单
        /// </summary>
        /// <param name="tableInfo">表信息</param>
        /// <returns>属性信息</returns>
        private string GetFieldList(ITableInfo tableInfo)
        {
            // Example: fields Id and Name build ",[Id],[Name]", and Substring(1) drops the leading
            // comma to give "[Id],[Name]". With no fields the string is empty, and Substring(1)
            // throws ArgumentOutOfRangeException.
            string Fields = string.Empty;
            foreach (IPropertyInfo FieldInfo in tableInfo.Fileds)
            {
                Fields += ",[" + FieldInfo.Name + "]";
            }
            return Fields.Substring(1);
        }

        #region 组织SQL语句以及相关参数

        /// <summary>
        /// 查询语句
        /// </summary>
        /// <param name="cri">查询条件</param>
        /// <returns>SQL</returns>
        private string GetSelectString(ICriteria cri)
        {
            string sql = string.Empty;
            string conditionstr = string.Empty;
            string strOperator = string.Empty;
            // Numbers the conditions from 1. GetSelectDbParameters keeps its own counter, so both
            // methods must walk the conditions in the same order for the names to line up.
            int conditonNumber = 1;//条件数
            sql = @"SELECT {0} FROM [{1}] {2}";
            if (cri != null)
            {
                conditionstr = "Where ";
                foreach (ICondition con in cri.Conditions)
                {
                    // The parameter name is built from con.FieldName, while GetSelectDbParameters
                    // uses the Name of the property found for that field, so the two must be equal
                    // for the values to bind.
                    strOperator = GetOperationFlag(con.Operation, con.FieldName + "_" + conditonNumber);
                    for (int i = 1; i <= con.BracketOpenNum; i++)
                    {
                        conditionstr += "(";
                    }
                    // Each value is bound as a parameter named after its field and the condition's
                    // number, so two conditions on one field keep their own values.
                    conditionstr = conditionstr + con.FieldName + strOperator;
                    for (int i = 1; i <= con.BracketCloseNum; i++)
                    {
                        conditionstr += ")";
                    }
                    // The relationship text joins a condition to the next one, so the last
                    // condition's Relationship is never used. Example: Name EQUAL with one open
                    // bracket and a Relationship that prints as AND, then Age BETWEEN with one
                    // close bracket, gives "Where (Name = @Name_1 AND Age Between @Age_2 And
                    // @Age_2End)".
                    if (conditonNumber != cri.Conditions.Count)
                    {
                        conditionstr += " " + con.Relationship + " ";
                    }
                    conditonNumber++;
                }

            }
            // Fields are bracketed and the table name is wrapped in [ ]. With no criteria,
            // conditionstr stays empty and only a trailing space follows the table.
            sql = string.Format(sql, GetFieldList(this._Properties.TableInfo), this._Properties.TableInfo.TableName, conditionstr);
            return sql;
        }

        /// <summary>
        /// 关系运算转换
        /// </summary>
        /// <param name="OperationSymbol">运算符</param>
        /// <param name="ParameterName">参数名称</param>
        /// <returns>SQL段</returns>
        private string GetOperationFlag(EnumOperateSymbol OperationSymbol, string ParameterName)
        {
            // Operations not listed in the switch give an empty string.
            string str = string.Empty;
            switch (OperationSymbol)
            {
                case EnumOperateSymbol.EQUAL:
                    // Parameter names are the field name and the condition's number;
                    // GetSelectDbParameters must create parameters with the same names.
                    str = " = @" + ParameterName;
                    break;
                case EnumOperateSymbol.GRATER_THAN:
                    str = " > @" + ParameterName;
                    break;
                case EnumOperateSymbol.LESS_THAN:
                    str = " < @" + ParameterName;
                    break;
                case EnumOperateSymbol.GRATER_EQUAL:
                    str = " >= @" + ParameterName;
                    break;
                case EnumOperateSymbol.LESS_EQUAL:
                    str = " <= @" + ParameterName;
                    break;
                case EnumOperateSymbol.NOT_EQUAL:
                    str = " <> @" + ParameterName;
                    break;
                case EnumOperateSymbol.CONTAIN:
                    // The wildcards are added in SQL around the parameter, so the bound value is
                    // the plain search text: @Name_1 holding "abc" matches any value that contains
                    // abc.
                    str = " Like '%' + @" + ParameterName + " + '%'";
                    break;
                case EnumOperateSymbol.NOT_CONTAIN:
                    str = " Not like '%' + @" + ParameterName + " + '%'";
                    break;
                case EnumOperateSymbol.CONTAIN_START:
                    str = " Like @" + ParameterName + " + '%'";
                    break;
                case EnumOperateSymbol.NOT_CONTAIN_START:
                    str = " Not like @" + ParameterName + " + '%'";
                    break;
                case EnumOperateSymbol.CONTAIN_END:
                    str = " Like '%' + @" + ParameterName;
                    break;
                case EnumOperateSymbol.NOT_CONTAIN_END:
                    str = " Not like '%' + @" + ParameterName;
                    break;
                case EnumOperateSymbol.BETWEEN:
                    // The end value goes in its own parameter, this name with "End" added.
                    str = " Between @" + ParameterName + " And @" + ParameterName + "End";
                    break;
                case EnumOperateSymbol.NOT_BETWEEN:
                    str = " Not between @" + ParameterName + " And @" + ParameterName + "End";
                    break;
                // The null tests put no parameter in the text, so the SQL does not use the
                // condition's value.
                case EnumOperateSymbol.IS_NULL:
                    str = " Is null";
                    break;
                case EnumOperateSymbol.NOT_NULL:
                    str = " Is not null";
                    break;
            }
            return str;
        }

        /// <summary>
        /// 插入语句
        /// </summary>
        /// <returns>SQL</returns>
        private string GetInsertString()
        {
            string sql = string.Empty;
            string sqlArg = string.Empty;
            // Example: table T with fields A and B gives "INSERT INTO T ([A],[B]) VALUES (@A,@B)".
            // The table name is used as given, unlike the bracketed name in SELECT.
            sql = "INSERT INTO {0} ({1}) VALUES ({2})";
            foreach (IPropertyInfo field in _Properties.TableInfo.Fileds)
            {
                sqlArg += ",@" + field.Name;
            }
            sql = string.Format(sql, this._Properties.TableInfo.TableName, GetFieldList(this._Properties.TableInfo), sqlArg.Substring(1));

            return sql;
        }

        /// <summary>
        /// 删除语句
        /// </summary>
        /// <returns>SQL</returns>
        private string GetDeleteString()
        {
            string sql = string.Empty;
            string sqlArg = string.Empty;
            sql = "DELETE FROM {0} Where {1}";
            // Rows are matched on the primary property plus each union property, all joined with
            // And, and GetDeleteDbParameters creates parameters with the same names. Example:
            // primary Id and union property Line give "DELETE FROM T Where Id = @Id And Line =
            // @Line".
            IPropertyInfo Prop = _Properties.GetPrimaryPropertyInfo();
            sqlArg = Prop.Name + " = @" + Prop.Name;
            foreach (IPropertyInfo field in _Properties.GetUnionPropertyInfo())
            {
                sqlArg += " And " + field.Name + " = @" + field.Name;
            }
            sql = string.Format(sql, this._Properties.TableInfo.TableName, sqlArg);
            return sql;
        }
        #endregion

        #region 组织DbParameter

        /// <summary>
        /// 得到DbParameter
        /// </summary>
        /// <param name="db">数据库</param>
        /// <param name="ParameterName">参数名称</param>
        /// <param name="DbType">数据类型</param>
        /// <param name="Value">参数值</param>
        /// <returns>DbParameter</returns>
        private DbParameter GetDbParameter(IDatabase db, string ParameterName, Type DbType, object Value)
        {
            // The property's CLR type goes through ConvertEx.ToDbType. Enum properties are
            // therefore bound as strings, and a type with no DbType of the same name throws there.
            return db.AddParameter(ParameterName, ConvertEx.ToDbType(DbType), Value);
        }

        /// <summary>
        /// 插入参数集合
        /// </summary>
        /// <returns>DbParameter数组</returns>
        private IList<DbParameter> GetInsertDbParameters()
        {
            List<DbParameter> dbParameterList = new List<DbParameter>();
            foreach (IPropertyInfo prop in this._Properties.TableInfo.Fileds)
            {
                // Adds one parameter per field, named after the field and in the same order as the
                // names in GetInsertString. The value is the property's current value.
                dbParameterList.Add(this.GetDbParameter(_db, prop.Name, prop.DbType, prop.PropertyValue));
            }
            return dbParameterList;
        }

        /// <summary>
        /// 查询参数集合
        /// </summary>
        /// <returns>DbParameter数组</returns>
        private IList<DbParameter> GetSelectDbParameters()
        {
            List<DbParameter> dbParameterList = new List<DbParameter>();
            int conditonNumber = 1;//条件数
            if (_cri != null)
            {
                foreach (ICondition Con in _cri.Conditions)
                {
                    IPropertyInfo Info = _Properties.GetPropertyInfoByFieldName(Con.FieldName);
                    // The post-increment numbers parameters 1, 2 and so on in condition order,
                    // matching the name GetSelectString wrote: Age_2 for the second condition, for
                    // example.
                    string ParameterName = Info.Name + "_" + conditonNumber++;
                    dbParameterList.Add(this.GetDbParameter(_db, ParameterName, Info.DbType, Con.ConditionValue));
                    // Range operations take a second parameter for the upper bound, from
                    // ConditionValueEnd.
                    if (Con.Operation == EnumOperateSymbol.BETWEEN || Con.Operation == EnumOperateSymbol.NOT_BETWEEN)
                        dbParameterList.Add(this.GetDbParameter(_db, ParameterName + "End", Info.DbType, Con.ConditionValueEnd));
                }
            }
            return dbParameterList;
        }

        /// <summary>
        /// 删除参数集合
        /// </summary>
        /// <returns>DbParameter数组</returns>
        private IList<DbParameter> GetDeleteDbParameters()
        {
            List<DbParameter> dbParameterList = new List<DbParameter>();
            IPropertyInfo prop = _Properties.GetPrimaryPropertyInfo();
            // The primary key comes first and the union properties follow, matching the order in
            // GetDeleteString.
            dbParameterList.Add(this.GetDbParameter(_db, prop.Name, prop.DbType, prop.PropertyValue));
            foreach (IPropertyInfo field in _Properties.GetUnionPropertyInfo())
            {
                dbParameterList.Add(this.GetDbParameter(_db, field.Name, field.DbType, field.PropertyValue));
            }
            return dbParameterList;
        }
        #endregion

        #region 打包输出

        /// <summary>
        /// 生成对应的SQL
        /// </summary>
        /// <returns>SQL</returns>
        public string GetQueryString()
        {
            string value = string.Empty;
            // A query type outside the three cases gives an empty string.
            switch (this._QueryType)
            {
                case DataPortalType.INSERT:
                    value = this.GetInsertString();
                    break;
                case DataPortalType.DELETE:
                    value = this.GetDeleteString();
                    break;
                case DataPortalType.SELECT:
                    value = this.GetSelectString(this._cri);
                    break;
            }
            return value;
        }

        /// <summary>
        /// 得到相应的DbParameters
        /// </summary>
        /// <returns>DbParameter数组</returns>
        public IList<DbParameter> GetDbParameters()
        {
            IList<DbParameter> dbParameters = null;
            // A query type outside the three cases gives null instead of a list.
            switch (this._QueryType)
            {
                case DataPortalType.INSERT:
                    dbParameters = this.GetInsertDbParameters();
                    break;
                case DataPortalType.DELETE:
                    dbParameters = this.GetDeleteDbParameters();
                    break;
                case DataPortalType.SELECT:
                    dbParameters = this.GetSelectDbParameters();
                    break;
            }
            return dbParameters;
        }

        #endregion

        /// <summary>
        /// 填充数据
        /// </summary>
        /// <param name="Properties">属性管理对象</param>
        /// <param name="DataReader">数据集</param>
        public static void FillData(IPropertiesManager Properties, IDataReader DataReader)
        {
            // The reader must already be on a row. Columns are found by each field's Name, and a
            // field with no matching column makes GetOrdinal throw.
            foreach (IPropertyInfo Field in Properties.TableInfo.Fileds)
            {
                int Ordinal = DataReader.GetOrdinal(Field.Name);
                // A database NULL becomes a C# null before it is passed to SetPropertyValue.
                object Value = DataReader.IsDBNull(Ordinal) ? null : DataReader.GetValue(Ordinal);
                Properties.SetPropertyValue(Field, Value);
            }
        }
    }
}
