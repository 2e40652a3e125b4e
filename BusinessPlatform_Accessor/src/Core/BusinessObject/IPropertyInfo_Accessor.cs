/*
 * Describes for tests a record of one property, holding its name, its type and its current value.
 * It also supplies a class that reads and writes these fields on a wrapped object by reflection.
 * Each getter invokes the target's get_ method with no arguments and casts the result. Each setter
 * packs the value into a one-element array with the declared parameter type so the right setter is
 * found. Only the value setter passes its argument through CheckParameter, because an object-typed
 * value may itself be an accessor that has to be replaced by the object it wraps.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace BusinessPlatform.Core.BusinessObject
{
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BusinessPlatform.Core.BusinessObject.IPropertyInfo")]
    public interface IPropertyInfo_Accessor
    {
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PropertyName")]
        string PropertyName
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PropertyName@0")]
            get;
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PropertyName@1")]
            set;
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PropertyType")]
        System.Type PropertyType
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PropertyType@0")]
            get;
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PropertyType@1")]
            set;
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PropertyValue")]
        object PropertyValue
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PropertyValue@0")]
            get;
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PropertyValue@1")]
            set;
        }
    }
    
    /// <summary>
    /// Lookups are made against the interface type resolved in the static constructor, and the
    /// members are virtual so a subclass can override them.
    /// </summary>
    public class IPropertyInfo_Impl : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IPropertyInfo_Accessor
    {
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PropertyName")]
        public virtual string PropertyName
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PropertyName@0")]
            get
            {
                // A null name from the target passes through, because casting null to string is
                // allowed.
                return ((string)(this.m_privateObject.Invoke("get_PropertyName", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PropertyName@1")]
            set
            {
                object[] paramsArray1 = new object[1];
                paramsArray1[0] = value;
                // The declared typeof(string) lets the setter be found even when value is null,
                // since the lookup does not depend on the runtime type of the argument.
                this.m_privateObject.Invoke("set_PropertyName", new System.Type[] {
                        typeof(string)}, paramsArray1);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PropertyType")]
        public virtual System.Type PropertyType
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PropertyType@0")]
            get
            {
                // Returns the System.Type object stored on the target, which describes the
                // property and is not the type of this accessor.
                return ((System.Type)(this.m_privateObject.Invoke("get_PropertyType", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PropertyType@1")]
            set
            {
                object[] paramsArray1 = new object[1];
                paramsArray1[0] = value;
                // Declaring System.Type explicitly keeps the lookup working when a null type is
                // assigned.
                this.m_privateObject.Invoke("set_PropertyType", new System.Type[] {
                        typeof(System.Type)}, paramsArray1);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PropertyValue")]
        public virtual object PropertyValue
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PropertyValue@0")]
            get
            {
                // The cast to object changes nothing, so value types come back boxed exactly as
                // the target holds them.
                return ((object)(this.m_privateObject.Invoke("get_PropertyValue", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PropertyValue@1")]
            set
            {
                object[] paramsArray1 = new object[1];
                // For example, assigning a PropertyInfo_Accessor hands the target the PropertyInfo
                // it wraps, while a plain 5 passes through unchanged as a boxed int.
                paramsArray1[0] = global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.CheckParameter(value);
                this.m_privateObject.Invoke("set_PropertyValue", new System.Type[] {
                        typeof(object)}, paramsArray1);
            }
        }
        
        protected static PrivateType m_privateType;
        
        static IPropertyInfo_Impl()
        {
            // Uses the interface's full name, matching the ShadowingAttribute on
            // IPropertyInfo_Accessor.
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.BusinessObject.IPropertyInfo");
        }
        
        public IPropertyInfo_Impl(PrivateObject a)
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
        
        /// <summary>
        /// Wraps an existing instance so its property record members can be reached without casting
        /// it to the interface.
        /// </summary>
        public static IPropertyInfo_Impl AttachShadow(object a)
        {
            return new IPropertyInfo_Impl(new PrivateObject(a, m_privateType));
        }
    }
}
