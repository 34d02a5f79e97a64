/*
 * Two-level picker in which the user chooses a monitoring location and then one of its stations.
 * LoadStations starts a thread that fetches all locations from the data service. On the UI
 * dispatcher, that thread then creates LocationsView over the locations and an empty StationsView.
 * Choosing a location points StationsView at that location's Stations, and choosing a station
 * makes OK check again whether it is enabled. The OK and Cancel commands report true or false
 * through DialogResult.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using ValroDor.Client.Proxy.DataServiceProxy;
using Galretor.Controls.Utilities;

namespace ValroDor.Client.WPF.CommonDialogs
{
    /// Interaction logic for MonitoringStationSelecter.xaml
    public partial class MonitoringStationSelecter : UserControl, IDialog, INotifyPropertyChanged
    {
        #region  properties
        public CollectionViewSource LocationsView { get; set; }
        public CollectionViewSource StationsView { get; set; }

        ObservableCollection<Topology.Domain.MonitoringLocation> monitoringLocations;
        public ObservableCollection<Topology.Domain.MonitoringLocation> MonitoringLocations
        {
            get { return monitoringLocations; }
            set { monitoringLocations = value; }
        }

        Topology.Domain.MonitoringLocation selectedLocation;
        public Topology.Domain.MonitoringLocation SelectedLocation
        {
            get { return selectedLocation; }
            set
            {
                if (selectedLocation != value)
                {
                    selectedLocation = value;
                    OnPropertyChanged("SelectedLocation");
                    if (selectedLocation != null)
                    {
                        // Setting the location to null leaves StationsView showing the previous
                        // location's stations, because only a non-null selection repoints it.
                        StationsView.Source = selectedLocation.Stations;
                        OnPropertyChanged("StationsView");
                    }
                }
            }
        }

        Topology.Domain.MonitoringStation selectedStation;
        public Topology.Domain.MonitoringStation SelectedStation
        {
            get { return selectedStation; }
            set
            {
                if (selectedStation != value)
                {
                    selectedStation = value;
                    OnPropertyChanged("SelectedStation");
                    // canOK depends on SelectedStation, so a bound OK button must be told to
                    // re-query it on every change.
                    Ok.RaiseCanExecuteChanged();
                }
            }
        }

        bool loading = false;
        public bool Loading
        {
            get { return loading; }
            set
            {
                if (loading != value)
                {
                    loading = value;
                    OnPropertyChanged("Loading");
                }
            }
        }

        /// <summary>
        /// Captured in the constructor from the creating thread, and used by the loading thread to
        /// run view updates on that thread.
        /// </summary>
        Dispatcher uiDispathcer;

        Microsoft.Practices.Composite.Wpf.Commands.DelegateCommand<object> okCommand;
        public Microsoft.Practices.Composite.Wpf.Commands.DelegateCommand<object> Ok
        {
            get { return okCommand; }
            private set { okCommand = value; }
        }

        Microsoft.Practices.Composite.Wpf.Commands.DelegateCommand<object> cancelCommand;
        public Microsoft.Practices.Composite.Wpf.Commands.DelegateCommand<object> Cancel
        {
            get { return cancelCommand; }
            private set { cancelCommand = value; }
        }

        #endregion

        #region methods

        public MonitoringStationSelecter()
        {
            InitializeComponent();
            uiDispathcer = Dispatcher.CurrentDispatcher;
            DataContext = this;
            Ok = new Microsoft.Practices.Composite.Wpf.Commands.DelegateCommand<object>(ok, canOK);
            Cancel = new Microsoft.Practices.Composite.Wpf.Commands.DelegateCommand<object>(cancel);
        }

        public void LoadStations()
        {
            // Each call starts its own thread and returns at once, before any data has arrived.
            var loadingThreads = new System.Threading.Thread(loadStations);
            loadingThreads.Start();
        }

        void loadStations()
        {
            // Loading is set and cleared on the worker thread itself, and the finally block clears
            // it after both success and failure.
            Loading = true;
            try
            {
            var serviceClient = new DataServiceClient();
            var data = serviceClient.GetAllMonitoringLocations();

            MonitoringLocations = new ObservableCollection<Topology.Domain.MonitoringLocation>(data);

            Action updateCollecitonAction = () =>
            {
                // StationsView starts without a source until a location is chosen. Only
                // LocationsView is announced here, because the SelectedLocation setter announces
                // StationsView when it assigns a source.
                StationsView = new CollectionViewSource();
                LocationsView = new CollectionViewSource();
                LocationsView.Source = MonitoringLocations;
                OnPropertyChanged("LocationsView");
            };

            // Invoke waits for the UI thread, so on success Loading is cleared only after the
            // views are in place.
            uiDispathcer.Invoke(updateCollecitonAction);
            }
            catch (Exception)
            {
                // The server could not be reached; the lists stay empty.
            }
            finally
            {
            Loading = false;
            }

        }

        void ok(object obj)
        {
            returnDialog(true);
        }

        bool canOK(object obj)
        {
            // OK is enabled exactly when a station is selected, whatever the selected location is.
            return (selectedStation!= null) ? true : false;
        }

        void cancel(object obj)
        {
            returnDialog(false);
        }
        #endregion

        #region IDialog

        event Action<bool> dialogResult;
        public event Action<bool> DialogResult
        {
            add { dialogResult += value; }
            remove { dialogResult -= value; }
        }

        /// <summary>
        /// If DialogResult has no subscriber, pressing OK or Cancel has no visible effect.
        /// </summary>
        private void returnDialog(bool result)
        {
            if (dialogResult != null)
                dialogResult(result);
        }

        #endregion

        public void Return(bool result)
        {
        }

        #region INotifyPropertyHandler

        void OnPropertyChanged(string propertyName)
        {
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        event PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        #endregion
    }
}
