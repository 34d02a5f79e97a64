/*
 * Lets the user pick time series, each a station and source pair measured for a parameter, from
 * the full list fetched from the data service on a worker thread. The loaded series are grouped
 * two ways: station groups holding their parameters, and parameter groups holding their stations.
 * One grouping is shown at a time, as a master list of groups plus a detail list bound to the
 * current group's items. Per-item Selected flags hold the choice, and switching modes rebuilds the
 * result from the current grouping and replays it onto the other grouping's flags. Worker threads
 * touch controls only through the dispatcher captured in the constructor, and OK or Cancel end by
 * raising SelectionCompleted with true or false.
 */
namespace ValroDor.Client.WPF.CommonDialogs {
    using System;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Threading;
    using ValroDor.Client.Proxy.DataServiceProxy;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ValroDor.TimeSeries.Domain;
    using System.Linq;
    using System.Globalization;

    /// <summary>
    /// Interaction logic for TimeSerieWithParameterSelecter.xaml
    /// </summary>
    public partial class TimeSerieWithParameterSelecter : UserControl, INotifyPropertyChanged {

        #region Main Properties and Constructor

        /// <summary>
        /// Wraps StationGroup once a load finishes; its view's current item is the station whose
        /// parameters the detail list shows in station mode.
        /// </summary>
        private CollectionViewSource _vsStations;
        public CollectionViewSource VSStations {
            get { return _vsStations; }
            set { _vsStations = value; }
        }

        /// <summary>
        /// Wraps ParameterGroup; its view's current item decides what GroupStations returns in
        /// parameter mode.
        /// </summary>
        private CollectionViewSource _vsParameters;
        public CollectionViewSource VSParameters {
            get { return _vsParameters; }
            set { _vsParameters = value; }
        }

        /// <summary>
        /// Output of buildFinalList, read by the caller after SelectionCompleted(true) and by the
        /// Sink methods to carry the choice across a mode switch.
        /// </summary>
        private IList<TimeSerie> _selectedTimeSeries;
        public IList<TimeSerie> SelectedTimeSeries {
            get { return _selectedTimeSeries; }
            set { _selectedTimeSeries = value; }
        }

        /// <summary>
        /// Raw series from the service; loadTimeSeries derives both groupings from it, so every
        /// series appears in each grouping.
        /// </summary>
        private IList<TimeSerie> _allTimeSeries;
        public IList<TimeSerie> AllTimeSeries {
            get { return _allTimeSeries; }
            set { _allTimeSeries = value; }
        }

        /// <summary>
        /// One entry per distinct station and source pair, each holding the parameters measured
        /// there.
        /// </summary>
        private IList<GroupByStation> _stationGroup;
        public IList<GroupByStation> StationGroup {
            get { return _stationGroup; }
            set { _stationGroup = value; }
        }

        /// <summary>
        /// One entry per parameter unit id, each holding the stations that measure it.
        /// </summary>
        private IList<GroupByParameter> _parameterGroup;
        public IList<GroupByParameter> ParameterGroup {
            get { return _parameterGroup; }
            set { _parameterGroup = value; }
        }

        /// <summary>
        /// Swaps the detail list's item template between single and multi-select variants. The
        /// detail list is ListBoxParameters in station mode and ListBoxStations otherwise; nothing
        /// happens when the value is unchanged.
        /// </summary>
        private bool _singleSelect;
        public bool SingleSelect {
            get {
                return _singleSelect;
            }
            set {
                if (_singleSelect != value) {
                    _singleSelect = value;
                    if (_singleSelect) {
                        if (_filterByStations)
                            ListBoxParameters.ItemTemplate = (DataTemplate)FindResource("SingleSelectParameter");
                        else
                            ListBoxStations.ItemTemplate = (DataTemplate)FindResource("SingleSelectStation");
                    }
                    else {
                        if (_filterByStations)
                            ListBoxParameters.ItemTemplate = (DataTemplate)FindResource("SelectParameter");
                        else
                            ListBoxStations.ItemTemplate = (DataTemplate)FindResource("SelectStation");
                    }

                }
            }
        }

        /// <summary>
        /// Detail source in station mode, bound by path from ListBoxParameters. Returns null before
        /// the views exist or when no station is current, which leaves the list empty; its change
        /// notice comes from viewStations_CurrentChanged.
        /// </summary>
        public IList<SelectedParameter> GroupParameter {
            get {
                if(VSStations != null && VSStations.View.CurrentItem != null)
                    return ((GroupByStation)VSStations.View.CurrentItem).Parameters;
                return null;
            }
        }

        /// <summary>
        /// Detail source in parameter mode, bound by path from ListBoxStations; null before loading
        /// or with no current parameter, and re-read when viewParameters_CurrentChanged raises its
        /// notice.
        /// </summary>
        public IList<SelectedStation> GroupStations {
            get {
                if (VSParameters != null && VSParameters.View.CurrentItem != null)
                    return ((GroupByParameter)VSParameters.View.CurrentItem).Stations;
                return null;
            }
        }

        /// <summary>
        /// Each assignment queues a refilter of ListBoxStations' view; the search box reaches this
        /// property through setFilterTextBox or FilterText.
        /// </summary>
        private string _stationFilter;
        public string StationFilter {
            get {
                return _stationFilter;
            }
            set {
                _stationFilter = value;
                filterStations();
            }
        }

        /// <summary>
        /// Each assignment queues a refilter of ListBoxParameters' view.
        /// </summary>
        private string _parameterFilter;
        public string ParameterFilter {
            get { 
                return _parameterFilter; 
            }
            set { 
                _parameterFilter = value;
                filterParameters();
            }
        }

        /// <summary>
        /// The search box's text filters the list of groups shown on the left: the stations in
        /// station mode, the parameters in parameter mode.
        /// </summary>
        private string _filterText;
        /// <summary>
        /// Routes the text to whichever filter belongs to the group list of the current mode, so
        /// that setter's refilter follows.
        /// </summary>
        public string FilterText {
            get { return _filterText; }
            set {
                _filterText = value;
                if (_filterByStations) StationFilter = value; else ParameterFilter = value;
            }
        }

        /// <summary>
        /// Set at the start of loadTimeSeries. Once set, SetSelectedTSeries no longer starts a
        /// load, and if the groups are not built yet, loadTimeSeries applies the caller's list
        /// itself when grouping ends.
        /// </summary>
        private bool _hasLoaded = false;
        /// <summary>
        /// True means station mode: ListBoxStations lists station groups and ListBoxParameters the
        /// current station's parameters; false swaps both roles. Only toogleThread flips it.
        /// </summary>
        private bool _filterByStations = true;

        /// <summary>
        /// Holds the most recent background thread started for loading or mode switching; OK uses a
        /// local thread instead.
        /// </summary>
        private Thread _workThread;
        /// <summary>
        /// Captured in the constructor, which runs on the UI thread; worker threads use it with
        /// Invoke, which blocks until the delegate has run there.
        /// </summary>
        private Dispatcher _uidDispatcher;
        private bool _loading;
        public bool Loading {
            get { return _loading; }
            // Also disables the mode toggle while work runs, so a switch cannot start over
            // half-built data; the notice lets bindings show progress.
            set {
                _loading = value;
                btnStationToogle.IsEnabled = !value;
                OnPropertyChanged("Loading");
            }
        }

        public TimeSerieWithParameterSelecter() {
            InitializeComponent();
            _uidDispatcher = Dispatcher.CurrentDispatcher;
            // Makes the string binding paths GroupParameter, GroupStations and the filter
            // properties resolve against this control.
            this.DataContext = this;
        }

        /// <summary>
        /// Raised on the UI thread with true after OK once SelectedTimeSeries is built, or with
        /// false on Cancel, which leaves SelectedTimeSeries untouched.
        /// </summary>
        public event Action<bool> SelectionCompleted;

        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            // Starts the first load only outside the designer, with no groups yet and no load
            // running; a later Loaded only refreshes the station list. SetSelectedTSeries also
            // calls this with null arguments.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this) && StationGroup == null && !Loading) {
                Loading = true;
                _workThread = new Thread(loadTimeSeries);
                _workThread.Start();
            }
            else if (StationGroup != null) {
                ListBoxStations.Items.Refresh();
            }

        }

        /// <summary>
        /// Reloads unconditionally, unlike the Loaded handler; the new groups replace the old ones
        /// together with their Selected flags.
        /// </summary>
        public void LoadData() {
            Loading = true;
            _workThread = new Thread(loadTimeSeries);
            _workThread.Start();
        }

        private void CancelClick(object sender, RoutedEventArgs e) {
            if (SelectionCompleted != null)
                SelectionCompleted(false);
        }

        private void OkClick(object sender, RoutedEventArgs e) {
            // The result is built off the UI thread; Loading stays true until
            // buildFinalListAndClose clears it.
            Loading = true;
            var workThread = new Thread(buildFinalListAndClose);
            workThread.Start();
        }

        #endregion

        #region Timeseries Selection

        /// <summary>
        /// Series the caller wants marked; kept so a load still running can apply them once the
        /// groups exist.
        /// </summary>
        IList<TimeSerie> _callerTimeSeries;
        /// <summary>
        /// Three cases: nothing loaded yet starts a load that applies the list; built groups get it
        /// now; a load already running applies it when grouping ends.
        /// </summary>
        public void SetSelectedTSeries(IList<TimeSerie> selectedTS) {
            _callerTimeSeries = selectedTS;
            if(!_hasLoaded)
                UserControl_Loaded(null,null);
            else if(StationGroup != null)
                setSelectedTimeSeries();
        }

        /// <summary>
        /// Marks only the grouping of the current mode, clearing every flag in it first so series
        /// missing from the caller's list lose their mark.
        /// </summary>
        public void setSelectedTimeSeries() {
            if (_filterByStations)
            {
                foreach (var group in StationGroup) {
                    foreach (var p in group.Parameters) {
                        p.Selected = false;
                    }
                }
                // Cross-joins each station group with every caller series and every parameter of
                // the group, keeping parameters where station id, source id and parameter unit id
                // all match. For example a series with station 5, source 2 and parameter unit 7
                // marks parameter 7 in the group for station 5 of source 2.
                var selectedParameters = StationGroup
                                                .SelectMany(p => _callerTimeSeries, (p, ts) => new { p, ts })
                                                .SelectMany(e => e.p.Parameters, (e, par) => new { e, par })
                                                .Where(e => e.e.p.Station.StationID == e.e.ts.Station.Id
                                                            && e.e.p.Station.DomainID == e.e.ts.Source.Id
                                                            && e.par.ParameterUnitID == e.e.ts.Parameter.Id)
                                                .Select(e => e.par);

                foreach (var par in selectedParameters) {
                    par.Selected = true;
                }
            }
            else
            {
                foreach (var parameterGroup in ParameterGroup) {
                    foreach (var station in parameterGroup.Stations) {
                        station.Selected = false;
                    }
                }
                // Same join from the parameter side: a station item is marked when its own station
                // and source ids and its group's parameter unit id match a caller series.
                var selectedParameters = ParameterGroup
                                                .SelectMany(par => _callerTimeSeries, (par, ts) => new { par, ts })
                                                .SelectMany(e => e.par.Stations, (e, st) => new { e, st })
                                                .Where(e => e.e.par.Parameter.ParameterUnitID == e.e.ts.Parameter.Id
                                                            && e.st.DomainID == e.e.ts.Source.Id
                                                            && e.st.StationID == e.e.ts.Station.Id
                                                            )
                                                .Select(e => e.st);

                foreach (var station in selectedParameters) {
                    station.Selected = true;
                }
            }
        }

        public void LoadTimeSeries(bool singleSelect) {
            btnStationToogle.IsEnabled = true;
            // The setter does nothing when the value is unchanged, so the next lines set the
            // station-mode single-select template again explicitly.
            SingleSelect = singleSelect;
            if (SingleSelect && _filterByStations)
                ListBoxParameters.ItemTemplate = (DataTemplate)FindResource("SingleSelectParameter");
            Loading = true;

            _workThread = new Thread(loadTimeSeries);
            _workThread.Start();
        }

        /// <summary>
        /// Runs on a worker thread. Fetches all series, builds both groupings, applies any caller
        /// selection, then creates the views on the UI thread; Loading is cleared in every outcome.
        /// </summary>
        public void loadTimeSeries() {
            bool failed = false;
            try {
                _hasLoaded = true;
                var client = new DataServiceClient();
                AllTimeSeries = client.GetTimeSeriesWithMonitoringStations();
                client.Close();
                // Keyed by station id and source id joined with an underscore, so one station id
                // under two sources gives two groups, e.g. "5_2" and "5_3". Station fields come
                // from the group's first series; the display name is source name, a space, then
                // station full name.
                StationGroup = AllTimeSeries
                                .GroupBy(p => p.Station.Id.ToString() + "_" + p.Source.Id.ToString())
                                .Select(g => new GroupByStation {
                                    Station = new SelectedStation() {
                                        DomainID = g.First().Source.Id,
                                        StationID = g.First().Station.Id,
                                        StationName = g.First().Source.Name + " " + g.First().Station.FullName,
                                        LocationName = g.First().Station.Location.Name,
                                        SourceName = g.First().Source.Name,
                                        MSCodeName = g.First().Station.StationCode,
                                    },
                                    Parameters = g.Select(pp => new SelectedParameter() {
                                        TimeSerieId = pp.Id,
                                        ParameterUnitID = pp.Parameter.Id,
                                        ParameterName = pp.Parameter.FullName,
                                        PID = pp.Parameter.Parameter.Id,
                                    }).ToList()
                                }).ToList();
                // Keyed by parameter unit id; each station entry keeps its own series id, so a
                // marked station maps back to exactly one series.
                ParameterGroup = AllTimeSeries
                                .GroupBy(p => p.Parameter.Id)
                                .Select(g => new GroupByParameter {
                                    Parameter = new SelectedParameter() {
                                        ParameterUnitID = g.Key,
                                        ParameterName = g.First().Parameter.FullName,
                                        PID = g.First().Parameter.Parameter.Id,
                                    },
                                    Stations = g.Select(pp => new SelectedStation() {
                                        TimeSerieId = pp.Id,
                                        DomainID = pp.Source.Id,
                                        StationID = pp.Station.Id,
                                        StationName = pp.Source.Name + " " + pp.Station.FullName,
                                        LocationName = pp.Station.Location.Name,
                                        SourceName = pp.Source.Name,
                                        MSCodeName = pp.Station.StationCode,
                                    }).ToList()
                                }).ToList();

                // Runs before the views exist, so the flags are already set when the lists first
                // render.
                if(_callerTimeSeries != null)
                    setSelectedTimeSeries();
                // The CollectionViewSources are created on the UI thread and bindings are notified
                // from there.
                _uidDispatcher.Invoke(new Action(() => updateColectionSources()));
            }
            catch (Exception) {
                // Any failure during fetch or grouping lands here; the message is shown through
                // the UI thread.
                failed = true;
                _uidDispatcher.Invoke(new Action(() => {
                    Dialogs.Current.ShowErrorMessage("Unable to retreive time series from server");
                }));
            }
            finally {
                // Setting Loading to false re-enables the toggle, so after a failure it is
                // disabled again straight away, leaving no mode switch over missing data.
                if (failed)
                    _uidDispatcher.Invoke(new Action(() => {
                        Loading = false;
                        btnStationToogle.IsEnabled = false;
                    }));
                else
                    _uidDispatcher.Invoke(new Action(() => { Loading = false; }));
            }
        }

        /// <summary>
        /// Builds fresh views on every call and attaches a CurrentChanged handler to each new view.
        /// </summary>
        public void updateColectionSources() {
            VSParameters = new CollectionViewSource();
            VSParameters.Source = ParameterGroup;
            VSParameters.View.CurrentChanged += viewParameters_CurrentChanged;
            VSStations = new CollectionViewSource();
            VSStations.Source = StationGroup;
            VSStations.View.CurrentChanged += viewStations_CurrentChanged;
            OnPropertyChanged("VSParameters");
            OnPropertyChanged("VSStations");

            // Raises GroupParameter once so the detail list picks up the first current station
            // without waiting for a selection change.
            viewStations_CurrentChanged(null, null);
        }

        /// <summary>
        /// Current station changed: bindings on GroupParameter re-read the detail list.
        /// </summary>
        public void viewStations_CurrentChanged(object sender, EventArgs e) {
            OnPropertyChanged("GroupParameter");
        }

        /// <summary>
        /// Current parameter changed: bindings on GroupStations re-read the detail list.
        /// </summary>
        public void viewParameters_CurrentChanged(object sender, EventArgs e) {
            OnPropertyChanged("GroupStations");
        }

        /// <summary>
        /// Runs on the worker thread started by OkClick; Loading is cleared before the event is
        /// raised, both on the UI thread.
        /// </summary>
        public void buildFinalListAndClose() {
            buildFinalList();
            _uidDispatcher.Invoke(new Action(() => Loading = false));
            if(SelectionCompleted != null)
                _uidDispatcher.Invoke(new Action(() => SelectionCompleted(true)));
        }

        /// <summary>
        /// The result always comes from the grouping of the current mode; the other grouping's
        /// flags are only brought in line by a mode switch.
        /// </summary>
        public void buildFinalList() {
            if (_filterByStations)
                finalListFromStations();
            else
                finalListFromParameters();
        }

        /// <summary>
        /// In single select the flags are ignored: the result is the current station group and
        /// current parameter of the two list views, read on the UI thread, giving zero or one
        /// series. Otherwise every marked parameter across all station groups becomes one series,
        /// in group order, with Unit carrying the parameter name; with no groups loaded
        /// SelectedTimeSeries keeps its previous value.
        /// </summary>
        public void finalListFromStations() {
            if (SingleSelect) {
                SelectedTimeSeries = new List<TimeSerie>();
                GroupByStation group = null;
                SelectedParameter parameter = null;
                _uidDispatcher.Invoke(new Action(() => {
                    ICollectionView viewStation = CollectionViewSource.GetDefaultView(ListBoxStations.ItemsSource);
                    ICollectionView viewParameter = CollectionViewSource.GetDefaultView(ListBoxParameters.ItemsSource);
                    group = (GroupByStation)viewStation.CurrentItem;
                    parameter = (SelectedParameter)viewParameter.CurrentItem;
                }));
                // StationCode here carries a display label, station name plus parameter name,
                // rather than the code from the service.
                if (group != null && parameter != null)
                    SelectedTimeSeries.Add(new TimeSerie {
                        Id = parameter.TimeSerieId,
                        Source = new DataSource {
                            Id = group.Station.DomainID,
                            Name = group.Station.SourceName,
                        },
                        Parameter = new ParameterUnits {
                            Id = parameter.ParameterUnitID,
                            Parameter = new Parameter { Id = parameter.PID }
                        },
                        Station = new ValroDor.Topology.Domain.MonitoringStation {
                            Id = group.Station.StationID,
                            StationCode = group.Station.StationName + " " + parameter.ParameterName
                        }
                    });
            }
            else if (StationGroup != null)
                SelectedTimeSeries = StationGroup
                    .SelectMany(l => l.Parameters, (stationGroup, parameter) => new { stationGroup, parameter })
                    .Where(helper => helper.parameter.Selected)
                    .Select(helper => new TimeSerie {
                        Id = helper.parameter.TimeSerieId,
                        Source = new DataSource {
                            Id = helper.stationGroup.Station.DomainID,
                            Name = helper.stationGroup.Station.SourceName,
                        },
                        Parameter = new ParameterUnits {
                            Id = helper.parameter.ParameterUnitID,
                            Parameter = new Parameter { Id = helper.parameter.PID },
                            Unit = helper.parameter.ParameterName
                        },
                        Station = new ValroDor.Topology.Domain.MonitoringStation {
                            Id = helper.stationGroup.Station.StationID,
                            StationCode = helper.stationGroup.Station.StationName + " " + helper.parameter.ParameterName
                        }
                    }).ToList();
        }

        /// <summary>
        /// Mirror of finalListFromStations for parameter mode: single select uses the current
        /// parameter group and the current station item; multi select turns every marked station
        /// into one series, in parameter group order.
        /// </summary>
        public void finalListFromParameters() {
            if (SingleSelect) {
                SelectedTimeSeries = new List<TimeSerie>();
                GroupByParameter group = null;
                SelectedStation station = null;
                _uidDispatcher.Invoke(new Action(() => {
                    ICollectionView viewStation = CollectionViewSource.GetDefaultView(ListBoxStations.ItemsSource);
                    ICollectionView viewParameter = CollectionViewSource.GetDefaultView(ListBoxParameters.ItemsSource);
                    group = (GroupByParameter)viewParameter.CurrentItem;
                    station = (SelectedStation)viewStation.CurrentItem;
                }));
                // Both reads must have found a current item, otherwise the result stays an empty
                // list.
                if (group != null && station != null)
                    SelectedTimeSeries.Add(new TimeSerie {
                        Id = station.TimeSerieId,
                        Source = new DataSource {
                            Id = station.DomainID,
                            Name = station.SourceName,
                        },
                        Parameter = new ParameterUnits {
                            Id = group.Parameter.ParameterUnitID,
                            Parameter = new Parameter { Id = group.Parameter.PID }
                        },
                        Station = new ValroDor.Topology.Domain.MonitoringStation {
                            Id = station.StationID,
                            StationCode = station.StationName + " " + group.Parameter.ParameterName
                        }
                    });
            }
            else if (ParameterGroup != null)
                SelectedTimeSeries = ParameterGroup
                    .SelectMany(l => l.Stations, (parameter, station) => new { parameter, station })
                    .Where(helper => helper.station.Selected)
                    .Select(helper => new TimeSerie {
                        Id = helper.station.TimeSerieId,
                        Source = new DataSource {
                            Id = helper.station.DomainID,
                            Name = helper.station.SourceName,
                        },
                        Station = new ValroDor.Topology.Domain.MonitoringStation {
                            Id = helper.station.StationID,
                            StationCode = helper.station.StationName + " " + helper.parameter.Parameter.ParameterName
                        },
                        Parameter = new ParameterUnits {
                            Id = helper.parameter.Parameter.ParameterUnitID,
                            Unit = helper.parameter.Parameter.ParameterName,
                            Parameter = new Parameter { Id = helper.parameter.Parameter.PID }
                        }
                    }).ToList();
        }

        /// <summary>
        /// Loading is set before the thread starts, so the toggle is disabled before any work
        /// begins.
        /// </summary>
        public void StationToogleClick(object sender, RoutedEventArgs e) {
            _workThread = new Thread(toogleThread);
            Loading = true;
            _workThread.Start();
        }

        /// <summary>
        /// Replays the choice onto the target grouping, then rewires the lists on the UI thread.
        /// Invoke is synchronous, so the mode flag flips only after the swap; each set method
        /// clears Loading itself.
        /// </summary>
        public void toogleThread() {
            if (_filterByStations && ParameterGroup != null) {
                SinkParameters();
                _uidDispatcher.Invoke(new Action(() => setFilterByParameters()));
            }
            else if (StationGroup != null) {
                SinkStations();
                _uidDispatcher.Invoke(new Action(() => setFilterByStations()));
            }
            _filterByStations = !_filterByStations;
        }

        /// <summary>
        /// Puts the groups in ListBoxParameters, fed by VSParameters, and binds ListBoxStations to
        /// GroupStations. The two docked panels trade places, so the group list always sits in
        /// TStations and the detail list in TParameters.
        /// </summary>
        public void setFilterByParameters() {
            if (SingleSelect)
                ListBoxStations.ItemTemplate = (DataTemplate)FindResource("SingleSelectStation");
            else
                ListBoxStations.ItemTemplate = (DataTemplate)FindResource("SelectStation");

            ListBoxParameters.ItemTemplate = (DataTemplate)FindResource("ParameterGroup");
            ListBoxParameters.ItemsSource = VSParameters.View;
            Binding binding = new Binding();
            binding.Path = new PropertyPath("GroupStations");
            ListBoxStations.SetBinding(ListBox.ItemsSourceProperty, binding);
            TStations.Content = DockParameters;
            TParameters.Content = DockStaions;
            btnStationToogle.ToolTip = "Filtering by parameter";
            Loading = false;
        }

        /// <summary>
        /// Reverse of setFilterByParameters: ListBoxStations shows station groups from VSStations
        /// and ListBoxParameters binds to GroupParameter.
        /// </summary>
        public void setFilterByStations() {
            if(SingleSelect)
                ListBoxParameters.ItemTemplate = (DataTemplate)FindResource("SingleSelectParameter");
            else
                ListBoxParameters.ItemTemplate = (DataTemplate)FindResource("SelectParameter");

            ListBoxStations.ItemTemplate = (DataTemplate)FindResource("StationGroup");
            ListBoxStations.ItemsSource = VSStations.View;
            Binding binding = new Binding();
            binding.Path = new PropertyPath("GroupParameter");
            ListBoxParameters.SetBinding(ListBox.ItemsSourceProperty, binding);
            TStations.Content = DockStaions;
            TParameters.Content = DockParameters;
            btnStationToogle.ToolTip = "Filtering by station";
            Loading = false;
        }

        /// <summary>
        /// buildFinalList still runs in station mode here, since the flag flips later, so
        /// SelectedTimeSeries holds the station-mode choice, in single select the current pair.
        /// Each series then marks its station inside the matching parameter group; First() finds a
        /// match because both groupings come from the same load.
        /// </summary>
        public void SinkParameters() {
            buildFinalList();
            foreach (var l1 in ParameterGroup) {
                foreach (var l2 in l1.Stations) {
                    l2.Selected = false;
                }
            }

            // For example three series with parameter unit 7 at stations 5, 6 and 9 form one entry
            // with three stations.
            var parametersGroup = SelectedTimeSeries.GroupBy(p => p.Parameter.Id)
                .Select(g => new { parID = g.Key, stations = g });

            foreach (var entry in parametersGroup) {
                GroupByParameter par = ParameterGroup.Where(p => p.Parameter.ParameterUnitID == entry.parID).First();
                foreach (var ts in entry.stations) {
                    SelectedStation st = par.Stations.Where(p => p.StationID == ts.Station.Id && p.DomainID == ts.Source.Id).First();
                    st.Selected = true;
                }
            }
        }

        /// <summary>
        /// Mirror of SinkParameters: the parameter-mode choice is grouped by station and source,
        /// joined with a space, e.g. "5 2", and each series marks its parameter in the matching
        /// station group.
        /// </summary>
        public void SinkStations() {
            buildFinalList();
            foreach (var l1 in StationGroup) {
                foreach (var l2 in l1.Parameters) {
                    l2.Selected = false;
                }
            }

            var stationsGroup = SelectedTimeSeries.GroupBy(p => p.Station.Id.ToString() + " " + p.Source.Id.ToString())
                        .Select(g => new { Station = g.First().Station.Id, Source = g.First().Source.Id, Pars = g });

            foreach (var stGroup in stationsGroup) {
                GroupByStation st = StationGroup.Where(p => p.Station.DomainID == stGroup.Source && p.Station.StationID == stGroup.Station).First();

                foreach (var par in stGroup.Pars) {
                    SelectedParameter p = st.Parameters.Where(p1 => p1.ParameterUnitID == par.Parameter.Id).First();
                    p.Selected = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Clicking a list points the search box at that list's filter.
        /// </summary>
        public void ListBoxParameters_MouseDown(object sender, MouseButtonEventArgs e) {
            setFilterTextBox("ParameterFilter");
        }

        public void ListBoxStations_MouseDown(object sender, MouseButtonEventArgs e) {
            setFilterTextBox("StationFilter");
        }

        /// <summary>
        /// The PropertyChanged trigger pushes every keystroke into the filter property, each one
        /// queueing a refilter.
        /// </summary>
        public void setFilterTextBox(string parameterName) {
            Binding binding = new Binding();
            binding.Path = new PropertyPath(parameterName);
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            txbSerach.SetBinding(TextBox.TextProperty, binding);
        }

        #region FilterListboxes

        private delegate void FilterDelegate();

        /// <summary>
        /// Queued at ApplicationIdle, so the refilter runs once the dispatcher is idle, after
        /// pending binding and layout work, rather than inside the setter.
        /// </summary>
        public void filterStations() {
            ListBoxStations.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle, new FilterDelegate(filterStationsWorker));
        }

        /// <summary>
        /// The list holds station groups in station mode and single stations otherwise, so the
        /// predicate is chosen to match that item type; an empty filter removes filtering. The view
        /// is null while ItemsSource is unset, e.g. before a load.
        /// </summary>
        public void filterStationsWorker() {
            ICollectionView viewStation = CollectionViewSource.GetDefaultView(ListBoxStations.ItemsSource);
            if (viewStation != null) {
                if (_filterByStations)
                    viewStation.Filter = StationFilter == string.Empty ? null : new Predicate<object>(filterStationsGroupCallback);
                else
                    viewStation.Filter = StationFilter == string.Empty ? null : new Predicate<object>(filterStationsCallback);
            }
        }

        /// <summary>
        /// Case-insensitive substring match on the group's display name: filter "Riv" matches
        /// "North River" since both sides are lowercased.
        /// </summary>
        public bool filterStationsGroupCallback(object stationGroup) {
            var st = (GroupByStation)stationGroup;
            if (st != null && StationFilter != null && st.Station.StationName.ToLower(CultureInfo.CurrentCulture).Contains(StationFilter.ToLower(CultureInfo.CurrentCulture)))
                return true;
            return false;
        }

        /// <summary>
        /// Same match on a single station's display name, used in parameter mode.
        /// </summary>
        public bool filterStationsCallback(object stationGroup) {
            var st = (SelectedStation)stationGroup;
            if (st != null && StationFilter != null && st.StationName.ToLower(CultureInfo.CurrentCulture).Contains(StationFilter.ToLower(CultureInfo.CurrentCulture)))
                return true;
            return false;
        }

        public void filterParameters() {
            ListBoxParameters.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle, new FilterDelegate(filterParametersWorker));
        }

        /// <summary>
        /// The parameter list holds parameter groups in parameter mode and single parameters in
        /// station mode, so the predicate follows the mode; an empty filter removes filtering.
        /// </summary>
        public void filterParametersWorker() {
            ICollectionView viewParameter = CollectionViewSource.GetDefaultView(ListBoxParameters.ItemsSource);
            if (viewParameter == null)
                return;
            if (!_filterByStations)
                viewParameter.Filter = _parameterFilter == string.Empty ? null : new Predicate<object>(filterParametersGroupCallback);
            else
                viewParameter.Filter = _parameterFilter == string.Empty ? null : new Predicate<object>(filterParametersCallback);
        }

        /// <summary>
        /// Case-insensitive substring match on a parameter group's name.
        /// </summary>
        public bool filterParametersGroupCallback(object stationGroup) {
            var st = (GroupByParameter)stationGroup;
            if (st != null && ParameterFilter != null && st.Parameter.ParameterName.ToLower(CultureInfo.CurrentCulture).Contains(ParameterFilter.ToLower()))
                return true;
            return false;
        }

        /// <summary>
        /// Same match on a single parameter's name, used in station mode.
        /// </summary>
        public bool filterParametersCallback(object stationGroup) {
            var st = (SelectedParameter)stationGroup;
            if (st != null && ParameterFilter != null && st.ParameterName.ToLower(CultureInfo.CurrentCulture).Contains(ParameterFilter.ToLower()))
                return true;
            return false;
        }
        #endregion
        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Occura quando uma proriedade é alterada
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifica que alguma propriedade foi alterada
        /// </summary>
        /// <param name="propertyName">Nome da propriedade que foi alterada</param>
        protected virtual void OnPropertyChanged(String propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        /// <summary>
        /// Double-click toggles the clicked parameter's Selected flag; parameter groups, shown in
        /// parameter mode, fail the type check and are ignored.
        /// </summary>
        private void ListBoxParameters_DoubleClick(object sender, MouseButtonEventArgs e) {
            var list = (ListBox) sender;
            if(list.SelectedItem != null && list.SelectedItem is SelectedParameter)
                ((SelectedParameter)list.SelectedItem).Selected = !((SelectedParameter)list.SelectedItem).Selected;
        }

        /// <summary>
        /// Double-click toggles the clicked station's Selected flag; station groups, shown in
        /// station mode, fail the type check and are ignored.
        /// </summary>
        private void ListBoxStations_MouseDoubleCLick(object sender, MouseButtonEventArgs e) {
            var list = (ListBox) sender;
            if(list.SelectedItem != null)
                if (list.SelectedItem is SelectedStation)
                    ((SelectedStation)list.SelectedItem).Selected = !((SelectedStation)list.SelectedItem).Selected;
        }
    }
}
