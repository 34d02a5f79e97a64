/*
 * Lets the user pick monitoring stations: the control binds to a MonStationSelectorModel and asks
 * it to reload its layers each time the control is loaded. SelectedStation wraps a station
 * together with its data source and parameter for binding. It raises change notifications for
 * Selected and Description, and it keeps the parameter's count of selected stations up to date.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using ValroDor.TimeSeries.Domain;
using ValroDor.Topology.Domain;
using Fluent;
using ValroDor.Client.Proxy;
using TabControl = System.Windows.Controls.TabControl;
using TabItem = System.Windows.Controls.TabItem;

namespace ValroDor.Controls.WPF.Maps
{
    /// <summary>
    /// Interaction logic for MonStationSelector.xaml
    /// </summary>
    public partial class MonStationSelector : UserControl
    {
        public MonStationSelector()
        {
            InitializeComponent();
            // Lists the data service's stations by parameter, loaded each time the selector is shown.
            MonStationSelectorModel model = new MonStationSelectorModel();
            DataContext = model;
            // Loaded can fire again when the control re-enters the visual tree, so the reload
            // repeats.
            Loaded += (s, e) => model.ReloadLayers();
        }

        private void prop_DbClick(object sender, MouseButtonEventArgs e)
        {
        }
    }

	public class SelectedStation : INotifyPropertyChanged
	{
		public MonitoringStation Station {
			get;set;
		}
		public DataSource Source {
			get;
			set;
		}
		public TimeSerie TimeSerie {
			get;set;
		}

		public SelectParameterFromSource Parameter { get; set; }


        private bool selected;
        private string description;
		
        public string Description {
            get { return this.description; } 
            set
            {
                if (this.description != value)
                {
                    this.description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

		/// <summary>
		/// Every assignment raises the notification and moves the parameter's count by one, even
		/// when the value is unchanged. When selecting, a null count is treated as zero.
		/// </summary>
		public bool Selected {
			get {
				return selected;
			} 
			set {
				selected = value;
					
				OnPropertyChanged ("Selected");

                if (Parameter!=null)
                {
                    if(selected)
                        Parameter.NumberSelectedStations = (Parameter.NumberSelectedStations ?? 0) + 1;
                    else
                        Parameter.NumberSelectedStations--;
                }

			}
		}

		public SelectedStation(MonitoringStation station, DataSource source, SelectParameterFromSource parameter)
		{
            this.Parameter = parameter;
			this.Station=station;
			this.Source=source;
            // Dereferences station, its Location and source, so none of them may be null. For
            // example, code A1, location North and source Main give three lines.
            this.Description = "Station " + station.StationCode + "\r\nLocation:" + station.Location.Name + "\r\nData Source: " + source.Name;
            
		}


        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when nothing is subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
