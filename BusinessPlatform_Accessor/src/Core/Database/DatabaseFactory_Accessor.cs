/*
 * Test accessor that reaches the non-public DatabaseFactory of the BusinessPlatform assembly
 * through reflection. The static constructor binds m_privateType to that type by its assembly and
 * type names. CreateDatabase forwards to the type's static method of the same name, and
 * AttachShadow wraps an existing instance for member access.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace BusinessPlatform.Core.Database
{
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BusinessPlatform.Core.Database.DatabaseFactory")]
    public class DatabaseFactory_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateDatabase@0")]
        public static BusinessPlatform.Core.Database.Database CreateDatabase()
        {
            object[] paramsArray1 = new object[0];
            // The empty Type array selects the overload without parameters; the result is cast
            // back to Database.
            return ((BusinessPlatform.Core.Database.Database)(m_privateType.InvokeStatic("CreateDatabase", new System.Type[0], paramsArray1)));
        }

        protected static PrivateType m_privateType;
        
        static DatabaseFactory_Accessor()
        {
            // The assembly name must match the loaded BusinessPlatform assembly, or the type
            // lookup fails.
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.Database.DatabaseFactory");
        }
        
        public DatabaseFactory_Accessor(PrivateObject a)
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
        
        public static DatabaseFactory_Accessor AttachShadow(object a)
        {
            return new DatabaseFactory_Accessor(new PrivateObject(a, m_privateType));
        }
    }
}
