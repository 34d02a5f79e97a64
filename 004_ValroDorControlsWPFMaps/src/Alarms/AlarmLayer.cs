/*
 * Shows a chosen set of risks on a map as alarm gauges and refreshes their values in a background
 * loop. Risks come either from the selection dialog or from an asynchronous service call filtered
 * by the configured IDs. CreateRisks then builds one AlarmDisplay per risk, writes the IDs back
 * into the configuration, asks the host to redraw and starts a worker thread. Each cycle the
 * worker fetches time-series values around the current UTC time, runs each risk's combination
 * object and posts the integer result to that risk's display through the UI dispatcher.
 * ContainedRisks, combinations and ContainedDisplays are matched by index, so ShowConfiguration
 * and Dispose call stopUpdating before changing or releasing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Galretor.Maps.Base.Geometries;
using System.Windows;
using System.ComponentModel;
using ValroDor.Controls.WPF.Maps.LayerManagement;
using ValroDor.RiskManagement.Domain;
using ValroDor.TimeSeries.Domain;
using ValroDor.RiskCalculation.Assemblies;
using Codeplex.Dashboarding;
using ValroDor.Client.Proxy.DataServiceProxy;
using System.Threading;
using Galretor.TimeManager;
using ValroDor.Controls.WPF.Maps.Gauges;
using ValroDor.Client.WPF.CommonDialogs;
namespace ValroDor.Controls.WPF.Maps.Alarms
{
    public class AlarmLayer : IBindableLayer
    {
        /// <summary>
        /// One combination object per risk, appended lazily by the worker in ContainedRisks order
        /// and read back by the risk's index.
        /// </summary>
        private IList<ICombination> combinations;
        public List<Risk> ContainedRisks { get; set; }
        /// <summary>
        /// Displays built by CreateRisks in ContainedRisks order; the worker writes the value of
        /// risk i to display i.
        /// </summary>
        public List<AlarmDisplay> ContainedDisplays { get; set; }
        public AlarmLayerConfiguration Configuration { get; set; }
        private DataServiceClient client;
        /// <summary>
        /// Id and name pairs for the contained risks, returned by GetEntities; it stays null until
        /// CreateRisks has run with at least one risk.
        /// </summary>
        private IList<EntityDescription> entities;

        private Visibility downloadVisibility;
        public Visibility DownloadVisibility
        {
            get
            {
                return downloadVisibility;
            }
            set
            {
                if (downloadVisibility != value)
                {
                    downloadVisibility = value;
                    OnPropertyChanged("DownloadVisibility");
                }
            }
        }

        string layerName;
        public string LayerDisplayName
        {
            get
            {
                return layerName;
            }
            set
            {
                if (layerName != value)
                {
                    layerName = value;
                    OnPropertyChanged("LayerDisplayName");
                }
            }
        }
        public int LayerID { get; set; }

        bool loading = false;
        public bool Loading
        {
            get
            {
                return loading;
            }
            set
            {
                if (loading != value)
                {
                    loading = value;
                    OnPropertyChanged("Loading");
                }
            }
        }
        public DateTime Maxdate { get; private set; }
        public DateTime Mindate { get; private set; }

        private double progressBarValue;
        public double ProgressBarValue
        {
            get
            {
                return progressBarValue;
            }
            set
            {
                if (progressBarValue != value)
                {
                    progressBarValue = value;
                    OnPropertyChanged("ProgressBarValue");
                }
            }
        }

        private bool visible;
        public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                if (visible != value)
                {
                    visible = value;
                    OnPropertyChanged("Visible");
                    // The null check covers the constructor, which sets Visible before
                    // ContainedDisplays exists; Collapsed displays also take no layout space.
                    if (ContainedDisplays != null)
                        if (visible)
                            ContainedDisplays.ForEach(l => l.Visibility = Visibility.Visible);
                        else
                            ContainedDisplays.ForEach(l => l.Visibility = Visibility.Collapsed);
                }
            }
        }

        /// <summary>
        /// Read by the worker on each pass; clearing it lets the current cycle finish and skips the
        /// following sleep.
        /// </summary>
        private bool keepUpdating;
        /// <summary>
        /// True while a cycle is fetching and calculating; stopUpdating uses it to choose between
        /// waiting for the thread and aborting it.
        /// </summary>
        private bool isUpdating = false;
        private Thread updateThread;
        /// <summary>
        /// Display values are posted through this dispatcher because the worker thread is not the
        /// one that owns the displays.
        /// </summary>
        private System.Windows.Threading.Dispatcher uiDispatcher;
        /// <summary>
        /// Raised once CreateRisks has built the displays, before the worker starts.
        /// </summary>
        public event Action<IBindableLayer> RedrawLayer;

        public AlarmLayer()
        {
            client = new ValroDor.Client.Proxy.DataServiceProxy.DataServiceClient();
            client.GetRisksCompleted += new EventHandler<GetRisksCompletedEventArgs>(client_GetRisksCompleted);
            Configuration = new AlarmLayerConfiguration();
            // CurrentDispatcher belongs to the calling thread, so the layer has to be constructed
            // on the UI thread.
            uiDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            downloadVisibility = Visibility.Collapsed;
            Visible = true;
            LayerDisplayName = "Alarms";
            Configuration = new AlarmLayerConfiguration();
            combinations = new List<ICombination>();
            ContainedRisks = new List<Risk>();
            ContainedDisplays = new List<AlarmDisplay>();
        }

        /// <summary>
        /// Copies the given risks but builds no displays and starts no updates; CreateRisks has to
        /// be called for that.
        /// </summary>
        public AlarmLayer(IList<Risk> risks, AlarmLayerConfiguration configuration) : this()
        {
            Configuration = configuration;
            combinations = new List<ICombination>();
            ContainedRisks = new List<Risk>(risks);
            ContainedDisplays = new List<AlarmDisplay>();
        }

        public void ShowConfiguration()
        {
            MapAlarmSelecter dialog = new MapAlarmSelecter();
            dialog.UpdateRisks();
            // Only a confirmed dialog replaces the selection; cancelling leaves the running layer
            // untouched.
            if (Dialogs.Current.ShowLockedScreenDialog(dialog).Value)
            {
                // The update thread pairs risks, combinators and displays by index, so it stops
                // while they are rebuilt for the new selection, and CreateRisks starts it again.
                stopUpdating();
                ContainedRisks = new List<Risk>(dialog.SelectedRisks);
                combinations.Clear();
                ContainedDisplays.Clear();
                CreateRisks();
            }
        }

        public void SetConfiguration(AlarmLayerConfiguration config)
        {
            Configuration = config;
        }

        /// <summary>
        /// Asynchronous path: the configuration is stored first because the completion handler
        /// filters the service result by its IDs.
        /// </summary>
        public void CreateRisks(AlarmLayerConfiguration config)
        {
            Configuration = config;
            client.GetRisksAsync();
        }

        private void client_GetRisksCompleted(object sender, GetRisksCompletedEventArgs e)
        {
            // A failed call leaves the risks as they were.
            if (e.Error != null)
                return;
            // The order follows the service result, not the ID list: IDs {7, 3} against results 3,
            // 5, 7 give risks 3 and 7 in that order.
            ContainedRisks = e.Result.Where(p => Configuration.ContainedRisksIDs.Contains(p.Id)).ToList();
            CreateRisks();
        }

        /// <summary>
        /// Displays are appended, so ContainedDisplays must start empty for display i to line up
        /// with risk i.
        /// </summary>
        public void CreateRisks()
        {
            Loading = true;
            // The ID list is rebuilt from the risks actually present, so configured IDs with no
            // matching risk drop out of the configuration.
            Configuration.ContainedRisksIDs = new List<long>();
            foreach (Risk risk in ContainedRisks)
            {
                Configuration.ContainedRisksIDs.Add(risk.Id);
                IList<ColorPoint> points = new List<ColorPoint>();
                // Each interval becomes one colour stop at its Level with the same colour on both
                // sides; ColorCode must be a string ColorConverter accepts, or the conversion
                // throws.
                foreach (RiskLevelInterval i in risk.Intervals)
                    points.Add(new ColorPoint() { HiColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(i.ColorCode), LowColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(i.ColorCode), Value = i.Level });
                AlarmDisplay display = new AlarmDisplay();
                // Every display is placed at the same fixed point, converted from the geodetic
                // system to the local one.
                CoordTrans.point pt = CoordTrans.coordtrans.Convert(-10.00, 39.00, CoordTrans.Conversions.ETRS_89_GEODETIC, CoordTrans.Conversions.Local_Rectificado);
                display.RealX = pt.rect.x;
                display.RealY = pt.rect.y;
                // The gauge range runs from the lowest to the highest interval Level, e.g. levels
                // 1, 2, 3 give 1 to 3; Min and Max throw for a risk with no intervals.
                IEnumerable<int> limits = risk.Intervals.Select(r => r.Level);
                display.SetInitialValues(limits.Min(), limits.Max(), points);
                display.LayerID = this.LayerID;
                display.RiskID = risk.Id;
                display.ContainedRisk = risk;
                ContainedDisplays.Add(display);
                entities = ContainedRisks.Select(p => new EntityDescription() { Id = (int)p.Id, Name = p.Name, Description = "" }).ToList();
                
            }
            if (RedrawLayer != null)
                RedrawLayer(this);
            keepUpdating = true;
            updateThread = new Thread(new ThreadStart(updateRisksCyclic));
            // The worker thread uses a single-threaded apartment; Loading is set from it, and the
            // display values are passed to the UI dispatcher.
            updateThread.SetApartmentState(ApartmentState.STA);
            updateThread.Start();
        }

        /// <summary>
        /// Worker body: runs one cycle, then sleeps RefreshTime, 30 seconds by default, unless a
        /// stop was requested during the cycle.
        /// </summary>
        private void updateRisksCyclic()
        {
            while (keepUpdating)
            {
                isUpdating = true;
                // Loading is set from the worker, so its PropertyChanged event is raised off the
                // UI thread.
                Loading = true;
                try
                {
                    updateRisks();
                }
                catch (Exception)
                {
                    // A failed cycle is skipped; the next one tries again after RefreshTime.
                }
                Loading = false;
                isUpdating = false;
                if (keepUpdating)
                    Thread.Sleep(Configuration.RefreshTime);
            }
        }

        private void updateRisks()
        {
            // The query window spans HindCast before to Forecast after the current UTC time; with
            // the defaults, 12:00 gives 11:55 to 12:05.
            DateTime NowTime = TimeManager.Current.GetUTCNow();
            DateTime StartTime = NowTime - Configuration.HindCast;
            DateTime EndTime = NowTime + Configuration.Forecast;
            // For each Risk
            for (int i = 0; i < ContainedRisks.Count; i++)
            {
                // Combinators are only appended, so this relies on risks being visited from index
                // 0 upward and on the list being cleared whenever the risks change.
                if (combinations.Count <= i)
                    createCombinator(ContainedRisks[i]);
                IList<TimeSerie> timeserieslist = new List<TimeSerie>();
                // Get timeseries values
                foreach (TimeSeriesContainer prov in ContainedRisks[i].TimeSeries)
                    timeserieslist.Add(new TimeSerie() { Values = client.GetTimeSeriesValuesIntervalIncluded(prov.TimeSerie.Station.Id, prov.TimeSerie.Parameter.Id, prov.TimeSerie.Source.Id, StartTime, EndTime).TimeSeriesValues });
                // Interval bounds that come from exactly one time-series provider get that series
                // reloaded for the same window, so the bounds are evaluated against fresh values.
                foreach (RiskLevelInterval inter in ContainedRisks[i].Intervals)
                {
                    if (inter.Start != null && inter.Start.Count == 1 && inter.Start.First() is RiskTimeSerieProvider)
                    {
                        TimeSerie tser = (inter.Start.First() as RiskTimeSerieProvider).TimeSerie;
                        tser.Values = client.GetTimeSeriesValues(tser.Station.Id, tser.Parameter.Id, tser.Source.Id, StartTime, EndTime).TimeSeriesValues;
                    }
                    if (inter.End != null && inter.End.Count == 1 && inter.End.First() is RiskTimeSerieProvider)
                    {
                        TimeSerie tser = (inter.End.First() as RiskTimeSerieProvider).TimeSerie;
                        tser.Values = client.GetTimeSeriesValues(tser.Station.Id, tser.Parameter.Id, tser.Source.Id, StartTime, EndTime).TimeSeriesValues;
                    }
                }
                // Calculate risks
                int value = Convert.ToInt32(combinations[i].CalulateIntegratedRisk(timeserieslist, ContainedRisks[i].Intervals, ContainedRisks[i].Persistence));
                AlarmDisplay display = ContainedDisplays[i];
                // The value and display locals are captured, so the queued update uses this
                // cycle's result; BeginInvoke returns without waiting for the UI thread.
                uiDispatcher.BeginInvoke(new Action(() => display.CurVal = value));
            }
        }

        private void createCombinator(Risk risk)
        {
            // Creates the risk's combination type from its assembly and type names using the
            // parameterless constructor; the cast throws unless the type implements ICombination.
            System.Runtime.Remoting.ObjectHandle oh = Activator.CreateInstance(risk.CombinationAssembly.AssemblyName, risk.CombinationAssembly.AssemblyType);
            combinations.Add((ICombination)oh.Unwrap());
        }

        /// <summary>
        /// Clears the loop flag, then waits for a running cycle to finish, or aborts the thread
        /// while it sleeps between cycles.
        /// </summary>
        private void stopUpdating()
        {
            keepUpdating = false;
            if (updateThread != null)
                if (isUpdating)
                    updateThread.Join();
                else
                    updateThread.Abort();
        }

        /// <summary>
        /// The worker is stopped before the client it calls is closed, and the completion handler
        /// is detached afterwards.
        /// </summary>
        public void Dispose()
        {
            stopUpdating();
            client.Close();
            client.GetRisksCompleted -= client_GetRisksCompleted;
        }

        public void UpdateDisplayDate(DateTime? date)
        {
            
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copying the handler to a local means a subscriber removed on another thread between the
        /// check and the call cannot lead to a call on null.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }


        public IList<Galretor.Maps.Base.Geometries.EntityDescription> GetEntities()
        {
            return entities;
        }


        public void SelectEntities(Galretor.Maps.Base.Geometries.EntityDescription entity)
        {
            // Sets Selected to true on displays whose RiskID equals the entity Id; displays
            // selected earlier stay selected.
            List<AlarmDisplay> SelectedEntities = ContainedDisplays.Where(p => p.RiskID == entity.Id).ToList();
            SelectedEntities.ForEach(l => l.Selected = true);
        }
    }
}
