/*
 * Loads the time series that have monitoring stations on a worker thread and groups them by
 * parameter, so a dialog can list each parameter with the stations that measure it. ReloadLayers
 * raises Loading, the worker builds one SelectParameterFromSource per parameter id, hands the
 * collection to the UI thread as ParameterSource and clears Loading. The model must be built on
 * the UI thread, since the dispatcher it marshals to is taken then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValroDor.Client.Proxy.DataServiceProxy;
using ValroDor.TimeSeries.Domain;
using ValroDor.Topology.Domain;
using System.Windows.Data;
using System.Collections.ObjectModel;
using Parameter = ValroDor.TimeSeries.Domain.Parameter;
using System.Windows.Markup;
using System.Windows;
using System.ComponentModel;
using System.Threading;
using System.Windows.Threading;
using Galretor.Controls.Utilities;

namespace ValroDor.Controls.WPF.Maps
{
    public class MonStationSelectorModel : IDialog, INotifyPropertyChanged
    {
        private bool loading;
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

        private CollectionViewSource parameterSource;
        public CollectionViewSource ParameterSource
        {
            get { return parameterSource; }
            set
            {
                if (parameterSource != value)
                {
                    parameterSource = value;
                    OnPropertyChanged("ParameterSource");
                }
            }
        }
        private ObservableCollection<SelectParameterFromSource> selection;

        /// <summary>
        /// The dispatcher of the thread that ran the constructor; loadLayers sets ParameterSource
        /// through it.
        /// </summary>
        Dispatcher uiDispatcher;

        public MonStationSelectorModel()
        {
            uiDispatcher = Dispatcher.CurrentDispatcher;
        }

        /// <summary>
        /// Returns at once; Loading stays true until the worker finishes or fails. Each call starts
        /// another worker, and each one replaces selection and ParameterSource when it ends.
        /// </summary>
        public void ReloadLayers()
        {
            Loading = true;
            new Thread(loadLayers).Start();
        }
        private void loadLayers()
        {
            DataServiceClient proxy = new DataServiceClient();

            IList<MonitoringStation> msts;
            List<TimeSerie> alltss;
            try
            {
                msts = proxy.GetAllMonitoringStations();
                alltss = proxy.GetTimeSeriesWithMonitoringStations();
                // The channel is closed only when both calls succeed; a failure in either goes to
                // the catch, which aborts it instead.
                proxy.Close();
            }
            catch (Exception)
            {
                // The server could not be reached; the list stays as it was.
                proxy.Abort();
                Loading = false;
                return;
            }

            // One group per parameter id; for example, three series of parameter 5 at stations 1,
            // 1 and 2 make one group of three.
            var groups = from p in alltss
                         group p by p.Parameter.Parameter.Id into g
                         select new { key = g.Key, values = g };

            selection = new ObservableCollection<SelectParameterFromSource>();
            foreach (var item in groups)
            {
                SelectParameterFromSource osps = new SelectParameterFromSource();
                osps.Selected = false;
                // The Parameter object is taken from the group's first series; every series in the
                // group shares its id.
                osps.Parameter = item.values.First().Parameter.Parameter;
                List<long> stationsIDs = new List<long>();
                // A station measured by several series of this parameter is added once, with the
                // Source of its first series; in the example, stations 1 and 2 are added and the
                // second series at station 1 is skipped.
                foreach (TimeSerie ts in item.values)
                    if (!stationsIDs.Contains(ts.Station.Id))
                    {
                        osps.Stations.Add(new SelectedStation(ts.Station, ts.Source, osps));
                        stationsIDs.Add(ts.Station.Id);
                    }
                selection.Add(osps);
            }
            // The view the selector lists is made on the UI thread, which owns it.
            uiDispatcher.Invoke(new Action(() => ParameterSource = new CollectionViewSource { Source = selection }));
            // Invoke waits for the UI thread, so ParameterSource is already replaced when
            // listeners see Loading drop.
            Loading = false;
        }
        #region INotifyProperty
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region IDialog Membres

        public event Action<bool> DialogResult;

        /// <summary>
        /// The view calls this to close the dialog; it passes the result to DialogResult, or does
        /// nothing when no one listens.
        /// </summary>
        public void Return(bool result)
        {
            if (DialogResult != null)
                DialogResult(result);
        }

        #endregion
    }

    public class SelectParameterFromSource : INotifyPropertyChanged {
        private bool selected;
        private int? numberSelectedStations;

        public Parameter Parameter { get; set; }
        public ObservableCollection<SelectedStation> Stations { get; set; }
        public int NumberOfStations { get; set; }

        public SelectParameterFromSource()
        {
            Stations = new ObservableCollection<SelectedStation>();
        }

        /// <summary>
        /// A change notifies before 0 is turned into null, so handlers reading during the event see
        /// 0 and later readers see null; setting 0 again then counts as a change and notifies once
        /// more.
        /// </summary>
        public int? NumberSelectedStations {
            get
            {
                return numberSelectedStations;
            }
            set
            {
                if (numberSelectedStations != value)
                {
                    numberSelectedStations = value;
                    OnPropertyChanged("NumberSelectedStations");
                    if (numberSelectedStations == 0)
                        numberSelectedStations = null;
                }
            }
        }

        /// <summary>
        /// Notifies on every set, even when the value is unchanged.
        /// </summary>
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
                OnPropertyChanged("Selected");
            }
        }
        #region INotifyPropertyChanged Membres

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

    }
}
