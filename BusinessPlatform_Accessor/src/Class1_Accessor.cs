/*
 * Gives tests reflective access to BusinessPlatform.Class1. The static constructor loads that type
 * by assembly name and type name into m_privateType. AttachShadow then wraps an existing Class1
 * instance in a PrivateObject bound to that type, so the accessor can reach the instance's
 * non-public members.
 */
namespace BusinessPlatform
{
    using System;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    [ShadowingAttribute("BusinessPlatform.Class1")]
    public class Class1_Accessor : BaseShadow
    {

        // メソッド
        public Class1_Accessor(PrivateObject privateObject) : base(privateObject)
        {
        }

        static Class1_Accessor()
        {
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Class1");
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static Class1_Accessor AttachShadow(object target)
        {
            return new Class1_Accessor(new PrivateObject(target, m_privateType));
        }


        // フィールド
        protected static PrivateType m_privateType;
    }
}
