/*
 * Declares the test view of the business object interface, with a string conversion, a search that
 * returns an untyped object and an add that returns a string, on top of the bindable and
 * property-notification interfaces.
 */
namespace BusinessPlatform.Core.BusinessObject
{
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BusinessPlatform.Core.BusinessObject.IBusinessObjectBase")]
    public interface IBusinessObjectBase_Accessor : IBindableBase_Accessor, System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyPropertyChanging
    {
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ToString@0")]
        string ToString();

        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Search@0")]
        object Search();

        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Add@0")]
        string Add();
    }

}
