using System.ComponentModel;

namespace Galretor.Controls.WPF
{
    /// <summary>
    /// Provides a base class for property changes
    /// </summary>
    public class PropertyChange : INotifyPropertyChanged
    {
        /// <summary>
        /// Ocurrs when a property value changed
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Evokes listeners of PropertyChanged event
        /// </summary>
        /// <param name="propertyName">Property Name changed</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Does nothing when no handler is attached. The name is passed on as given, with no
            // check that such a property exists.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
