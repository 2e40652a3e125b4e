/*
 * Gives tests access to a BusinessPlatform attribute object that holds six settings, and each
 * setting can be reached in two ways. Each property runs the target's get_ or set_ method by name
 * through MSTest's PrivateObject. Each underscore member reads or writes the matching field
 * directly with GetField and SetField. Both routes act on the same wrapped instance, which comes
 * from AttachShadow or the constructor.
 */
namespace BusinessPlatform.Core.Mapping
{
    using BusinessPlatform.Core.Mapping;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    /// Names the wrapped type, the same name that is given to PrivateType below.
    /// </summary>
    [ShadowingAttribute("BusinessPlatform.Core.Mapping.MappingAttribute")]
    public class MappingAttribute_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        
        static MappingAttribute_Accessor()
        {
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.Mapping.MappingAttribute");
        }
        
        public MappingAttribute_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps an existing attribute instance without creating a new one, so changes made through
        /// the accessor stay on that instance.
        /// </summary>
        public static MappingAttribute_Accessor AttachShadow(object a)
        {
            return new MappingAttribute_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Runs the target's Database getter and setter, so any logic in them applies, and the
        /// string cast keeps a null result as null.
        /// </summary>
        [ShadowingAttribute("Database")]
        public string Database
        {
            [ShadowingAttribute("get_Database@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_Database", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_Database@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_Database", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// Forwards the same way as Database, and set_TableName receives the string as given,
        /// including null or an empty string.
        /// </summary>
        [ShadowingAttribute("TableName")]
        public string TableName
        {
            [ShadowingAttribute("get_TableName@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_TableName", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_TableName@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_TableName", paramTypes, paramValues);
            }
        }
        
        [ShadowingAttribute("FieldName")]
        public string FieldName
        {
            [ShadowingAttribute("get_FieldName@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_FieldName", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_FieldName@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_FieldName", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// DbType is an enum, so the getter unboxes the returned value and the setter boxes it into
        /// paramValues, with typeof(System.Data.DbType) selecting the overload.
        /// </summary>
        [ShadowingAttribute("DbType")]
        public System.Data.DbType DbType
        {
            [ShadowingAttribute("get_DbType@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((System.Data.DbType)(m_privateObject.Invoke("get_DbType", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_DbType@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(System.Data.DbType);
                paramValues[0] = value;
                m_privateObject.Invoke("set_DbType", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// DefaultValue is typed as a string in both directions, whatever DbType is set to, and
        /// this accessor converts nothing.
        /// </summary>
        [ShadowingAttribute("DefaultValue")]
        public string DefaultValue
        {
            [ShadowingAttribute("get_DefaultValue@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_DefaultValue", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_DefaultValue@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_DefaultValue", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// The bool cast unboxes the result, so it relies on the target's getter returning a bool.
        /// </summary>
        [ShadowingAttribute("IsPrimary")]
        public bool IsPrimary
        {
            [ShadowingAttribute("get_IsPrimary@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((bool)(m_privateObject.Invoke("get_IsPrimary", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_IsPrimary@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(bool);
                paramValues[0] = value;
                m_privateObject.Invoke("set_IsPrimary", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// Reaches the field without running the Database property's getter or setter, so a test
        /// can set or inspect the stored value directly.
        /// </summary>
        [ShadowingAttribute("_Database")]
        public string _Database
        {
            get
            {
                return ((string)(m_privateObject.GetField("_Database")));
            }
            set
            {
                m_privateObject.SetField("_Database", value);
            }
        }
        
        [ShadowingAttribute("_TableName")]
        public string _TableName
        {
            get
            {
                return ((string)(m_privateObject.GetField("_TableName")));
            }
            set
            {
                m_privateObject.SetField("_TableName", value);
            }
        }
        
        /// <summary>
        /// Field names in ShadowingAttribute carry no @ count, unlike the get_ and set_ entries,
        /// because GetField and SetField match a field by name alone.
        /// </summary>
        [ShadowingAttribute("_FieldName")]
        public string _FieldName
        {
            get
            {
                return ((string)(m_privateObject.GetField("_FieldName")));
            }
            set
            {
                m_privateObject.SetField("_FieldName", value);
            }
        }
        
        /// <summary>
        /// The enum field is unboxed on read and boxed on write, the same as with the DbType
        /// property.
        /// </summary>
        [ShadowingAttribute("_DbType")]
        public System.Data.DbType _DbType
        {
            get
            {
                return ((System.Data.DbType)(m_privateObject.GetField("_DbType")));
            }
            set
            {
                m_privateObject.SetField("_DbType", value);
            }
        }
        
        [ShadowingAttribute("_DefaultValue")]
        public string _DefaultValue
        {
            get
            {
                return ((string)(m_privateObject.GetField("_DefaultValue")));
            }
            set
            {
                m_privateObject.SetField("_DefaultValue", value);
            }
        }
        
        /// <summary>
        /// Reading this field unboxes it, so the stored value must be a bool.
        /// </summary>
        [ShadowingAttribute("_IsPrimary")]
        public bool _IsPrimary
        {
            get
            {
                return ((bool)(m_privateObject.GetField("_IsPrimary")));
            }
            set
            {
                m_privateObject.SetField("_IsPrimary", value);
            }
        }
    }
}
