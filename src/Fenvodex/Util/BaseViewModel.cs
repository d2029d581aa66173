using System.ComponentModel;

namespace Fenvodex.Models
{
    /// <summary>
    /// Base class for View models that implements INotifyPropertyChanged.
    /// </summary>
    public class BaseModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Event to be triggered when a property in the viewmodel is updated.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Can be called by subclasses to trigger a property changed event on the base class.
        /// </summary>
        public void NotifyPropertyChanged(string propertyname)
        {
            // Copying the delegate first means a handler removed after the null check cannot cause
            // a null call.
            var eh = this.PropertyChanged;
            if (eh != null)
            {
                eh(this, new PropertyChangedEventArgs(propertyname));
            }
        }
    }
}
