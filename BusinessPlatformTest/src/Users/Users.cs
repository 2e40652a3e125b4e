/*
 * Defines the user master-data object, mapped to the Users table. Like the other entities, each
 * property keeps its value through GetPropertyValue and SetPropertyValue under a key equal to the
 * property name. PropertyMapping gives the column name and column type. Both DocEntry and UserCode
 * are marked IsPrimary, and the class has no child collection, so it declares no constructor.
 */
using System;
using BusinessPlatform.Core.BusinessObject;
using BusinessPlatform.Core.BusinessObject.Mapping;
using BusinessPlatform.Core.BusinesObjectType;
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Test.Users
{
    /// <summary>
    /// 用户
    /// </summary>
    public class Users : BusinessObjectBase, IUsers, IMasterData
    {
        /// <summary>
        /// 对应数据库表
        /// </summary>
        public override string TableName
        {
            // Every mapped column below must exist in this table.
            get { return "Users"; }
        }

        /// <summary>
        /// getter
        /// 获取单据类型
        /// </summary>
        [PropertyMapping(FieldName = "ObjType", DbType = typeof(System.String))]
        public System.String ObjectType
        {
            get { return GetPropertyValue<System.String>("ObjectType"); }
            set { SetPropertyValue<System.String>("ObjectType",value); }
        }

        /// <summary>
        /// getter
        /// 获取激活的
        /// </summary>
        [PropertyMapping(FieldName = "Activated", DbType = typeof(System.String))]
        public BOYesOrNo Activated
        {
            // Activated is a BOYesOrNo value declared over a string column.
            get { return GetPropertyValue<BOYesOrNo>("Activated"); }
            set { SetPropertyValue<BOYesOrNo>("Activated",value); }
        }

        /// <summary>
        /// getter
        /// 获取创建者
        /// </summary>
        [PropertyMapping(FieldName = "Creator", DbType = typeof(System.Int32))]
        public System.Int32 Creator
        {
            get { return GetPropertyValue<System.Int32>("Creator"); }
            set { SetPropertyValue<System.Int32>("Creator",value); }
        }

        /// <summary>
        /// getter
        /// 获取创建日期
        /// </summary>
        [PropertyMapping(FieldName = "CreateDate", DbType = typeof(System.DateTime))]
        public System.DateTime CreateDate
        {
            get { return GetPropertyValue<System.DateTime>("CreateDate"); }
            set { SetPropertyValue<System.DateTime>("CreateDate",value); }
        }

        /// <summary>
        /// getter
        /// 获取更新者
        /// </summary>
        [PropertyMapping(FieldName = "Updator", DbType = typeof(System.Int32))]
        public System.Int32 Updator
        {
            get { return GetPropertyValue<System.Int32>("Updator"); }
            set { SetPropertyValue<System.Int32>("Updator",value); }
        }

        /// <summary>
        /// getter
        /// 获取更新日期
        /// </summary>
        [PropertyMapping(FieldName = "UpdateDate", DbType = typeof(System.DateTime))]
        public System.DateTime UpdateDate
        {
            get { return GetPropertyValue<System.DateTime>("UpdateDate"); }
            set { SetPropertyValue<System.DateTime>("UpdateDate",value); }
        }

/// <summary>
/// 
/// getter
/// 获取内码
/// 
/// </summary>
[PropertyMapping(FieldName = "DocEntry", DbType = typeof(System.Int32), IsPrimary=true)]
public System.Int32 DocumentEntry
{ 
    // DocEntry is marked IsPrimary here, and so is UserCode below.
    get{ return GetPropertyValue<System.Int32>("DocumentEntry");}
    set{ SetPropertyValue<System.Int32>("DocumentEntry",value);}
}

/// <summary>
/// 
/// getter
/// 获取代码
/// 
/// </summary>
[PropertyMapping(FieldName = "UserCode", DbType = typeof(System.String), IsPrimary=true)]
public System.String UserCode
{ 
    // This is the second IsPrimary column in this entity.
    get{ return GetPropertyValue<System.String>("UserCode");}
    set{ SetPropertyValue<System.String>("UserCode",value);}
}

/// <summary>
/// 
/// getter
/// 获取名称
/// 
/// </summary>
[PropertyMapping(FieldName = "UserName", DbType = typeof(System.String))]
public System.String UserName
{ 
    get{ return GetPropertyValue<System.String>("UserName");}
    set{ SetPropertyValue<System.String>("UserName",value);}
}

/// <summary>
/// 
/// getter
/// 获取密码
/// 
/// </summary>
[PropertyMapping(FieldName = "PassWord", DbType = typeof(System.String))]
public System.String PassWord
{ 
    // The password is typed and mapped like any other string property; nothing in this class
    // changes the assigned value.
    get{ return GetPropertyValue<System.String>("PassWord");}
    set{ SetPropertyValue<System.String>("PassWord",value);}
}

/// <summary>
/// 
/// getter
/// 获取是超级用户
/// 
/// </summary>
[PropertyMapping(FieldName = "IsSupperUser", DbType = typeof(System.String))]
public BOYesOrNo IsSupperUser
{ 
    // The spelling IsSupperUser is used both for the key and for FieldName. A change must keep the
    // getter and setter keys equal and FieldName matching the table column.
    get{ return GetPropertyValue<BOYesOrNo>("IsSupperUser");}
    set{ SetPropertyValue<BOYesOrNo>("IsSupperUser",value);}
}

/// <summary>
/// 
/// getter
/// 获取备注
/// 
/// </summary>
[PropertyMapping(FieldName = "Remarks", DbType = typeof(System.String))]
public System.String Remarks
{ 
    // Users maps Remarks but no Comments column, unlike BusinessPartner.
    get{ return GetPropertyValue<System.String>("Remarks");}
    set{ SetPropertyValue<System.String>("Remarks",value);}
}
    }
}
