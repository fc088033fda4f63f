/*
 * Base class that lets derived view models report property changes to WPF bindings through
 * INotifyPropertyChanged. Derived classes call RaisePropertyChangedEvent with the changed
 * property's name.
 */
namespace HelperControls
{
    using System.ComponentModel;

    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
