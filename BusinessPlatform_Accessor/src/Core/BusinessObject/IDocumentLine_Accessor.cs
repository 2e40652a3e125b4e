/*
 * Gives tests typed access to the document-line interface's two integer properties, the document
 * entry and the line number. The interface describes the view. The Impl class carries it out by
 * forwarding each getter and setter by name to the wrapped object through reflection. Its static
 * constructor resolves the interface type itself, not a concrete class, so member lookups are made
 * against that interface.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace BusinessPlatform.Core.BusinessObject
{
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BusinessPlatform.Core.BusinessObject.IDocumentLine")]
    public interface IDocumentLine_Accessor
    {
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DocEntry")]
        int DocEntry
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DocEntry@0")]
            get;
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_DocEntry@1")]
            set;
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LineNum")]
        int LineNum
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LineNum@0")]
            get;
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LineNum@1")]
            set;
        }
    }
    
    /// <summary>
    /// The members are virtual, so a subclass can replace either property's accessors while keeping
    /// the reflection-based default.
    /// </summary>
    public class IDocumentLine_Impl : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IDocumentLine_Accessor
    {
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DocEntry")]
        public virtual int DocEntry
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DocEntry@0")]
            get
            {
                // Reflection hands back the value boxed, and the cast unboxes it, so a null or
                // non-int result throws.
                return ((int)(this.m_privateObject.Invoke("get_DocEntry", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_DocEntry@1")]
            set
            {
                object[] paramsArray1 = new object[1];
                paramsArray1[0] = value;
                // The typeof(int) array selects the one-argument setter; for example, setting
                // DocEntry to 42 calls set_DocEntry(42) on the wrapped object.
                this.m_privateObject.Invoke("set_DocEntry", new System.Type[] {
                        typeof(int)}, paramsArray1);
            }
        }
        
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LineNum")]
        public virtual int LineNum
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LineNum@0")]
            get
            {
                // Same unboxing as DocEntry: the wrapped getter must return an int.
                return ((int)(this.m_privateObject.Invoke("get_LineNum", new System.Type[0], new object[0])));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LineNum@1")]
            set
            {
                object[] paramsArray1 = new object[1];
                paramsArray1[0] = value;
                this.m_privateObject.Invoke("set_LineNum", new System.Type[] {
                        typeof(int)}, paramsArray1);
            }
        }
        
        protected static PrivateType m_privateType;
        
        static IDocumentLine_Impl()
        {
            // Binds to the interface type name, so this handle stands for the interface and not
            // for any class that implements it.
            m_privateType = new PrivateType("BusinessPlatform, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "BusinessPlatform.Core.BusinessObject.IDocumentLine");
        }
        
        public IDocumentLine_Impl(PrivateObject a)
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
        /// Creates a fresh PrivateObject around the given object on every call, using the interface
        /// type handle for lookups.
        /// </summary>
        public static IDocumentLine_Impl AttachShadow(object a)
        {
            return new IDocumentLine_Impl(new PrivateObject(a, m_privateType));
        }
    }
}
