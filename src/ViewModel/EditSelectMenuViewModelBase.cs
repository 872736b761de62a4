/*
 * Base class for view models that raises INotifyPropertyChanged notifications, but only for names
 * that exist as properties on the runtime instance.
 */
using System.ComponentModel;

namespace Dradevio.Consoles.Domains.Extenders.EditSelectMenuDomainExtender.ViewModel
{
    public class EditSelectMenuViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool VerifyPropertyName(string propertyName)
        {
            // TypeDescriptor looks the name up among the public properties of the actual derived
            // type. A misspelled name returns null, which is logged at debug level.
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                Platform.Log.Debug("VerifyPropertyName:End return false");
                return false;
            }
            return true;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Unknown property names are dropped silently, so no PropertyChanged event fires for
            // them.
            if (!VerifyPropertyName(propertyName)) return;
            if (PropertyChanged != null)
            {
                PropertyChangedEventArgs args = new PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, args);
            }
        }
    }
}
