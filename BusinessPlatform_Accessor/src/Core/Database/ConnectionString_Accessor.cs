/*
 * Lets tests read a database connection settings class and overwrite its private static fields.
 * The three read-only properties call the target's static getters through InvokeStatic. The three
 * underscore members get and set the backing fields directly. All members are static, so no
 * instance is needed, and values written to the fields stay in the target type for the rest of the
 * process unless written again.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace BusinessPlatform.Core.Database
{
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BusinessPlatform.Core.Database.ConnectionString")]
    public class ConnectionString_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("dbProviderFactory")]
        public static System.Data.Common.DbProviderFactory dbProviderFactory
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_dbProviderFactory@0")]
            get
            {
                object[] paramsArray1 = new object[0];
                // Empty type and argument arrays select the parameterless static getter, and the
                // result is cast to the common DbProviderFactory base type.
                return ((System.Data.Common.DbProviderFactory)(m_privateType.InvokeStatic("get_dbProviderFactory", new System.Type[0], paramsArray1)));
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DbProviderClass")]
        public static string DbProviderClass
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DbProviderClass@0")]
            get
            {
                object[] paramsArray1 = new object[0];
                // Goes through the target's getter, so the value can differ from what the
                // _DbProviderClass field holds.
                return ((string)(m_privateType.InvokeStatic("get_DbProviderClass", new System.Type[0], paramsArray1)));
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ToString")]
        public static string ToString
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ToString@0")]
            get
            {
                object[] paramsArray1 = new object[0];
                // It is read as a static property without parentheses and returns whatever the
                // target's static get_ToString returns.
                return ((string)(m_privateType.InvokeStatic("get_ToString", new System.Type[0], paramsArray1)));
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_ConnectionString")]
        public static string _ConnectionString
        {
            get
            {
                return ((string)(m_privateType.GetStaticField("_ConnectionString")));
            }
            set
            {
                // Writes the field as given with no unwrapping, so a test that changes it should
                // restore it to avoid affecting later tests in the same process.
                m_privateType.SetStaticField("_ConnectionString", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_dbProviderFactory")]
        public static System.Data.Common.DbProviderFactory _dbProviderFactory
        {
            get
            {
                return ((System.Data.Common.DbProviderFactory)(m_privateType.GetStaticField("_dbProviderFactory")));
            }
            set
            {
                // The field's declared type is the DbProviderFactory base class, so any derived
                // factory instance can be stored here.
                m_privateType.SetStaticField("_dbProviderFactory", value);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_DbProviderClass")]
        public static string _DbProviderClass
        {
            get
            {
                return ((string)(m_privateType.GetStaticField("_DbProviderClass")));
            }
            set
            {
                // Changes only the field, so it is seen by target code that reads the field and
                // not by a value that was already computed from it.
                m_privateType.SetStaticField("_DbProviderClass", value);
            }
        }

        protected static PrivateType m_privateType;
        
        static ConnectionString_Accessor()
        {
            // If the named assembly cannot be loaded, this surfaces as a
            // TypeInitializationException on the first use of this accessor.
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.Database.ConnectionString");
        }
        
        public ConnectionString_Accessor(PrivateObject a)
            : base(a)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static ConnectionString_Accessor AttachShadow(object a)
        {
            return new ConnectionString_Accessor(new PrivateObject(a, m_privateType));
        }
    }
}
