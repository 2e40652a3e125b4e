/*
 * Reaches the enum BusinessPlatform.Core.Database.ProviderType by reflection. The static
 * constructor resolves the type, and the static properties read its named members SQLSERVER,
 * Oracle, ODBC and OLEB as static fields. value__ reads or writes the underlying integer of the
 * bound instance. Instances come from AttachShadow for an existing value or from the parameterless
 * constructor for a new one.
 */
namespace BusinessPlatform.Core.Database
{
    using System;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    [ShadowingAttribute("BusinessPlatform.Core.Database.ProviderType")]
    public class ProviderType_Accessor : BaseShadow
    {

        // メソッド
        public ProviderType_Accessor(PrivateObject privateObject) : base(privateObject)
        {
        }

        static ProviderType_Accessor()
        {
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.Database.ProviderType");
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static ProviderType_Accessor AttachShadow(object target)
        {
            return new ProviderType_Accessor(new PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// The base constructor argument uses m_privateType, which the static constructor has set
        /// before any instance constructor runs; it builds a new instance of the referenced type
        /// with no constructor arguments.
        /// </summary>
        public ProviderType_Accessor() : base(new PrivateObject(m_privateType.ReferencedType, null))
        {
        }


        // フィールド
        protected static PrivateType m_privateType;

        [ShadowingAttribute("value__")]
        public int value__
        {
            get
            {
                // value__ is the name the runtime gives an enum's backing integer field, and it is
                // read here from the bound instance and unboxed to int.
                return (int) base.m_privateObject.GetField("value__");
            }
            set
            {
                base.m_privateObject.SetField("value__", value);
            }
        }

        [ShadowingAttribute("SQLSERVER")]
        public static ProviderType SQLSERVER
        {
            get
            {
                // Enum members are static fields of the enum type, so GetStaticField returns the
                // boxed member, which is cast back to ProviderType; the three members below are
                // read the same way.
                return (ProviderType) m_privateType.GetStaticField("SQLSERVER");
            }
        }

        [ShadowingAttribute("Oracle")]
        public static ProviderType Oracle
        {
            get
            {
                return (ProviderType) m_privateType.GetStaticField("Oracle");
            }
        }

        [ShadowingAttribute("ODBC")]
        public static ProviderType ODBC
        {
            get
            {
                return (ProviderType) m_privateType.GetStaticField("ODBC");
            }
        }

        [ShadowingAttribute("OLEB")]
        public static ProviderType OLEB
        {
            get
            {
                return (ProviderType) m_privateType.GetStaticField("OLEB");
            }
        }
    }
}
