/*
 * Defines the sales order document header, mapped to the SalesOrder table, with its lines held in
 * a SalesOrderLines collection. Each scalar property reads and writes through the base class's
 * GetPropertyValue and SetPropertyValue, using a key equal to the property name. Its
 * PropertyMapping attribute gives the column name and column type. The constructor creates the
 * line collection with this order as parent and registers it under the SalesOrderLines key. Header
 * totals are stored values; nothing in this class sums the lines.
 */
using System;
using BusinessPlatform.Core.BusinessObject;
using BusinessPlatform.Core.BusinessObject.Mapping;
using BusinessPlatform.Core.BusinesObjectType;
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Test.SalesOrder
{
    /// <summary>
    /// 单据实现
    /// </summary>
    public class SalesOrder : BusinessObjectBase, ISalesOrder, IDocument
    {
        /// <summary>
        /// 对应数据库表
        /// </summary>
        public override string TableName
        {
            // This is the same table the database tests insert into, where DocEntry is also the
            // column they fill.
            get { return "SalesOrder"; }
        }

        /// <summary>
        /// getter
        /// 获取内码
        /// </summary>
        [PropertyMapping(FieldName="DocEntry", DbType=typeof(System.Int32), IsPrimary=true)]
        public System.Int32 DocumentEntry
        {
            get { return GetPropertyValue<System.Int32>("DocumentEntry"); }
            // DocEntry is the only column in this class marked IsPrimary; each line holds the same
            // DocEntry in its own DocumentEntry.
            set { SetPropertyValue<System.Int32>("DocumentEntry",value); }
        }

        /// <summary>
        /// getter
        /// 获取编码
        /// </summary>
        [PropertyMapping(FieldName="DocNum", DbType=typeof(System.String))]
        public System.String DocumentNumber
        {
            get { return GetPropertyValue<System.String>("DocumentNumber"); }
            // The document number is a string column, separate from the integer DocEntry.
            set { SetPropertyValue<System.String>("DocumentNumber",value); }
        }

        /// <summary>
        /// getter
        /// 获取单据类型
        /// </summary>
        [PropertyMapping(FieldName="ObjType", DbType=typeof(System.String))]
        public System.String ObjectType
        {
            get { return GetPropertyValue<System.String>("ObjectType"); }
            set { SetPropertyValue<System.String>("ObjectType",value); }
        }

        /// <summary>
        /// getter
        /// 获取取消的
        /// </summary>
        [PropertyMapping(FieldName="Canceled", DbType=typeof(System.String))]
        public BOYesOrNo Canceled
        {
            // Canceled and Closed are BOYesOrNo values in memory but declared over string columns,
            // so the property type and the column type differ.
            get { return GetPropertyValue<BOYesOrNo>("Canceled"); }
            set { SetPropertyValue<BOYesOrNo>("Canceled",value); }
        }

        /// <summary>
        /// getter
        /// 获取关闭的
        /// </summary>
        [PropertyMapping(FieldName="Closed", DbType=typeof(System.String))]
        public BOYesOrNo Closed
        {
            get { return GetPropertyValue<BOYesOrNo>("Closed"); }
            set { SetPropertyValue<BOYesOrNo>("Closed",value); }
        }

        /// <summary>
        /// getter
        /// 获取创建者
        /// </summary>
        [PropertyMapping(FieldName="Creator", DbType=typeof(System.Int32))]
        public System.Int32 Creator
        {
            get { return GetPropertyValue<System.Int32>("Creator"); }
            set { SetPropertyValue<System.Int32>("Creator",value); }
        }

        /// <summary>
        /// getter
        /// 获取创建日期
        /// </summary>
        [PropertyMapping(FieldName="CreateDate", DbType=typeof(System.DateTime))]
        public System.DateTime CreateDate
        {
            get { return GetPropertyValue<System.DateTime>("CreateDate"); }
            set { SetPropertyValue<System.DateTime>("CreateDate",value); }
        }

        /// <summary>
        /// getter
        /// 获取更新者
        /// </summary>
        [PropertyMapping(FieldName="Updator", DbType=typeof(System.Int32))]
        public System.Int32 Updator
        {
            get { return GetPropertyValue<System.Int32>("Updator"); }
            set { SetPropertyValue<System.Int32>("Updator",value); }
        }

        /// <summary>
        /// getter
        /// 获取更新日期
        /// </summary>
        [PropertyMapping(FieldName="UpdateDate", DbType=typeof(System.DateTime))]
        public System.DateTime UpdateDate
        {
            get { return GetPropertyValue<System.DateTime>("UpdateDate"); }
            set { SetPropertyValue<System.DateTime>("UpdateDate",value); }
        }

        /// <summary>
        /// getter
        /// 获取备注
        /// </summary>
        [PropertyMapping(FieldName="Remarks", DbType=typeof(System.String))]
        public System.String Remarks
        {
            get { return GetPropertyValue<System.String>("Remarks"); }
            set { SetPropertyValue<System.String>("Remarks",value); }
        }

/// <summary>
/// 
/// getter
/// 获取单据状态
/// 
/// </summary>
[PropertyMapping(FieldName = "DocStatus", DbType = typeof(System.String))]
public BODocStatus DocumentStatus
{ 
    // DocumentStatus uses its own BODocStatus enum, also declared over a string column.
    get{ return GetPropertyValue<BODocStatus>("DocumentStatus");}
    set{ SetPropertyValue<BODocStatus>("DocumentStatus",value);}
}

/// <summary>
/// 
/// getter
/// 获取客户代码
/// 
/// </summary>
[PropertyMapping(FieldName = "CardCode", DbType = typeof(System.String))]
public System.String CardCode
{ 
    // CardCode and CardName are plain stored values on the order; nothing in this class looks them
    // up from a BusinessPartner.
    get{ return GetPropertyValue<System.String>("CardCode");}
    set{ SetPropertyValue<System.String>("CardCode",value);}
}

/// <summary>
/// 
/// getter
/// 获取客户名称
/// 
/// </summary>
[PropertyMapping(FieldName = "CardName", DbType = typeof(System.String))]
public System.String CardName
{ 
    get{ return GetPropertyValue<System.String>("CardName");}
    set{ SetPropertyValue<System.String>("CardName",value);}
}

/// <summary>
/// 
/// getter
/// 获取单据日期
/// 
/// </summary>
[PropertyMapping(FieldName = "DocDate", DbType = typeof(System.DateTime))]
public System.DateTime DocDate
{ 
    get{ return GetPropertyValue<System.DateTime>("DocDate");}
    set{ SetPropertyValue<System.DateTime>("DocDate",value);}
}

/// <summary>
/// 
/// getter
/// 获取单据总计
/// 
/// </summary>
[PropertyMapping(FieldName = "DocTotal", DbType = typeof(System.Decimal))]
public System.Decimal DocTotal
{ 
    // DocTotal is assigned directly and not derived from the lines. Two lines with LineTotal 10
    // each leave it at whatever was last assigned, not 20.
    get{ return GetPropertyValue<System.Decimal>("DocTotal");}
    set{ SetPropertyValue<System.Decimal>("DocTotal",value);}
}

/// <summary>
/// 
/// getter
/// 获取是否部分交货
/// 
/// </summary>
[PropertyMapping(FieldName = "IsPartDelivery", DbType = typeof(System.String))]
public BOYesOrNo IsPartDelivery
{ 
    // Another yes/no flag declared over a string column.
    get{ return GetPropertyValue<BOYesOrNo>("IsPartDelivery");}
    set{ SetPropertyValue<BOYesOrNo>("IsPartDelivery",value);}
}
        /// <summary>
        /// getter
        /// 获取行
        /// </summary>
        private ISalesOrderLines _SalesOrderLines;
        /// <summary>
        /// Getter only; the collection is created once in the constructor and is never replaced,
        /// and lines are added through it, for example with New.
        /// </summary>
        public ISalesOrderLines SalesOrderLines
        {
            get { return _SalesOrderLines; }
        }

        public SalesOrder()
        {
            // Passing this makes the order the parent of the collection that holds its lines.
            _SalesOrderLines = new SalesOrderLines(this);

            // Runs after the field assignment, so the stored value and the getter return the same
            // instance.
            SetPropertyValue<ISalesOrderLines>("SalesOrderLines", _SalesOrderLines);
        }
    }
}
