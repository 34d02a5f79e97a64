/*
 * Wraps one monitoring location with a selection flag so it can sit in a bound list, raising
 * PropertyChanged only when the location or the flag actually changes value.
 */
namespace ValroDor.Client.WPF.CommonDialogs {
    using System.ComponentModel;

    public class LocationContainer : INotifyPropertyChanged {
        private bool selected;
        private Topology.Domain.MonitoringLocation location;

        public Topology.Domain.MonitoringLocation ContaindedLocation {
            get { return location; }
            set {
                // Assigning the same reference again raises no notification.
                if (location != value) {
                    location = value;
                    OnPropertyChanged("ContaindedLocation");
                }
            }            
        }

        public bool Selected {
            get { return selected; }
            set {
                if (selected != value) {
                    selected = value;
                    OnPropertyChanged("Selected");
                }
            }
        }

        private void OnPropertyChanged(string propertyName) {
            // With no subscriber attached, a change is stored silently.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
