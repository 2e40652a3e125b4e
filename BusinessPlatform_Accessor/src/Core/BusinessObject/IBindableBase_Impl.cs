/*
 * Forwards the adding and removing of PropertyChanged and PropertyChanging handlers to a wrapped
 * BusinessPlatform object. It calls the target's event accessor methods by name through MSTest's
 * PrivateObject. The static constructor resolves the target type once from the assembly name and
 * the type name. AttachShadow or the constructor then ties one accessor to one target instance,
 * and every call goes through m_privateObject to that instance.
 */
namespace BusinessPlatform.Core.BusinessObject
{
    using BusinessPlatform.Core.BusinessObject;
    using System.ComponentModel;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    public class IBindableBase_Impl : BaseShadow, IBindableBase_Accessor, INotifyPropertyChanged, INotifyPropertyChanging
    {
        protected static PrivateType m_privateType;
        
        static IBindableBase_Impl()
        {
            // The lookup depends on both strings matching the target assembly and the target's
            // full type name exactly.
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.BusinessObject.IBindableBase");
        }
        
        public IBindableBase_Impl(PrivateObject a) : 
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
        
        /// <summary>
        /// Wraps the caller's existing object rather than creating one, so the accessor and the
        /// caller share that object's state.
        /// </summary>
        public static IBindableBase_Impl AttachShadow(object a)
        {
            return new IBindableBase_Impl(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// The name before @ selects the target member, and the number after it, 1 here, is the
        /// parameter count.
        /// </summary>
        [ShadowingAttribute("add_PropertyChanged@1")]
        public virtual void add_PropertyChanged(PropertyChangedEventHandler value)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(PropertyChangedEventHandler);
            paramValues[0] = value;
            // paramTypes makes Invoke pick the overload that takes one
            // PropertyChangedEventHandler, and the target stores the handler, not this accessor.
            m_privateObject.Invoke("add_PropertyChanged", paramTypes, paramValues);
        }
        
        [ShadowingAttribute("remove_PropertyChanged@1")]
        public virtual void remove_PropertyChanged(PropertyChangedEventHandler value)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(PropertyChangedEventHandler);
            paramValues[0] = value;
            m_privateObject.Invoke("remove_PropertyChanged", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Uses the same pattern for PropertyChanging, and the handler type in paramTypes must
        /// match the target accessor's signature exactly.
        /// </summary>
        [ShadowingAttribute("add_PropertyChanging@1")]
        public virtual void add_PropertyChanging(PropertyChangingEventHandler value)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(PropertyChangingEventHandler);
            paramValues[0] = value;
            m_privateObject.Invoke("add_PropertyChanging", paramTypes, paramValues);
        }
        
        [ShadowingAttribute("remove_PropertyChanging@1")]
        public virtual void remove_PropertyChanging(PropertyChangingEventHandler value)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(PropertyChangingEventHandler);
            paramValues[0] = value;
            m_privateObject.Invoke("remove_PropertyChanging", paramTypes, paramValues);
        }
    }
}
