/*
 * Lets tests reach a BusinessPlatform type through MSTest's PrivateType and PrivateObject, with
 * the target chosen by the generic argument T. AttachShadow wraps an existing instance as that
 * type.
 */
namespace BusinessPlatform.Common
{
    using BusinessPlatform.Common;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    public class IAttribute_Impl<T> : BaseShadow, IAttribute_Accessor<T>
    {
        protected static PrivateType m_privateType;
        
        static IAttribute_Impl()
        {
            // Runs once for each closed T, because every closed generic type keeps its own static
            // m_privateType.
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", BaseShadow.GetTargetType(typeof(IAttribute_Impl<>).MakeGenericType(typeof(T))).FullName);
        }
        
        public IAttribute_Impl(PrivateObject a) : 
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
        
        public static IAttribute_Impl<T> AttachShadow(object a)
        {
            return new IAttribute_Impl<T>(new PrivateObject(a, m_privateType));
        }
    }
}
