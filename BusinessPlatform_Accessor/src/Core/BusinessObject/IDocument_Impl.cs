/*
 * Exposes the DocEntry property of BusinessPlatform.Core.BusinessObject.IDocument to tests through
 * reflection. AttachShadow binds an object to the IDocument type resolved in the static
 * constructor. The property forwards reads and writes to the target's get_DocEntry and
 * set_DocEntry accessor methods.
 */
namespace BusinessPlatform.Core.BusinessObject
{
    using System;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    public class IDocument_Impl : BaseShadow, IDocument_Accessor
    {
        // フィールド
        protected static PrivateType m_privateType;

        static IDocument_Impl()
        {
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.BusinessObject.IDocument");
        }

        public IDocument_Impl(PrivateObject privateObject) : base(privateObject)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static IDocument_Impl AttachShadow(object target)
        {
            return new IDocument_Impl(new PrivateObject(target, m_privateType));
        }


        // プロパティ
        [ShadowingAttribute("DocEntry")]
        public virtual int DocEntry
        {
            [ShadowingAttribute("get_DocEntry@0")]
            get
            {
                // Empty type and argument arrays pick the parameterless getter, and the boxed
                // result is unboxed to int.
                return (int) base.m_privateObject.Invoke("get_DocEntry", new Type[0], new object[0]);
            }
            [ShadowingAttribute("set_DocEntry@1")]
            set
            {
                object[] arguments = new object[1];
                arguments[0] = value;
                // The int is boxed into the argument array, and a parameter type list of one int
                // selects the setter; the target's setter decides what values it accepts.
                base.m_privateObject.Invoke("set_DocEntry", new Type[] { typeof(int) }, arguments);
            }
        }
    }
}
