/*
 * Declares a typed test view of a generic interface whose one method takes an enum value and
 * returns data of type T.
 */
namespace BusinessPlatform.Common
{
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BusinessPlatform.Common.IAttribute`1")]
    public interface IAttribute_Accessor<T>
    {
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAttributeData@1")]
        T GetAttributeData(System.Enum EnumType);
    }
}
