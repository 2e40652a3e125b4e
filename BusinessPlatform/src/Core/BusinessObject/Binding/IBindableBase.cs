using System.ComponentModel;

namespace BusinessPlatform.Core.BusinessObject.Binding
{
    /// <summary>
    /// 可绑定对象: notifies each property change
    /// </summary>
    public interface IBindableBase : INotifyPropertyChanged, INotifyPropertyChanging
    {
    }
}
