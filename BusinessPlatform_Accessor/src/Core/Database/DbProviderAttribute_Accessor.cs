/*
 * Gives tests reflective access to BusinessPlatform.Core.Database.DbProviderAttribute. The static
 * GetAttribute forwards to the target's static method through m_privateType, while instance
 * members go through the bound PrivateObject. ProviderName and ProviderClass call the target's
 * property accessors, and _ProviderName and _ProviderClass read and write the backing fields
 * directly. The static constructor resolves the target type before any of these run.
 */
namespace BusinessPlatform.Core.Database
{
    using System;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    [ShadowingAttribute("BusinessPlatform.Core.Database.DbProviderAttribute")]
    public class DbProviderAttribute_Accessor : BaseShadow
    {

        // メソッド
        [ShadowingAttribute("GetAttribute@1")]
        public static DbProviderAttribute GetAttribute(Enum EnumType)
        {
            object[] arguments = new object[1];
            arguments[0] = EnumType;
            // InvokeStatic needs no instance, and the static constructor has set m_privateType
            // before this first static access. The call accepts any enum value at compile time,
            // and a null result stays null through the cast to DbProviderAttribute.
            return (DbProviderAttribute) m_privateType.InvokeStatic("GetAttribute", new Type[] { typeof(Enum) }, arguments);
        }

        public DbProviderAttribute_Accessor(PrivateObject privateObject) : base(privateObject)
        {
        }

        static DbProviderAttribute_Accessor()
        {
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.Database.DbProviderAttribute");
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static DbProviderAttribute_Accessor AttachShadow(object target)
        {
            return new DbProviderAttribute_Accessor(new PrivateObject(target, m_privateType));
        }


        // プロパティ
        [ShadowingAttribute("ProviderName")]
        public string ProviderName
        {
            [ShadowingAttribute("get_ProviderName@0")]
            get
            {
                // This goes through the target's getter, so any logic in it runs; the
                // _ProviderName member below bypasses it.
                return (string) base.m_privateObject.Invoke("get_ProviderName", new Type[0], new object[0]);
            }
            [ShadowingAttribute("set_ProviderName@1")]
            set
            {
                object[] arguments = new object[1];
                arguments[0] = value;
                // The parameter type list of one string selects the target's setter, and a null
                // value is passed through as null.
                base.m_privateObject.Invoke("set_ProviderName", new Type[] { typeof(string) }, arguments);
            }
        }

        [ShadowingAttribute("ProviderClass")]
        public string ProviderClass
        {
            [ShadowingAttribute("get_ProviderClass@0")]
            get
            {
                // Reads ProviderClass through the target's getter, in the same way as
                // ProviderName.
                return (string) base.m_privateObject.Invoke("get_ProviderClass", new Type[0], new object[0]);
            }
            [ShadowingAttribute("set_ProviderClass@1")]
            set
            {
                object[] arguments = new object[1];
                arguments[0] = value;
                base.m_privateObject.Invoke("set_ProviderClass", new Type[] { typeof(string) }, arguments);
            }
        }


        // フィールド
        protected static PrivateType m_privateType;

        [ShadowingAttribute("_ProviderName")]
        public string _ProviderName
        {
            get
            {
                // Reads the field directly through PrivateObject.GetField without the getter or
                // setter, so a test can check or set the stored value on its own.
                return (string) base.m_privateObject.GetField("_ProviderName");
            }
            set
            {
                base.m_privateObject.SetField("_ProviderName", value);
            }
        }

        [ShadowingAttribute("_ProviderClass")]
        public string _ProviderClass
        {
            get
            {
                // Like _ProviderName, this reads the raw field and casts it to string, so a null
                // field yields null.
                return (string) base.m_privateObject.GetField("_ProviderClass");
            }
            set
            {
                base.m_privateObject.SetField("_ProviderClass", value);
            }
        }
    }
}
