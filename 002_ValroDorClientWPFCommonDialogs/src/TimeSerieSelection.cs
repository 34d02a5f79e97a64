/*
 * Selectable station and parameter items that lists can bind to, plus two groupings that pair one
 * item with a list of the other kind. Each item holds its ids and names as plain auto-properties.
 * Only the Selected flag raises PropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace ValroDor.Client.WPF.CommonDialogs
{
    /// <summary>
    /// A station (under one source) offered by TimeSerieWithParameterSelecter; Selected is the
    /// tick the lists bind to.
    /// </summary>
    public class SelectedStation : INotifyPropertyChanged
    {
        /// <summary>
        /// These setters raise no change notification, so a view bound to them won't refresh if
        /// they change after binding.
        /// </summary>
        public long TimeSerieId { get; set; }
        public long DomainID { get; set; }
        public long StationID { get; set; }
        public string StationName { get; set; }
        public string LocationName { get; set; }
        public string SourceName { get; set; }
        public string MSCodeName { get; set; }

        private bool selected;
        public bool Selected
        {
            get { return selected; }
            set
            {
                // Assigning the current value raises nothing, so listeners hear only of real
                // changes: setting true twice fires one event.
                if (selected != value)
                {
                    selected = value;
                    // The event is raised after the field is updated, so handlers reading Selected
                    // see the new value.
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("Selected"));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// A parameter (with its unit) offered by TimeSerieWithParameterSelecter.
    /// </summary>
    public class SelectedParameter : INotifyPropertyChanged
    {
        public long TimeSerieId { get; set; }
        public long ParameterUnitID { get; set; }
        public string ParameterName { get; set; }
        public long PID { get; set; }

        private bool selected;
        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("Selected"));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>A station with the parameters its series measure.</summary>
    public class GroupByStation
    {
        public SelectedStation Station { get; set; }
        /// <summary>
        /// This list is not created here; it stays null until a caller assigns one.
        /// </summary>
        public IList<SelectedParameter> Parameters { get; set; }
    }

    /// <summary>A parameter with the stations that measure it.</summary>
    public class GroupByParameter
    {
        public SelectedParameter Parameter { get; set; }
        /// <summary>
        /// Likewise null until assigned.
        /// </summary>
        public IList<SelectedStation> Stations { get; set; }
    }
}
