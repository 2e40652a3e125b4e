/*
 * Points the shared database accessor at the SqlDatabase type. It keeps its own static PrivateType
 * and AttachShadow and inherits every other forwarded member from Database_Accessor, so those
 * members run against a SqlDatabase instance.
 */
namespace BusinessPlatform.Core.Database
{
    using BusinessPlatform.Core.Database;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    [ShadowingAttribute("BusinessPlatform.Core.Database.SqlDatabase")]
    public class SqlDatabase_Accessor : Database_Accessor
    {
        /// <summary>
        /// This field has the same name as the base field and hides it, and the inherited members
        /// work through m_privateObject, so this field is used only by AttachShadow and
        /// ShadowedType.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static SqlDatabase_Accessor()
        {
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.Database.SqlDatabase");
        }
        
        public SqlDatabase_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        public new static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static SqlDatabase_Accessor AttachShadow(object a)
        {
            return new SqlDatabase_Accessor(new PrivateObject(a, m_privateType));
        }
        
        [ShadowingAttribute("BuilderParameterName@1")]
        public override string BuilderParameterName(string ParameterName)
        {
            // Forwards by the same name as the base version, and the lookup runs against the
            // SqlDatabase type that m_privateObject was built with.
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(string);
            paramValues[0] = ParameterName;
            return ((string)(m_privateObject.Invoke("BuilderParameterName", paramTypes, paramValues)));
        }
    }
}
