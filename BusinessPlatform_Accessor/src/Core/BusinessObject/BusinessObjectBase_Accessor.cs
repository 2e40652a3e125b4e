/*
 * Lets tests call members of the business object base class by reflection, including members that
 * are not public. Each method packs its arguments into an object array. It then passes the member
 * name and exact parameter types to the PrivateObject held by the BaseShadow base, which finds and
 * runs the matching member on the wrapped instance. The static constructor resolves the target
 * type once by assembly and type name. Instances come from a PrivateObject or from AttachShadow,
 * which wraps an existing object of that type.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace BusinessPlatform.Core.BusinessObject
{
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BusinessPlatform.Core.BusinessObject.BusinessObjectBase")]
    public class BusinessObjectBase_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IBindableBase_Accessor, System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyPropertyChanging
    {
        
        /// <summary>
        /// ShadowingAttribute names the target member, and the number after @ matches how many
        /// parameters that member takes here, for example SetPropertyValue@2 below.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("add_PropertyChanged@1")]
        public void add_PropertyChanged(System.ComponentModel.PropertyChangedEventHandler value)
        {
            object[] paramsArray1 = new object[1];
            paramsArray1[0] = value;
            // The explicit parameter-type array selects the overload, and the handler goes to the
            // wrapped object's own event accessor rather than to the accessor object.
            this.m_privateObject.Invoke("add_PropertyChanged", new System.Type[] {
                    typeof(System.ComponentModel.PropertyChangedEventHandler)}, paramsArray1);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("remove_PropertyChanged@1")]
        public void remove_PropertyChanged(System.ComponentModel.PropertyChangedEventHandler value)
        {
            object[] paramsArray1 = new object[1];
            paramsArray1[0] = value;
            // Pass the same handler instance that was given to add_PropertyChanged so the target's
            // remove accessor can match it.
            this.m_privateObject.Invoke("remove_PropertyChanged", new System.Type[] {
                    typeof(System.ComponentModel.PropertyChangedEventHandler)}, paramsArray1);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("add_PropertyChanging@1")]
        public void add_PropertyChanging(System.ComponentModel.PropertyChangingEventHandler value)
        {
            object[] paramsArray1 = new object[1];
            paramsArray1[0] = value;
            this.m_privateObject.Invoke("add_PropertyChanging", new System.Type[] {
                    typeof(System.ComponentModel.PropertyChangingEventHandler)}, paramsArray1);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("remove_PropertyChanging@1")]
        public void remove_PropertyChanging(System.ComponentModel.PropertyChangingEventHandler value)
        {
            object[] paramsArray1 = new object[1];
            paramsArray1[0] = value;
            this.m_privateObject.Invoke("remove_PropertyChanging", new System.Type[] {
                    typeof(System.ComponentModel.PropertyChangingEventHandler)}, paramsArray1);
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("OnPropertyChanged@1")]
        public void OnPropertyChanged(string PropertyName)
        {
            object[] paramsArray1 = new object[1];
            paramsArray1[0] = PropertyName;
            this.m_privateObject.Invoke("OnPropertyChanged", new System.Type[] {
                    typeof(string)}, paramsArray1);
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("OnPropertyChanging@1")]
        public void OnPropertyChanging(string PropertyName)
        {
            object[] paramsArray1 = new object[1];
            paramsArray1[0] = PropertyName;
            this.m_privateObject.Invoke("OnPropertyChanging", new System.Type[] {
                    typeof(string)}, paramsArray1);
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SetPropertyValue@2")]
        public void SetPropertyValue<T>(string PropertyName, T NewValue)
        {
            object[] paramsArray1 = new object[2];
            paramsArray1[0] = PropertyName;
            // CheckParameter swaps a value that is itself an accessor for the object it wraps, so
            // the target receives an instance of its own type rather than the shadow.
            paramsArray1[1] = global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.CheckParameter(NewValue);
            // GetTargetType maps T to the shadowed type when T is an accessor type, and the
            // trailing array supplies the generic argument; for example,
            // SetPropertyValue<int>("Name", 5) looks up SetPropertyValue<int>(string, int) on the
            // target.
            this.m_privateObject.Invoke("SetPropertyValue", new System.Type[] {
                        typeof(string),
                        global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.GetTargetType(typeof(T))}, paramsArray1, new System.Type[] {
                        typeof(T)});
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Add@0")]
        public string Add()
        {
            // The empty type and argument arrays select the parameterless overload; a null result
            // passes through the string cast as null.
            return ((string)(this.m_privateObject.Invoke("Add", new System.Type[0], new object[0])));
        }

        /// <summary>
        /// Shared by every instance and by AttachShadow, and assigned once by the static
        /// constructor before any of them can run.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static BusinessObjectBase_Accessor()
        {
            // The assembly is looked up by display name, so if it cannot be loaded, type
            // initialization fails on the first use of this accessor.
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.BusinessObject.BusinessObjectBase");
        }
        
        public BusinessObjectBase_Accessor(PrivateObject a)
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
        /// Each call builds a new PrivateObject, so two calls give two wrappers over the same
        /// object.
        /// </summary>
        public static BusinessObjectBase_Accessor AttachShadow(object a)
        {
            return new BusinessObjectBase_Accessor(new PrivateObject(a, m_privateType));
        }
    }
}
