/*
 * Loads every monitoring location on a worker thread and shows them as LocationContainer items the
 * user can mark, in single-select or multi-select mode. Callers may request a preselection at any
 * time. While loading, the request is parked in the locked selection list and setLoadingSelections
 * applies it once the containers exist. Otherwise it is applied to DataSources at once. On OK the
 * marked locations are copied to SelectedSources and DialogResult(true) is raised; Cancel raises
 * DialogResult(false).
 */
namespace ValroDor.Client.WPF.CommonDialogs {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using Microsoft.Practices.Composite.Wpf.Commands;
    using System.Windows.Threading;
    using Galretor.Controls.Utilities;
    using System.Threading;
    using ValroDor.Topology.Domain;
    using ValroDor.Client.Proxy.DataServiceProxy;


    public partial class MonitoringLocationSelecter : UserControl, IDialog, INotifyPropertyChanged {
        private CollectionViewSource sourcesView;
        private bool singleSelectMode;
        private ObservableCollection<LocationContainer> dataSources;
        private bool loading;
        private List<MonitoringLocation> selectedSources;
        /// <summary>
        /// The thread that constructed the control; the worker thread hands the loaded collection
        /// to SourcesView through it.
        /// </summary>
        private Dispatcher uiDispathcer;
        private LocationContainer currentSelection;
        /// <summary>
        /// Pending preselection, written by the setters and read on the loader thread, hence the
        /// locks around it.
        /// </summary>
        private List<MonitoringLocation> selection;

        public CollectionViewSource SourcesView {
            get { return sourcesView; }
            set { sourcesView = value; }
        }

        public ObservableCollection<LocationContainer> DataSources {
            get { return dataSources; }
            set { dataSources = value; }
        }

        public bool Loading {
            get {
                return loading;
            }
            set {
                if (loading != value) {
                    loading = value;
                    OnPropertyChanged("Loading");
                }
            }
        }

        public List<MonitoringLocation> SelectedSources {
            get { return selectedSources; }
            set { selectedSources = value; }
        }

        public DelegateCommand<object> Ok { get; private set; }
        public DelegateCommand<object> Cancel { get; private set; }

        public MonitoringLocationSelecter() {
            InitializeComponent();
            uiDispathcer = Dispatcher.CurrentDispatcher;
            SourcesView = new CollectionViewSource();
            // Bindings in the view resolve against this instance, so Loading, SourcesView, Ok and
            // Cancel are reachable by name.
            DataContext = this;
            selection = new List<MonitoringLocation>();
            Ok = new DelegateCommand<object>(ok);
            Cancel = new DelegateCommand<object>(cancel);
        }

        public void LoadSources() {
            // Set before the thread starts so selection calls made during the load take the
            // deferred path.
            Loading = true;
            new Thread(loadSources).Start();
        }

        /// <summary>
        /// Fetches all locations, wraps each as unselected, closes the client and applies the
        /// pending selection. It then synchronously swaps the source on the UI thread and raises
        /// SourcesView so the list refreshes.
        /// </summary>
        private void loadSources() {
            DataServiceClient dataServiceClient = null;
            try {
            dataServiceClient = new DataServiceClient();
            IList<MonitoringLocation> loadedLocations = dataServiceClient.GetAllMonitoringLocations();
            DataSources = new ObservableCollection<LocationContainer>(
                loadedLocations.Select(p => new LocationContainer { ContaindedLocation = p, Selected = false })
                );
            dataServiceClient.Close();
            setLoadingSelections();
            Action a = () => {
                SourcesView.Source = DataSources;
                OnPropertyChanged("SourcesView");
            };
            uiDispathcer.Invoke(a);
            }
            catch (Exception) {
                if (dataServiceClient != null) dataServiceClient.Abort();
            }
            finally {
                // Cleared on both success and failure.
                Loading = false;
            }
        }

        public void SetSingleSelectSource(MonitoringLocation loc) {
            singleSelectMode = true;
            if (loading) {
                // A null loc is stored as a one-element list; setLoadingSelections skips null
                // entries.
                lock (selection) selection = new List<MonitoringLocation> { loc };
            }
            else {
                unselectAll();
                if (loc != null) {
                    // Matching is by Id. With loc.Id 5, the container whose location has Id 5 is
                    // marked and becomes currentSelection; if none matches, everything stays
                    // unmarked.
                    var selected = DataSources.Where(p => p.ContaindedLocation.Id == loc.Id);
                    if (selected.Count() > 0) {
                        selected.First().Selected = true;
                        currentSelection = selected.First();
                    }
                }
            }
        }

        public void SetSelectedSources(IList<MonitoringLocation> selected) {
            singleSelectMode = false;
            if (loading) {
                lock (selection) selection = selected.ToList();
            }
            else {
                unselectAll();
                // Pairs every container with every requested location and keeps pairs with equal
                // Id. With 3 containers and 2 requests that is 6 pairs checked; a container
                // matched twice is just set true twice.
                var selectedS = DataSources.SelectMany(p => selected,
                    (p, ts) => new { p, ts }).Where(e => e.p.ContaindedLocation.Id == e.ts.Id).Select(e => e.p);
                foreach (var s in selectedS) s.Selected = true;
            }
        }

        private void setLoadingSelections() {
            lock (selection) {
                if (selection != null) {
                    var selectedSelectables = DataSources.SelectMany(p => selection,
                       (p, ts) => new { p, ts }).Where(e => e.ts != null && e.p.ContaindedLocation.Id == e.ts.Id).Select(e => e.p);
                    // Only in single-select mode does the first match become currentSelection,
                    // which a later double-click clears.
                    if (singleSelectMode && selectedSelectables.Count() > 0) currentSelection = selectedSelectables.First();
                    foreach (var s in selectedSelectables) s.Selected = true;
                }
            }
        }

        private void unselectAll() {
            foreach (var loc in DataSources) loc.Selected = false;
        }

        private void selectedChanged(LocationContainer newSelected) {
            if (currentSelection != newSelected) {
                currentSelection.Selected = false;
                currentSelection = newSelected;
            }
        }

        private void ok(object obj) {
            // Built from the marks at click time, in DataSources order.
            SelectedSources = DataSources.Where(p => p.Selected).Select(p => p.ContaindedLocation).ToList();
            returnDialog(true);
        }

        private void cancel(object obj) {
            returnDialog(false);
        }

        private void returnDialog(bool result) {
            if (DialogResult != null) DialogResult(result);
        }
        public event Action<bool> DialogResult;
        public void Return(bool result) { }

        private void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A double-click toggles the mark of the list's selected item. In single-select mode it
        /// first clears the previous current item, so at most one item stays marked.
        /// </summary>
        private void ListBoxSources_DoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            ListBox lb = (ListBox)sender;
            if (lb.SelectedItem != null)
                if (lb.SelectedItem is LocationContainer) {
                    LocationContainer lc = (LocationContainer)lb.SelectedItem;
                    if (singleSelectMode) {
                        if (currentSelection != null && currentSelection != lc) currentSelection.Selected = false;
                        currentSelection = lc;
                    }
                    // Double-clicking the current item again in single-select mode unmarks it,
                    // though it remains currentSelection.
                    lc.Selected = !((LocationContainer)lb.SelectedItem).Selected;
                }
        }
    }
}
