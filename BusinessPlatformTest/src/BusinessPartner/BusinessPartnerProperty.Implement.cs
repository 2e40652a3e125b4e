/*
 * Represents one property line of a business partner, stored in the BusinessPartnerProperties
 * table. Each property keeps its value through the base class's GetPropertyValue and
 * SetPropertyValue, keyed by a string that matches the property's own name. The PropertyMapping
 * attribute ties each property to a database column and type. LineNum is flagged as a union key
 * and CardCode as the primary key.
 */
using System;
using BusinessPlatform.Core.BusinessObject;
using BusinessPlatform.Core.BusinessObject.Mapping;
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Test.BusinessPartner
{
    public class BusinessPartnerProperty : BusinessObjectBase, IBusinessPartnerProperty
    {
        #region implement the overrided procedures
        /// <summary>
        /// The table this line type is mapped to; its columns are the FieldName values in the
        /// attributes below.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "BusinessPartnerProperties";
            }
        }
        #endregion

        #region Implement the Interface IMasterDataLine
        /// <summary>
        /// Flagged IsUnionKey. The getter and setter share the key string "LineNumber", so renaming
        /// only one of them would split reads from writes.
        /// </summary>
        [PropertyMapping(FieldName = "LineNum", DbType = typeof(int), IsUnionKey = true)]
        public int LineNumber
        {
            get
            {
                return GetPropertyValue<int>("LineNumber");
            }
            set
            {
                SetPropertyValue<int>("LineNumber", value);
            }
        }

        /// <summary>
        /// Maps to column VisOrder. The key string "VisilbeOrder" is spelled the same as the
        /// property, and both accessors must keep that spelling to reach one value.
        /// </summary>
        [PropertyMapping(FieldName = "VisOrder", DbType = typeof(int))]
        public int VisilbeOrder
        {
            get
            {
                return GetPropertyValue<int>("VisilbeOrder");
            }
            set
            {
                SetPropertyValue<int>("VisilbeOrder", value);
            }
        }
        #endregion

        #region Implement the Interface IDataStructure

        /// <summary>
        /// The audit and type fields from the data-structure interface follow. Each maps its
        /// property to a column of the same or a shortened name, such as ObjType here.
        /// </summary>
        [PropertyMapping(FieldName = "ObjType", DbType = typeof(string))]
        public string ObjectType
        {
            get
            {
                return GetPropertyValue<string>("ObjectType");
            }
            set
            {
                SetPropertyValue<string>("ObjectType", value);
            }
        }
        [PropertyMapping(FieldName = "Creator", DbType = typeof(int))]
        public int Creator
        {
            get
            {
                return GetPropertyValue<int>("Creator");
            }
            set
            {
                // Int32 is the type that int stands for in C#, so this call matches the getter's
                // GetPropertyValue<int>.
                SetPropertyValue<Int32>("Creator", value);
            }
        }
        [PropertyMapping(FieldName = "CreateDate", DbType = typeof(DateTime))]
        public DateTime CreateDate
        {
            get
            {
                return GetPropertyValue<DateTime>("CreateDate");
            }
            set
            {
                SetPropertyValue<DateTime>("CreateDate", value);
            }
        }
        [PropertyMapping(FieldName = "Updator", DbType = typeof(int))]
        public int Updator
        {
            get
            {
                return GetPropertyValue<int>("Updator");
            }
            set
            {
                SetPropertyValue<int>("Updator", value);
            }
        }
        [PropertyMapping(FieldName = "UpdateDate", DbType = typeof(DateTime))]
        public DateTime UpdateDate
        {
            get
            {
                return GetPropertyValue<DateTime>("UpdateDate");
            }
            set
            {
                SetPropertyValue<DateTime>("UpdateDate", value);
            }
        }
        [PropertyMapping(FieldName = "Remarks", DbType = typeof(string))]
        public string Remarks
        {
            get
            {
                return GetPropertyValue<string>("Remarks");
            }
            set
            {
                SetPropertyValue<string>("Remarks", value);
            }
        }

        #endregion

        #region Implement the interface IBusinessPartnerProperty

        /// <summary>
        /// Flagged IsPrimary for column CardCode; LineNumber above is the only other key-flagged
        /// field in this class.
        /// </summary>
        [PropertyMapping(FieldName = "CardCode", DbType = typeof(string), IsPrimary = true)]
        public string BusinessPartnerCode
        {
            get
            {
                return GetPropertyValue<string>("BusinessPartnerCode");
            }
            set
            {
                SetPropertyValue<string>("BusinessPartnerCode", value);
            }
        }

        /// <summary>
        /// The property code and name are plain string columns with no key flag, and this class
        /// does not check them for duplicates across lines.
        /// </summary>
        [PropertyMapping(FieldName = "PropertyCode", DbType = typeof(string))]
        public string PropertyCode
        {
            get
            {
                return GetPropertyValue<string>("PropertyCode");
            }
            set
            {
                SetPropertyValue<string>("PropertyCode", value);
            }
        }
        [PropertyMapping(FieldName = "PropertyName", DbType = typeof(string))]
        public string PropertyName
        {
            get
            {
                return GetPropertyValue<string>("PropertyName");
            }
            set
            {
                SetPropertyValue<string>("PropertyName", value);
            }
        }
        #endregion
    }
}
