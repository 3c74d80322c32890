using System.ComponentModel;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// Base of the models: each call raises PropertyChanged with the model as sender and the name
    /// of the property that was set.
    /// </summary>
    public abstract class ObservableObjectModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the change notice for the named property.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises the change notice for the named property; T is the property's type.
        /// </summary>
        protected void OnPropertyChanged<T>(string propertyName)
        {
            this.OnPropertyChanged(propertyName);
        }
    }
}
