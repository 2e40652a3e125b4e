/*
 * Wraps a BusinessPlatform business object for tests. Calls to its parameterless ToString and Add
 * methods and to its PropertyChanged and PropertyChanging accessor methods go to the target by
 * name through MSTest's PrivateObject. It repeats the four handler methods of the IBindableBase
 * accessor and adds the two calls that return strings. The type is resolved once in the static
 * constructor, and AttachShadow wraps a live instance so that each call acts on that instance's
 * state.
 */
namespace BusinessPlatform.Core.BusinessObject
{
    using BusinessPlatform.Core.BusinessObject;
    using System.ComponentModel;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    public class IBusinessObjectBase_Impl : BaseShadow, IBusinessObjectBase_Accessor, IBindableBase_Accessor, INotifyPropertyChanged, INotifyPropertyChanging
    {
        protected static PrivateType m_privateType;
        
        static IBusinessObjectBase_Impl()
        {
            // Uses the same assembly string as the other accessors, and only the type name
            // differs.
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.BusinessObject.IBusinessObjectBase");
        }
        
        public IBusinessObjectBase_Impl(PrivateObject a) : 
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
        
        public static IBusinessObjectBase_Impl AttachShadow(object a)
        {
            // Each call builds a new PrivateObject, so two accessors attached to the same object
            // act on the same target state.
            return new IBusinessObjectBase_Impl(new PrivateObject(a, m_privateType));
        }
        
        [ShadowingAttribute("ToString@0")]
        public virtual string ToString()
        {
            // The empty arrays select the overload that has no parameters, and the string cast
            // passes a null result through as null.
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            return ((string)(m_privateObject.Invoke("ToString", paramTypes, paramValues)));
        }
        
        [ShadowingAttribute("Add@0")]
        public virtual string Add()
        {
            // Returns whatever string the target's Add produces, and any side effects of Add land
            // on the wrapped instance.
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            return ((string)(m_privateObject.Invoke("Add", paramTypes, paramValues)));
        }
        
        [ShadowingAttribute("add_PropertyChanged@1")]
        public virtual void add_PropertyChanged(PropertyChangedEventHandler value)
        {
            // The handler passes through unchanged and is kept by the target, not by this
            // accessor.
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(PropertyChangedEventHandler);
            paramValues[0] = value;
            m_privateObject.Invoke("add_PropertyChanged", paramTypes, paramValues);
        }
        
        [ShadowingAttribute("remove_PropertyChanged@1")]
        public virtual void remove_PropertyChanged(PropertyChangedEventHandler value)
        {
            // Mirrors add_PropertyChanged with the same one-element type array.
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(PropertyChangedEventHandler);
            paramValues[0] = value;
            m_privateObject.Invoke("remove_PropertyChanged", paramTypes, paramValues);
        }
        
        [ShadowingAttribute("add_PropertyChanging@1")]
        public virtual void add_PropertyChanging(PropertyChangingEventHandler value)
        {
            // Follows the same one-argument pattern for PropertyChanging, with its own handler
            // type in paramTypes.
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
