/*
 * Gives tests reflective access to the generic
 * BusinessPlatform.Core.BusinessObject.BusinessObjectListBase with two type arguments. Each closed
 * accessor type gets its own m_privateType from its static constructor, and it points at the
 * matching closed target type. AttachShadow binds an existing list to that type, and the _parent
 * setter writes the target's private field through that binding.
 */
namespace BusinessPlatform.Core.BusinessObject
{
    using System;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    [ShadowingAttribute("BusinessPlatform.Core.BusinessObject.BusinessObjectListBase`2")]
    public class BusinessObjectListBase_Accessor<ParentType, ChildType> : BaseShadow where ChildType : new()
    {
        // フィールド
        protected static PrivateType m_privateType;

        static BusinessObjectListBase_Accessor()
        {
            string assemblyName = "BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
            Type genericType = typeof(BusinessObjectListBase_Accessor<,>);
            Type[] typeArguments = new Type[] { typeof(ParentType), typeof(ChildType) };
            // Closing the open accessor with ParentType and ChildType and passing it to
            // GetTargetType gives the matching closed target type, whose full name is then loaded
            // from the assembly.
            m_privateType = new PrivateType(assemblyName, BaseShadow.GetTargetType(genericType.MakeGenericType(typeArguments)).FullName);
        }

        public BusinessObjectListBase_Accessor(PrivateObject privateObject) : base(privateObject)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static BusinessObjectListBase_Accessor<ParentType, ChildType> AttachShadow(object target)
        {
            return new BusinessObjectListBase_Accessor<ParentType, ChildType>(new PrivateObject(target, m_privateType));
        }


        // プロパティ
        [ShadowingAttribute("_parent")]
        public ParentType _parent
        {
            set
            {
                // A shadow is replaced by the object it wraps, so the real field receives a
                // target-typed object rather than the accessor; null and other values are stored
                // unchanged.
                object fieldValue = value;
                BaseShadow shadow = fieldValue as BaseShadow;
                if (shadow != null)
                {
                    fieldValue = shadow.Target;
                }
                base.m_privateObject.SetField("_parent", fieldValue);
            }
        }
    }
}
