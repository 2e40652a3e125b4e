/*
 * Declares a test view of the document interface with one read-write integer document entry, the
 * same property the document-line view carries.
 */
namespace BusinessPlatform.Core.BusinessObject
{
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BusinessPlatform.Core.BusinessObject.IDocument")]
    public interface IDocument_Accessor
    {
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DocEntry")]
        int DocEntry
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DocEntry@0")]
            get;
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_DocEntry@1")]
            set;
        }
    }
}
