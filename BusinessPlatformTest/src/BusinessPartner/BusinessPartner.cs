/*
 * Defines the business partner master-data object, mapped to the BusinessPartner table. Each
 * scalar property reads and writes through the base class's GetPropertyValue and SetPropertyValue,
 * using a string key equal to the property's own name. Its PropertyMapping attribute gives the
 * table column and the column type. The constructor builds a BusinessPartnerPropertys collection
 * linked back to this object and registers it under its own key, so the collection exists as soon
 * as the object is created.
 */
using System;
using BusinessPlatform.Core.BusinessObject;
using BusinessPlatform.Core.BusinessObject.Mapping;
using BusinessPlatform.Core.BusinesObjectType;
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Test.BusinessPartner
{
    /// <summary>
    /// 商业伙伴
    /// </summary>
    public class BusinessPartner : BusinessObjectBase, IBusinessPartner, IMasterData
    {
        /// <summary>
        /// 对应数据库表
        /// </summary>
        public override string TableName
        {
            // The mapped columns below must be columns of the table named here; the other entity
            // classes return their own table names the same way.
            get { return "BusinessPartner"; }
        }

        /// <summary>
        /// getter
        /// 获取内码
        /// </summary>
        [PropertyMapping(FieldName = "DocEntry", DbType = typeof(System.Int32), IsPrimary=true)]        
        public System.Int32 DocumentEntry
        {
            get { return GetPropertyValue<System.Int32>("DocumentEntry"); }
            // The getter and setter use the same key; if the two keys drifted apart, a value set
            // here would not be the one read back.
            set { SetPropertyValue<System.Int32>("DocumentEntry",value); }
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
        /// 获取激活的
        /// </summary>
        [PropertyMapping(FieldName="Activated", DbType=typeof(System.String))]        
        public BOYesOrNo Activated
        {
            // The property is typed BOYesOrNo, but the mapping declares a string column, so the
            // in-memory value and the column value differ in type.
            get { return GetPropertyValue<BOYesOrNo>("Activated"); }
            set { SetPropertyValue<BOYesOrNo>("Activated",value); }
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
/// 获取类型
/// 
/// </summary>
[PropertyMapping(FieldName = "CardType", DbType = typeof(System.String))]
public System.String BusinessPartnerType
{ 
    // The key is the property name, BusinessPartnerType, not the column name CardType; only the
    // attribute ties the property to that column.
    get{ return GetPropertyValue<System.String>("BusinessPartnerType");}
    set{ SetPropertyValue<System.String>("BusinessPartnerType",value);}
}

/// <summary>
/// 
/// getter
/// 获取代码
/// 
/// </summary>
[PropertyMapping(FieldName = "CardCode", DbType = typeof(System.String), IsPrimary = true)]
public System.String BusinessPartnerCode
{ 
    // CardCode is marked IsPrimary as well as DocEntry above, so two columns of this entity carry
    // that flag.
    get{ return GetPropertyValue<System.String>("BusinessPartnerCode");}
    set{ SetPropertyValue<System.String>("BusinessPartnerCode",value);}
}

/// <summary>
/// 
/// getter
/// 获取个人名字
/// 
/// </summary>
[PropertyMapping(FieldName = "CardName", DbType = typeof(System.String))]
public System.String BusinessPartnerName
{ 
    get{ return GetPropertyValue<System.String>("BusinessPartnerName");}
    set{ SetPropertyValue<System.String>("BusinessPartnerName",value);}
}

/// <summary>
/// 
/// getter
/// 获取注释
/// 
/// </summary>
[PropertyMapping(FieldName = "Comments", DbType = typeof(System.String))]
public System.String Comments
{ 
    get{ return GetPropertyValue<System.String>("Comments");}
    set{ SetPropertyValue<System.String>("Comments",value);}
}
        /// <summary>
        /// getter
        /// 获取伙伴的属性
        /// </summary>
        private IBusinessPartnerPropertys _BusinessPartnerPropertys;
        /// <summary>
        /// This property has no PropertyMapping attribute, so it is not tied to a column; it
        /// returns the field directly instead of going through GetPropertyValue.
        /// </summary>
        public IBusinessPartnerPropertys BusinessPartnerPropertys
        {
            get { return _BusinessPartnerPropertys; }
        }

        public BusinessPartner()
        {
            // Passes this object as the parent, so the collection is linked to its owner.
            _BusinessPartnerPropertys = new BusinessPartnerPropertys(this);

            // Runs after the field is assigned, so the value stored under the key is the same
            // instance the getter above returns.
            SetPropertyValue<IBusinessPartnerPropertys>("BusinessPartnerPropertys", _BusinessPartnerPropertys);
        }
    }
}
