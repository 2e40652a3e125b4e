/*
 * Reaches the enum BusinessPlatform.Core.Database.TransactionOptions by reflection, in the same
 * shape as the ProviderType accessor. The static constructor resolves the type, and Commit and
 * Rollback read its members as static fields. value__ exposes the underlying integer of the bound
 * instance.
 */
namespace BusinessPlatform.Core.Database
{
    using System;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    [ShadowingAttribute("BusinessPlatform.Core.Database.TransactionOptions")]
    public class TransactionOptions_Accessor : BaseShadow
    {

        // メソッド
        public TransactionOptions_Accessor(PrivateObject privateObject) : base(privateObject)
        {
        }

        static TransactionOptions_Accessor()
        {
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.Database.TransactionOptions");
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static TransactionOptions_Accessor AttachShadow(object target)
        {
            return new TransactionOptions_Accessor(new PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// m_privateType is already set here because the static constructor runs first; the new
        /// instance of the referenced type is created with no constructor arguments.
        /// </summary>
        public TransactionOptions_Accessor() : base(new PrivateObject(m_privateType.ReferencedType, null))
        {
        }


        // フィールド
        protected static PrivateType m_privateType;

        [ShadowingAttribute("value__")]
        public int value__
        {
            get
            {
                // Reads the enum's backing integer field on the bound instance and unboxes it as
                // int.
                return (int) base.m_privateObject.GetField("value__");
            }
            set
            {
                base.m_privateObject.SetField("value__", value);
            }
        }

        [ShadowingAttribute("Commit")]
        public static TransactionOptions Commit
        {
            get
            {
                // The member is read as a static field of the resolved type and unboxed back to
                // TransactionOptions; Rollback below works the same way.
                return (TransactionOptions) m_privateType.GetStaticField("Commit");
            }
        }

        [ShadowingAttribute("Rollback")]
        public static TransactionOptions Rollback
        {
            get
            {
                return (TransactionOptions) m_privateType.GetStaticField("Rollback");
            }
        }
    }
}
