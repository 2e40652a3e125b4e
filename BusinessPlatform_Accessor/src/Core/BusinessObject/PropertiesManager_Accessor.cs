/*
 * Exposes to tests the hidden members of a properties manager and of the property record class it
 * works with. Instance methods go through the wrapped object, and static state goes through the
 * PrivateType. Because of that, Instance and _me return a new accessor around whatever object the
 * target holds, or null. Setting mylock or _me writes the target's static fields directly, which
 * changes shared state for every later caller in the same process. The record accessor implements
 * the same view as IPropertyInfo_Impl but binds to the concrete class.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace BusinessPlatform.Core.BusinessObject
{
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BusinessPlatform.Core.BusinessObject.PropertiesManager")]
    public class PropertiesManager_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetPropertiesInfo@1")]
        public void GetPropertiesInfo(Type ClassType)
        {
            object[] paramsArray1 = new object[1];
            paramsArray1[0] = ClassType;
            // The void return means a test can see the effect of this call only through other
            // members of the target.
            this.m_privateObject.Invoke("GetPropertiesInfo", new System.Type[] {
                    typeof(Type)}, paramsArray1);
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SetPropertyValue@2")]
        public void SetPropertyValue<T>(string PropertyName, T value)
        {
            object[] paramsArray1 = new object[2];
            paramsArray1[0] = PropertyName;
            // CheckParameter unwraps an accessor value, and the type-argument array closes the
            // generic method; for example, SetPropertyValue<string>("Code", "A1") invokes
            // SetPropertyValue<string>(string, string).
            paramsArray1[1] = global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.CheckParameter(value);
            this.m_privateObject.Invoke("SetPropertyValue", new System.Type[] {
                        typeof(string),
                        global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.GetTargetType(typeof(T))}, paramsArray1, new System.Type[] {
                        typeof(T)});
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Instance")]
        public static BusinessPlatform.Core.BusinessObject.PropertiesManager_Accessor Instance
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Instance@0")]
            get
            {
                object[] paramsArray1 = new object[0];
                // InvokeStatic needs no instance, so this works before any manager accessor
                // exists.
                object ret1 = m_privateType.InvokeStatic("get_Instance", new System.Type[0], paramsArray1);
                // A null result stays null; otherwise a new accessor is built on every read, so
                // two reads give two wrappers over whatever object the getter returned.
                return ((BusinessPlatform.Core.BusinessObject.PropertiesManager_Accessor)(((object)(ret1) == null) ? null : PropertiesManager_Accessor.AttachShadow(ret1)));
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("mylock")]
        public static object mylock
        {
            set
            {
                m_privateType.SetStaticField("mylock", global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.CheckParameter(value));
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_me")]
        public static BusinessPlatform.Core.BusinessObject.PropertiesManager_Accessor _me
        {
            get
            {
                // Reads the static field directly and does not go through the Instance getter.
                object ret1 = m_privateType.GetStaticField("_me");
                return ((BusinessPlatform.Core.BusinessObject.PropertiesManager_Accessor)(((object)(ret1) == null) ? null : PropertiesManager_Accessor.AttachShadow(ret1)));
            }
            set
            {
                // Assigning an accessor stores the manager object it wraps, because CheckParameter
                // unwraps it, and assigning null clears the field.
                m_privateType.SetStaticField("_me", global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.CheckParameter(value));
            }
        }

        /// <summary>
        /// The Instance getter and the static field members all use this handle, and the static
        /// constructor sets it before any of them can run.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static PropertiesManager_Accessor()
        {
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.BusinessObject.PropertiesManager");
        }
        
        public PropertiesManager_Accessor(PrivateObject a)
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
        
        public static PropertiesManager_Accessor AttachShadow(object a)
        {
            return new PropertiesManager_Accessor(new PrivateObject(a, m_privateType));
        }
    }

    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BusinessPlatform.Core.BusinessObject.PropertyInfo")]
    public class PropertyInfo_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IPropertyInfo_Accessor
    {
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PropertyName")]
        public string PropertyName
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PropertyName@0")]
            get
            {
                return ((string)(this.m_privateObject.Invoke("get_PropertyName", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PropertyName@1")]
            set
            {
                object[] paramsArray1 = new object[1];
                paramsArray1[0] = value;
                this.m_privateObject.Invoke("set_PropertyName", new System.Type[] {
                        typeof(string)}, paramsArray1);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PropertyType")]
        public Type PropertyType
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PropertyType@0")]
            get
            {
                // The cast throws if the target's getter returns something other than a Type.
                return ((Type)(this.m_privateObject.Invoke("get_PropertyType", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PropertyType@1")]
            set
            {
                object[] paramsArray1 = new object[1];
                paramsArray1[0] = value;
                this.m_privateObject.Invoke("set_PropertyType", new System.Type[] {
                        typeof(Type)}, paramsArray1);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PropertyValue")]
        public object PropertyValue
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PropertyValue@0")]
            get
            {
                return ((object)(this.m_privateObject.Invoke("get_PropertyValue", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PropertyValue@1")]
            set
            {
                object[] paramsArray1 = new object[1];
                // As with the interface view, an accessor passed as the value is swapped for the
                // object it wraps before the target's setter sees it.
                paramsArray1[0] = global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.CheckParameter(value);
                this.m_privateObject.Invoke("set_PropertyValue", new System.Type[] {
                        typeof(object)}, paramsArray1);
            }
        }
        
        protected static PrivateType m_privateType;
        
        static PropertyInfo_Accessor()
        {
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.BusinessObject.PropertyInfo");
        }
        
        public PropertyInfo_Accessor(PrivateObject a)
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
        /// Each call wraps the given object in a new PrivateObject bound to the concrete record
        /// type.
        /// </summary>
        public static PropertyInfo_Accessor AttachShadow(object a)
        {
            return new PropertyInfo_Accessor(new PrivateObject(a, m_privateType));
        }
    }
}
