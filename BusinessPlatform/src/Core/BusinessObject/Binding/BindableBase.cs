/*
 * Gives derived classes two protected helpers for raising the standard property-change
 * notifications; each helper wraps the given property name in the matching event-args type and
 * raises its event only when a handler is attached.
 */
using System.ComponentModel;

namespace BusinessPlatform.Core.BusinessObject.Binding
{
    public class BindableBase : IBindableBase, INotifyPropertyChanged, INotifyPropertyChanging
    {
        #region Implementation of INotifyPropertyChanged, INotifyPropertyChanging

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;        

        protected void OnPropertyChanged(string PropertyName)
        {
            // With no subscribers the event field is null, so this check avoids invoking a null
            // delegate.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        protected void OnPropertyChanging(string PropertyName)
        {
            if (PropertyChanging != null)
                PropertyChanging(this, new PropertyChangingEventArgs(PropertyName));
        }

        #endregion
    }
}
