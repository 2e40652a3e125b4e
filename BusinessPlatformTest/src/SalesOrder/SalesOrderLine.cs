using System;
using BusinessPlatform.Core.BusinessObject;
using BusinessPlatform.Core.BusinessObject.Mapping;
using BusinessPlatform.Core.BusinesObjectType;
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Test.SalesOrder
{
    /// <summary>
    /// 行实现类
    /// </summary>
    public class SalesOrderLine : BusinessObjectBase, ISalesOrderLine, IDocumentLine
    {
        /// <summary>
        /// 对应数据库表
        /// </summary>
        public override string TableName
        {
            // The table name is plural, unlike the class name; it is the table the tests insert
            // DocEntry and LineNum into.
            get { return "SalesOrderLines"; }
        }

        /// <summary>
        /// getter
        /// 获取单据内码
        /// </summary>
        [PropertyMapping(FieldName = "DocEntry", DbType = typeof(System.Int32), IsPrimary = true)]
        public System.Int32 DocumentEntry
        {
            get { return GetPropertyValue<System.Int32>("DocumentEntry"); }
            // Holds the DocEntry of the owning order; SalesOrderLines.New does not assign it.
            set { SetPropertyValue<System.Int32>("DocumentEntry", value); }
        }
        /// <summary>
        /// getter
        /// 获取行号
        /// </summary>
        [PropertyMapping(FieldName = "LineNum", DbType = typeof(System.Int32), IsUnionKey = true)]
        public System.Int32 LineNumber
        {
            // LineNum completes the key together with DocEntry, so two lines of one order need
            // different numbers to be told apart.
            get { return GetPropertyValue<System.Int32>("LineNumber"); }
            set { SetPropertyValue<System.Int32>("LineNumber", value); }
        }

        /// <summary>
        /// getter
        /// 获取可见性
        /// </summary>
        [PropertyMapping(FieldName = "VisOrder", DbType = typeof(System.Int32))]
        public System.Int32 VisilbeOrder
        {
            // VisOrder is a separate integer column from LineNum, so the display order can differ
            // from the key value.
            get { return GetPropertyValue<System.Int32>("VisilbeOrder"); }
            set { SetPropertyValue<System.Int32>("VisilbeOrder", value); }
        }

        /// <summary>
        /// getter
        /// 获取单据类型
        /// </summary>
        [PropertyMapping(FieldName = "ObjType", DbType = typeof(String))]
        public System.String ObjectType
        {
            get { return GetPropertyValue<System.String>("ObjectType"); }
            set { SetPropertyValue<System.String>("ObjectType", value); }
        }

        /// <summary>
        /// getter
        /// 获取行状态
        /// </summary>
        [PropertyMapping(FieldName = "LineStatus", DbType = typeof(String))]
        public BOLineStatus LineStatus
        {
            // LineStatus is a BOLineStatus enum declared over a string column, as are Canceled and
            // Closed below.
            get { return GetPropertyValue<BOLineStatus>("LineStatus"); }
            set { SetPropertyValue<BOLineStatus>("LineStatus", value); }
        }

        /// <summary>
        /// getter
        /// 获取取消的
        /// </summary>
        [PropertyMapping(FieldName = "Canceled", DbType = typeof(String))]
        public BOYesOrNo Canceled
        {
            get { return GetPropertyValue<BOYesOrNo>("Canceled"); }
            set { SetPropertyValue<BOYesOrNo>("Canceled", value); }
        }

        /// <summary>
        /// getter
        /// 获取关闭的
        /// </summary>
        [PropertyMapping(FieldName = "Closed", DbType = typeof(String))]
        public BOYesOrNo Closed
        {
            get { return GetPropertyValue<BOYesOrNo>("Closed"); }
            set { SetPropertyValue<BOYesOrNo>("Closed", value); }
        }

        /// <summary>
        /// getter
        /// 获取创建者
        /// </summary>
        [PropertyMapping(FieldName = "Creator", DbType = typeof(System.Int32))]
        public System.Int32 Creator
        {
            get { return GetPropertyValue<System.Int32>("Creator"); }
            set { SetPropertyValue<System.Int32>("Creator", value); }
        }

        /// <summary>
        /// getter
        /// 获取创建日期
        /// </summary>
        [PropertyMapping(FieldName = "CreateDate", DbType = typeof(System.DateTime))]
        public System.DateTime CreateDate
        {
            get { return GetPropertyValue<System.DateTime>("CreateDate"); }
            set { SetPropertyValue<System.DateTime>("CreateDate", value); }
        }

        /// <summary>
        /// getter
        /// 获取更新者
        /// </summary>
        [PropertyMapping(FieldName = "Updator", DbType = typeof(System.Int32))]
        public System.Int32 Updator
        {
            get { return GetPropertyValue<System.Int32>("Updator"); }
            set { SetPropertyValue<System.Int32>("Updator", value); }
        }

        /// <summary>
        /// getter
        /// 获取更新日期
        /// </summary>
        [PropertyMapping(FieldName = "UpdateDate", DbType = typeof(System.DateTime))]
        public System.DateTime UpdateDate
        {
            get { return GetPropertyValue<System.DateTime>("UpdateDate"); }
            set { SetPropertyValue<System.DateTime>("UpdateDate", value); }
        }

        /// <summary>
        /// getter
        /// 获取备注
        /// </summary>
        [PropertyMapping(FieldName = "Remarks", DbType = typeof(System.String))]
        public System.String Remarks
        {
            get { return GetPropertyValue<System.String>("Remarks"); }
            set { SetPropertyValue<System.String>("Remarks", value); }
        }

/// <summary>
/// 
/// getter
/// 获取物料编码
/// 
/// </summary>
[PropertyMapping(FieldName = "ItemCode", DbType = typeof(System.String))]
public System.String ItemCode
{ 
    // ItemCode and ItemName are stored on the line itself; nothing here looks them up from another
    // object.
    get{ return GetPropertyValue<System.String>("ItemCode");}
    set{ SetPropertyValue<System.String>("ItemCode",value);}
}

/// <summary>
/// 
/// getter
/// 获取物料名称
/// 
/// </summary>
[PropertyMapping(FieldName = "ItemName", DbType = typeof(System.String))]
public System.String ItemName
{ 
    get{ return GetPropertyValue<System.String>("ItemName");}
    set{ SetPropertyValue<System.String>("ItemName",value);}
}

/// <summary>
/// 
/// getter
/// 获取价格
/// 
/// </summary>
[PropertyMapping(FieldName = "Price", DbType = typeof(System.Decimal))]
public System.Decimal Price
{ 
    // Price, Quantity and LineTotal are all decimal, so amounts keep exact decimal fractions
    // instead of binary floating-point ones.
    get{ return GetPropertyValue<System.Decimal>("Price");}
    set{ SetPropertyValue<System.Decimal>("Price",value);}
}

/// <summary>
/// 
/// getter
/// 获取数量
/// 
/// </summary>
[PropertyMapping(FieldName = "Quantity", DbType = typeof(System.Decimal))]
public System.Decimal Quantity
{ 
    get{ return GetPropertyValue<System.Decimal>("Quantity");}
    set{ SetPropertyValue<System.Decimal>("Quantity",value);}
}

/// <summary>
/// 
/// getter
/// 获取单行价格
/// 
/// </summary>
[PropertyMapping(FieldName = "LineTotal", DbType = typeof(System.Decimal))]
public System.Decimal LineTotal
{ 
    // LineTotal is its own stored column; nothing here multiplies Price by Quantity. With Price
    // 2.5 and Quantity 4, LineTotal stays as assigned rather than becoming 10.
    get{ return GetPropertyValue<System.Decimal>("LineTotal");}
    set{ SetPropertyValue<System.Decimal>("LineTotal",value);}
}
    }
}
