/*
 * A WPF user control that wraps an OpenGL map (glMap) with a layer list, a time slider, a list of
 * saved map views and a configuration it can serialize. The constructor builds the collections,
 * the commands and one data-service client. The host passes a configuration through
 * SetConfiguration, and the Loaded handler then replays it and subscribes to the map's events.
 * Layers come in through selection dialogs or a loaded view. Each layer's RedrawLayer event is
 * routed to layer_redrawLayer, which puts the layer on the map on its first redraw and recomputes
 * the shared time span read by the slider properties. StoreConfiguration and
 * StoreBinaryConfiguration rebuild the configuration from the live map and layers through
 * createConfiguration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using System.Reflection;
using Galretor.Maps.UI.OpenGL;
using Galretor.Maps.UI.OpenGL.MultiMaps;
using Galretor.Maps.Base.Layers;
using Galretor.Maps.Base.Geometries;
using Galretor.Maps.Base.Colors;
using System.ComponentModel;
using ValroDor.Client.WPF.CommonDialogs;
using Galretor.Controls.Utilities;
using ValroDor.Controls.WPF.Maps.LayerManagement;
using Stema.Controls;
using Galretor.Maps.UI.OpenGL.ColorScales;
using ValroDor.Controls.WPF.Maps.Alarms;
using Galretor.TimeManager;
using System.Windows.Threading;
using ValroDor.Security.Domain;
using ValroDor.Client.Proxy.DataServiceProxy;
using System.Windows.Media.Imaging;
using System.IO;
using ValroDor.Client.Proxy;
using GMap.NET;
using Microsoft.Practices.Composite.Wpf.Commands;


namespace ValroDor.Controls.WPF.Maps
{
    /// <summary>
    /// Interaction logic for MapControl.xaml
    /// </summary>
    public partial class MapControl :
        UserControl,
        IFreezable,
         IConfigurable,
        IDisposable,
        INotifyPropertyChanged
    {
        #region private members
        private Visibility timeSliderLayerDetailsVisibility;
        /// <summary>
        /// Number of layers currently in Layers. It is raised on every add and lowered on every
        /// remove, and is exposed for binding through LayerCounter.
        /// </summary>
        private int layerCounter = 0;
        /// <summary>
        /// Highest layer ID handed out so far. The keys of scaleDisplays and the ID given to
        /// RemoveTopWindowLayer both come from this counter.
        /// </summary>
        private int nextLayerID = 0;
        /// <summary>
        /// Mirrors Views.Count for binding. It is kept by hand at each place that adds or removes a
        /// view, not computed from the collection.
        /// </summary>
        private int viewsCounter = 0;
        /// <summary>
        /// Setting LockControls re-queries the command states through refreshControls.
        /// </summary>
        private bool lockControls = false;
        /// <summary>
        /// Last state passed to Freeze, so repeated calls with the same value do nothing.
        /// </summary>
        private bool frozen = false;
        /// <summary>
        /// Stays true until the first unfreeze, which hooks a single layout pass to restore the
        /// saved pane states.
        /// </summary>
        private bool fistUnfreze = true;
        /// <summary>
        /// Copied into ViewName each time createConfiguration builds a configuration.
        /// </summary>
        private string currentViewName;
        /// <summary>
        /// Set by SetConfiguration or created in LoadMapView. It is read when the control loads, on
        /// the first layout pass after unfreezing, when the GL map reports it is loaded and when
        /// stored views come back from the server.
        /// </summary>
        private MapConfiguration loadedConfiguration;
        /// <summary>
        /// Multi-map settings. They are created with defaults on the first showMultiMap, or taken
        /// from the loaded configuration once the GL map has loaded, and are written back by
        /// createConfiguration.
        /// </summary>
        private MultiMapConfig config;
        /// <summary>
        /// Created on first use and then reused by every later showMultiMap call.
        /// </summary>
        private MultiMapDialog multiMapDialog;

        /// <summary>
        /// Created on the first configureLayer call and reused afterwards.
        /// </summary>
        private ColorEditorSelector colorSelectorDialog;
        /// <summary>
        /// Earliest start over all layers. It is null while no time layer is on the map, and
        /// TimeValue maps slider steps onto dates from it.
        /// </summary>
        private DateTime? minDate = null;
        /// <summary>
        /// Latest end over all layers. It is null while no time layer is on the map.
        /// </summary>
        private DateTime? maxDate = null;
        /// <summary>
        /// Moment the time layers should display. resetDates keeps it once set and otherwise starts
        /// it at MinDate.
        /// </summary>
        private DateTime? displayDate = null;
        /// <summary>
        /// Slider maximum, as whole hours between minDate and maxDate.
        /// </summary>
        private int timeStep = 0;
        /// <summary>
        /// Slider position, counted in StepTime steps from minDate.
        /// </summary>
        private int timeValue = 0;
        /// <summary>
        /// Hours spanned by the current layer's data, rounded to a whole number.
        /// </summary>
        private int timeStepCurrentLayer = 0;
        /// <summary>
        /// Slider position inside the current layer's span. It is offset from timeValue by the
        /// whole hours between minDate and the layer's DataStart.
        /// </summary>
        private int timeValueCurrentLayer = 0;
        // The slider's step: TimeStep and TimeValueCurrentLayer count whole hours, and nothing else sets it.
        private TimeSpan stepTime = TimeSpan.FromHours(1);
        /// <summary>
        /// Slider visibility. It stays collapsed until a time layer reaches the map and is
        /// collapsed again when the last one leaves.
        /// </summary>
        private Visibility showTimeVisiBility = Visibility.Collapsed;

        /// <summary>
        /// Clock overlay on the map. It is created the first time a time layer appears and is kept
        /// from then on.
        /// </summary>
        private DisplayClock displayClock = null;
        private EntityDescription selectedDescription;
        private string layerInfoFilter;
        private IBindableLayer currentLayer;
        private LayerData currentLayerdata;
        /// <summary>
        /// Number of time layers currently added to glMap. It is raised in layer_redrawLayer and
        /// lowered in removeLayers, and resetDates hides the slider when it reaches zero.
        /// </summary>
        private int timeLayerCount = 0;
        /// <summary>
        /// Color-scale overlays shown on the map, keyed by LayerID. A layer has an entry only while
        /// its scale is displayed.
        /// </summary>
        private Dictionary<int, ColorScaleDsiplay> scaleDisplays = new Dictionary<int, ColorScaleDsiplay>();
        /// <summary>
        /// One client serves both the shared-view save and the lookup of stored views. Its
        /// completion handlers are attached once, in the constructor.
        /// </summary>
        private DataServiceClient dServiceClient = null;
        private bool minimizeNavigationPane;
        private bool minimizeDetailsPane;
        /// <summary>
        /// Last map coordinate reported by glMap. LatCurrentPosition and LongCurrentPosition hold
        /// rounded copies of it.
        /// </summary>
        private PointLatLng currentPosition;
        private double latCurrentPosition;
        private double longCurrentPosition;
        /// <summary>
        /// View last applied by LoadMapView. saveView edits this view instead of creating a new
        /// one, and SaveViewHas is enabled only while it is set.
        /// </summary>
        private ValroDor.Security.Domain.MapView loadedView;

        #region Create and Browse
        /// <summary>
        /// viewCreator and viewBrowser are created on first use and reused, so each dialog keeps
        /// its state between openings.
        /// </summary>
        private CreateView viewCreator;
        private BrowseMapView viewBrowser;
        #endregion

        #endregion

        #region public data members



        /// <summary>
        /// Returns Visible on every call, so any element bound to it is always shown.
        /// </summary>
        public Visibility TimeSliderLayerDetailsVisibility
        {
            get
            {
                return Visibility.Visible;
            }
        }      

        public long ID { get; set; }

        public CollectionViewSource LayerEntities { get; set; }

        /// <summary>
        /// The setter raises no change notification, so code that assigns it and needs the UI to
        /// follow raises PropertyChanged itself, as glMap_CompletedSelection does.
        /// </summary>
        public EntityDescription SelectedDescription
        {
            get { return this.selectedDescription; }
            set { this.selectedDescription = value; }
        }

        /// <summary>
        /// The entity view is refreshed only on a real change, which makes
        /// filterLayerDetailsCallback run again over every entity. No PropertyChanged is raised
        /// here.
        /// </summary>
        public string LayerInfoFilter
        {
            get { return this.layerInfoFilter; }
            set
            {
                if (value != this.layerInfoFilter)
                {
                    this.layerInfoFilter = value;

                    if (LayerEntities != null && LayerEntities.View != null)
                        this.LayerEntities.View.Refresh();
                }
            }
        }

        public CollectionViewSource ViewsViewSource { get; set; }

        #region Properties
        /// <summary>
        /// Setting a layer rebuilds the details pane first, which can also set CurrentLayerdata. It
        /// then re-queries the three commands that depend on having a selected layer.
        /// </summary>
        public IBindableLayer CurrentLayer
        {
            get { return currentLayer; }
            set
            {
                currentLayer = value;
                this.showLayerDetails();
                ConfigureLayer.RaiseCanExecuteChanged();
                DisplayScale.RaiseCanExecuteChanged();
                ZoomFit.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Only non-null values can be assigned, because the new value's Layer is read straight
        /// away. For a time layer the span is rounded to whole hours. For example, DataStart 00:00
        /// and DataEnd 06:30 give 6.5 hours, and Convert.ToInt32 rounds half to even, so
        /// TimeStepCurrentLayer becomes 6.
        /// </summary>
        public LayerData CurrentLayerdata
        {
            get { return currentLayerdata; }
            set
            {
                if (currentLayerdata != value)
                {
                    currentLayerdata = value;
                    OnPropertyChanged("CurrentLayerdata");
                    if (currentLayerdata.Layer is ITimeLayer)
                        TimeStepCurrentLayer = Convert.ToInt32((currentLayerdata.DataEnd - currentLayerdata.DataStart).TotalHours);                    
                }
            }
        }
        public System.Collections.ObjectModel.ObservableCollection<IBindableLayer> Layers { get; set; }
        /// <summary>
        /// Notifies only when the count actually changes.
        /// </summary>
        public int LayerCounter
        {
            get { return layerCounter; }
            set
            {
                if (layerCounter != value)
                {
                    layerCounter = value;
                    OnPropertyChanged("LayerCounter");
                }
            }
        }
        // stored views
        public ObservableCollection<ValroDor.Security.Domain.MapView> Views
        {
            get; set;
        }

         /// <summary>
         /// Notifies only when the count actually changes.
         /// </summary>
         public int ViewsCounter
        {
            get { return viewsCounter; }
            set
            {
                if (viewsCounter != value)
                {
                    viewsCounter = value;
                    OnPropertyChanged("ViewsCounter");
                }
            }
        }
        #endregion
        #region IConfigurable Members

        /// <summary>
        /// Filled only by StoreConfiguration, so a caller has to store before reading it.
        /// </summary>
        public string Configuration { get; private set; }

        /// <summary>
        /// Filled only by StoreBinaryConfiguration, so a caller has to store before reading it.
        /// </summary>
        public byte[] BinaryConfiguration { get; private set; }
        #endregion

        #region IConfigurableWithName Members

        public string AssemblyName
        {
            // Assembly.ToString gives the full display name of the assembly that holds MapControl.
            get { return Assembly.GetAssembly(typeof(MapControl)).ToString(); }
        }

        public string AssemblyType
        {
            get { return typeof(MapControl).ToString(); }
        }
        public bool LockControls
        {
            get
            {
                return lockControls;
            }
            set
            {
                // The commands are re-queried after the new value is stored, so their predicates
                // see it.
                lockControls = value;
                this.refreshControls();
            }
        }
        #endregion
        #region background stuff
        /// <summary>
        /// Dialog model for the map background. Its DialogResult event, handled in
        /// backgroundSelector_DialogResult, applies the choice.
        /// </summary>
        public MapBackGroundSelectorModel BackgroundSelector
        {
            get;
            private set;
        }

        #endregion background stuff

        #region time stuff

        public DateTime? MinDate
        {
            get { return minDate; }
            // Unlike StepTime, this setter notifies on every assignment, even when the value is
            // unchanged.
            set
            {
                minDate = value;
                OnPropertyChanged("MinDate");
            }
        }

        public DateTime? MaxDate
        {
            get { return maxDate; }
            set
            {
                maxDate = value;
                OnPropertyChanged("MaxDate");
            }
        }

        public DateTime? DisplayDate
        {
            get { return displayDate; }
            set
            {
                displayDate = value;
                OnPropertyChanged("DisplayDate");
            }
        }

        /// <summary>
        /// The value multiplies TimeValue into seconds when DisplayDate is derived.
        /// </summary>
        public TimeSpan StepTime
        {
            get { return stepTime; }
            set
            {
                if (stepTime != value)
                {
                    stepTime = value;
                    OnPropertyChanged("StepTime");
                }
            }
        }

        public int TimeStep
        {
            get { return timeStep; }
            set
            {
                // Notifies on every assignment, including the resets to 0 in resetDates.
                timeStep = value;
                OnPropertyChanged("TimeStep");
            }
        }

        public int TimeValue
        {
            get { return timeValue; }
            set
            {
                if (timeValue != value)
                {
                    timeValue = value;
                    OnPropertyChanged("TimeValue");
                    if (minDate != null)
                    {
                        // DisplayDate is minDate plus TimeValue steps. For example, minDate 10:00,
                        // StepTime one hour and TimeValue 5 give 15:00.
                        DisplayDate = minDate.Value + TimeSpan.FromSeconds(StepTime.TotalSeconds * TimeValue);
                        // The current layer's own slider follows the global one. The layer's value
                        // is written to the field rather than the property, so
                        // TimeValueCurrentLayer's setter does not write timeValue back.
                        if (CurrentLayerdata != null && CurrentLayerdata.Layer is ITimeLayer)
                        {
                            // Dates before the layer's data pin its slider to 0, and dates after
                            // the data pin it to its maximum.
                            if (DisplayDate < CurrentLayerdata.DataStart)
                            {
                                timeValueCurrentLayer = 0;                                
                            }
                            else if (DisplayDate > CurrentLayerdata.DataEnd)
                            {
                                timeValueCurrentLayer = timeStepCurrentLayer;                                
                            }
                            else
                            {
                                // Inside the span the layer slider is offset by the whole hours
                                // from minDate to DataStart. Continuing the example, with
                                // DataStart 12:00 the offset is 2, so the layer value becomes 3.
                                int add = Convert.ToInt32((CurrentLayerdata.DataStart - minDate.Value).TotalHours);
                                timeValueCurrentLayer = timeValue - add;
                            }
                            OnPropertyChanged("TimeValueCurrentLayer");
                        }
                    }
                }
            }
        }

        public int TimeStepCurrentLayer
        {
            get { return timeStepCurrentLayer; }
            set
            {
                if (timeStepCurrentLayer != value)
                {
                    timeStepCurrentLayer = value;
                    OnPropertyChanged("TimeStepCurrentLayer");
                }
            }
        }

        /// <summary>
        /// This is the inverse of the TimeValue mapping, and it reads CurrentLayerdata whenever
        /// minDate is set, so a current layer must exist then. timeValue is written to the field so
        /// TimeValue's clamping does not run again.
        /// </summary>
        public int TimeValueCurrentLayer
        {
            get { return timeValueCurrentLayer; }
            set
            {
                if (timeValueCurrentLayer != value)
                {
                    timeValueCurrentLayer = value;
                    OnPropertyChanged("TimeValueCurrentLayer");
                    if (minDate != null)
                    {
                        // With minDate 10:00, DataStart 12:00 and a layer value of 3, the offset
                        // is 2 hours, timeValue becomes 5 and DisplayDate becomes 15:00. The date
                        // is computed in hours here rather than through StepTime.
                        int add = Convert.ToInt32((CurrentLayerdata.DataStart - minDate.Value).TotalHours);
                        timeValue = timeValueCurrentLayer + add;
                        OnPropertyChanged("TimeValue");
                        DisplayDate = minDate.Value + TimeSpan.FromHours(timeValue);
                    }
                }
            }
        }

        public Visibility ShowTimeVisiBility
        {
            get { return showTimeVisiBility; }
            set
            {
                if (showTimeVisiBility != value)
                {
                    showTimeVisiBility = value;
                    OnPropertyChanged("ShowTimeVisiBility");
                }
            }
        }
#endregion

        /// <summary>
        /// Passes straight through to glMap, so the map itself holds the value.
        /// </summary>
        public MapMode GLMapMode
        {
            get
            {
                return this.glMap.MapMode;

            }
            set
            {
                this.glMap.MapMode = value;
            }
        }
        #region ICanFreeze Members
        public bool CanFreeze { get; set; }
        #endregion

        #region Properties 
        /// <summary>
        /// MapControl_LayoutUpdated sets this and MinimizeNavigationPane from the saved
        /// configuration. They notify only on a change.
        /// </summary>
        public bool MinimizeDetailsPane
        {
            get { return minimizeDetailsPane; }
            set
            {
                if (minimizeDetailsPane != value)
                {
                    minimizeDetailsPane = value;
                    OnPropertyChanged("MinimizeDetailsPane");
                }
            }
        }

        public bool MinimizeNavigationPane
        {
            get { return minimizeNavigationPane; }
                set
                {
                    if (minimizeNavigationPane != value)
                    {
                        minimizeNavigationPane = value;
                        OnPropertyChanged("MinimizeNavigationPane");                        
                    }
                }
        }

        public double LatCurrentPosition
        {
            get { return latCurrentPosition; }
            set
            {
                // Notifies on every assignment. The CurrentPosition setter drives it.
                latCurrentPosition = value;
                    OnPropertyChanged("LatCurrentPosition");
            }
        }

        public double LongCurrentPosition
        {
            get { return longCurrentPosition; }
            set
            {
                longCurrentPosition = value;
                    OnPropertyChanged("LongCurrentPosition");
            }
        }

        public PointLatLng CurrentPosition
        {
            get { return currentPosition; }
            set
            {
                // The stored point keeps full precision, and only the bound latitude and longitude
                // are rounded. For example, 45.1234567 becomes 45.123457.
                currentPosition = value;
                LatCurrentPosition = Math.Round(currentPosition.Lat, 6);
                LongCurrentPosition = Math.Round(currentPosition.Lng, 6);
                OnPropertyChanged("CurrentPosition");
            }
        }  
        #endregion
        #endregion

        #region events

        /// <summary>
        /// Raised with true after a map selection has set SelectedDescription.
        /// </summary>
        public event Action<bool> ScrollToSelection;

        #endregion

        #region command properties

        /// <summary>
        /// All commands are created in the constructor. A command with a predicate is re-evaluated
        /// only when RaiseCanExecuteChanged is called on it, which refreshControls, addLayers,
        /// removeLayers and the CurrentLayer setter do.
        /// </summary>
        public DelegateCommand<object> AddLayers { get; private set; }

        public DelegateCommand<object> AddAlarmLayer { get; private set; }

        public DelegateCommand<object> RemoveLayers { get; private set; }

        public DelegateCommand<object> ConfigureLayer { get; private set; }

        public DelegateCommand<object> DisplayScale { get; private set; }

        public DelegateCommand<object> ZoomFit { get; private set; }

        public DelegateCommand<object> SelectBackGround { get; private set; }

        public DelegateCommand<object> ShowMultiMap { get; private set; }

        public DelegateCommand<object> SaveView { get; private set; }

        public DelegateCommand<object> SaveViewHas { get; private set; }

        public DelegateCommand<object> FindViewCommand { get; private set; }

        public DelegateCommand<object> RemoveViews { get; private set; }

        public DelegateCommand<object> SetSelectMode { get; private set; }

        public DelegateCommand<object> SetNavMode { get; private set; }

        public DelegateCommand<object> SetZoomMode { get; private set; }

        #endregion

        #region constructor

        public MapControl()
        {
            // The collections and commands are created before InitializeComponent, so they already
            // exist when the XAML elements are built. ViewsViewSource wraps Views, so later
            // additions show up in it.
            this.Layers = new ObservableCollection<IBindableLayer>();
            this.Views = new ObservableCollection<ValroDor.Security.Domain.MapView>();
            this.LayerEntities = new CollectionViewSource();
            this.ViewsViewSource = new CollectionViewSource() { Source = this.Views };

            this.AddLayers = new DelegateCommand<object>(this.addLayersCommand, this.canAddLayersCommand);
            this.AddAlarmLayer = new DelegateCommand<object>(this.addAlarmsCommand);
            this.RemoveLayers = new DelegateCommand<object>(this.removeLayersCommand, this.canRemoveLayersCommand);
            this.ConfigureLayer = new DelegateCommand<object>(this.configureLayer, this.caConfigureLayer);
            this.DisplayScale = new DelegateCommand<object>(this.displayScale, this.canDisplayScale);
            this.ZoomFit = new DelegateCommand<object>(this.zoomFit, this.canZoomFit);
            this.SelectBackGround = new DelegateCommand<object>(this.selectBackGround, this.canSelectBackground);
            this.ShowMultiMap = new DelegateCommand<object>(this.showMultiMap, this.canshowMultiMap);
            this.SaveView = new DelegateCommand<object>(this.saveViewCommand, this.canSaveView);
            this.SaveViewHas = new DelegateCommand<object>(this.saveViewHas, this.canSaveViewHas);
            this.FindViewCommand = new DelegateCommand<object>(this.findViewCommand, this.canFindViewCommand);
            this.RemoveViews = new DelegateCommand<object>(this.removeViewCommand, this.canRemoveViewCommand);
            this.SetSelectMode = new DelegateCommand<object>(this.setSelectMode);
            this.SetNavMode = new DelegateCommand<object>(this.setNavMode);
            this.SetZoomMode = new DelegateCommand<object>(this.setZoomMode);

            this.BackgroundSelector = new MapBackGroundSelectorModel();
            this.BackgroundSelector.DialogResult += this.backgroundSelector_DialogResult;
            // Every asynchronous save or lookup completes into the handlers attached here.
            this.dServiceClient = new DataServiceClient();
            this.dServiceClient.SaveMapViewCompleted += this.dServiceClient_SaveMapViewCompleted;
            this.dServiceClient.GetMapViewsByIDNoTumbCompleted += this.dServiceClient_GetMapViewsByIDNoTumbCompleted;

            this.InitializeComponent();            
        }

        void MapControl_CurrentPosition(PointLatLng obj)
        {
            // The argument is ignored, and the coordinate is read back from glMap instead.
            CurrentPosition = glMap.CurrentCoordinate;
        }
        #endregion

        #region private helpers

        /// <summary>
        /// handle load event: load the configuration
        /// and subscribe to events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapControl_Loaded(object sender, RoutedEventArgs e)
        {            
            //try to load the configuration

            this.loadConfiguration();            
            // The map's selection, right-click and position events are subscribed only after
            // loadConfiguration has replayed the stored layers.
            this.glMap.CompletedSelection += this.glMap_CompletedSelection;
            this.glMap.MonitoringPointRightClick += this.glMap_MonitoringPointRightClick;
            this.glMap.CurrentPosition += this.MapControl_CurrentPosition;
            // Gives tsCreator the popup that glMap_MonitoringPointRightClick later positions and
            // opens.
            this.tsCreator.ParentPopUp = this.PopChartCreator;
        }


        private void refreshControls()
        {
            // These six commands depend on the layer count or on the lock state. They are
            // re-queried together.
            AddLayers.RaiseCanExecuteChanged();
            RemoveLayers.RaiseCanExecuteChanged();
            SelectBackGround.RaiseCanExecuteChanged();
            SaveView.RaiseCanExecuteChanged();
            ShowMultiMap.RaiseCanExecuteChanged();
            SaveViewHas.RaiseCanExecuteChanged();
        }

       
        #region commands

        private void addLayersCommand(object obj)
        {
            LayersSelector layerSelector =  new LayersSelector();
            // The shared selector model is reloaded before each showing. The dialog result is read
            // through Value, so it must not be null.
            layerSelector.DataContext = LayerSelectorModel.Current;
            LayerSelectorModel.Current.ReloadLayers();
            if (Dialogs.Current.ShowLockedScreenDialog(layerSelector).Value)
            {
                // Layers built from the selection only join the Layers list here. The map receives
                // them when they raise RedrawLayer. Publishing the modification event marks the
                // hosting gadget as changed.
                this.addLayers(LayerSelectorModel.Current.BuildLayers());
                LosseEvents.Current.EventAgregator.GetEvent<GadgetWasModifiedModification>().Publish(true);
            }
        }

        private void addAlarmsCommand(object obj)
        {
           MapAlarmSelecter alarmSelect =  new MapAlarmSelecter();
           alarmSelect.UpdateRisks();
           if (Dialogs.Current.ShowLockedScreenDialog(alarmSelect).Value)
           {
               // LayerCounter counts the layers shown; IDs come from nextLayerID, raised before use,
               // so they start at 1 and are never reused.
               LayerCounter++;
               // The layer is added to Layers before CreateRisks runs on it.
               AlarmLayer alarmLayer = new AlarmLayer(alarmSelect.SelectedRisks,alarmSelect.Config);
               alarmLayer.LayerID = ++nextLayerID;
               alarmLayer.RedrawLayer += this.layer_redrawLayer;
               this.Layers.Add(alarmLayer);
               alarmLayer.CreateRisks();
               LosseEvents.Current.EventAgregator.GetEvent<GadgetWasModifiedModification>().Publish(true);
           }
        }

        private bool canAddLayersCommand(object obj)
        {
            return true;
        }

        private void removeLayersCommand(object obj)
        {
            // An explicit layer parameter wins over the current layer. With neither, nothing is
            // removed, but the modification event is still published.
            if (obj != null && obj is IBindableLayer)
                this.removeLayers((IBindableLayer)obj);
            else
                if (this.CurrentLayer != null)
                    this.removeLayers(this.CurrentLayer);
            LosseEvents.Current.EventAgregator.GetEvent<GadgetWasModifiedModification>().Publish(true);
            ConfigureLayer.RaiseCanExecuteChanged();
        }

        private void configureLayer(object obj)
        {
            // Only BindableLayer has a color provider to edit, so other layer kinds are ignored.
            if (this.currentLayer is BindableLayer)
            {
                BindableLayer tmpLayer = (BindableLayer)currentLayer;
                if (this.colorSelectorDialog == null)
                    colorSelectorDialog = new ColorEditorSelector();

                //get a unlinked copy of the color provider, or the shown dialog will
                //represent the same settings as the coloured layer
                string colorProviderStr;
                // If the provider is neither ColorBlend nor ColorScales, the dialog opens with
                // whatever provider it was last given.
                if (tmpLayer.LayerData.Layer.ColorProvider is ColorBlend)
                {
                    colorProviderStr = ((ColorBlend)tmpLayer.LayerData.Layer.ColorProvider).SaveToString();
                    ColorBlend tmpColorBlend = ColorBlend.LoadFromString(colorProviderStr);

                    colorSelectorDialog.SetColorProvider(tmpColorBlend);
                }
                else if (tmpLayer.LayerData.Layer.ColorProvider is ColorScales)
                {
                    colorProviderStr = ((ColorScales)tmpLayer.LayerData.Layer.ColorProvider).SaveToString();
                    ColorScales tmpColorScales = ColorScales.LoadFromString(colorProviderStr);

                    colorSelectorDialog.SetColorProvider(tmpColorScales);
                }
                if (Dialogs.Current.ShowLockedScreenDialogWithBtns(colorSelectorDialog).Value)
                {
                    // The edited colors are copied into the layer only on confirmation. The map is
                    // then redrawn and CurrentLayerdata is re-announced, so the details pane shows
                    // the new colors.
                    tmpLayer.LayerData.UpdateLayerColors(colorSelectorDialog.FinalColor);
                    glMap.Refresh();
                    OnPropertyChanged("CurrentLayerdata");
                    LosseEvents.Current.EventAgregator.GetEvent<GadgetWasModifiedModification>().Publish(true);
                }
            }
        }

        private bool caConfigureLayer(object obj)
        {
            return (this.CurrentLayer != null);
        }

        private void displayScale(object obj)
        {
            if (this.currentLayer is BindableLayer)
            {
                // Each call toggles the overlay. The first adds a scale built from the layer's
                // provider as it is now, and the second removes and disposes it.
                if (!this.scaleDisplays.ContainsKey(this.CurrentLayer.LayerID))
                {
                    ColorScaleDsiplay display = new ColorScaleDsiplay();
                    display.UpdateScale(((BindableLayer)CurrentLayer).LayerData.Layer.ColorProvider, this.currentLayer.LayerDisplayName);

                    this.glMap.AddControlToTopWindow(display);

                    this.scaleDisplays.Add(this.CurrentLayer.LayerID, display);
                }
                else
                {
                    this.glMap.RemoveControlsTopWindow(this.scaleDisplays[this.CurrentLayer.LayerID]);
                    this.scaleDisplays[this.CurrentLayer.LayerID].Dispose();
                    this.scaleDisplays.Remove(this.CurrentLayer.LayerID);
                }
            }
        }

        private void zoomFit(object obj)
        {
            // Zooms to the extent of the current layer's map layer only.
            if (this.currentLayer is BindableLayer)
                this.glMap.ZommToLayer(new List<ILayer>() { ((BindableLayer)this.CurrentLayer).LayerData.Layer });
        }

        private bool canZoomFit(object obj)
        {
            return (this.CurrentLayer != null);
        }

        private bool canDisplayScale(object obj)
        {
            // Only bindable layers carry a color provider to draw a scale from.
            return this.CurrentLayer != null && this.currentLayer is BindableLayer;
        }

        private bool canRemoveLayersCommand(object obj)
        {
            return true;
        }

        private void saveViewCommand(object obj)
        {
            this.saveView();
        }

        private bool canSaveView(object obj)
        {
            // Saving requires at least one layer. addLayers and removeLayers re-query this.
            return this.Layers.Count > 0;
        }

        private void saveViewHas(object obj)
        {            
        }

        private bool canSaveViewHas(object obj)
        {
            // Requires both a loaded view and at least one layer.
            return this.loadedView != null && this.Layers.Count > 0;
        }
        private void findViewCommand(object obj)
        {
            this.browseMapViews();
            // Browsing can add views, so RemoveViews is re-evaluated afterwards.
            this.RemoveViews.RaiseCanExecuteChanged();
        }

        private bool canFindViewCommand(object obj)
        {
            return true;
        }
        private void removeViewCommand(object obj)
        {
            // Only a MapView parameter is acted on. The counter and the modification event follow
            // the removal.
            if (obj != null && obj is ValroDor.Security.Domain.MapView)
            {
                this.Views.Remove((ValroDor.Security.Domain.MapView)obj);
                this.ViewsCounter--;
                LosseEvents.Current.EventAgregator.GetEvent<GadgetWasModifiedModification>().Publish(true);
            }
        }

        private bool canRemoveViewCommand(object obj)
        {
            return this.Views.Count > 0;
        }
        private void selectBackGround(object obj)
        {
            // The dialog starts from the map's current background. Its answer arrives later
            // through the DialogResult event, not as a return value.
            this.BackgroundSelector.SetBackground(this.glMap.MapBackGround);
            this.BackgroundSelector.ShowDialog();

           
        }

        private void backgroundSelector_DialogResult(bool result)
        {
            if (result)
                this.glMap.MapBackGround = this.BackgroundSelector.SelectedBackGround.Tipe;
        }

        private bool canSelectBackground(object obj)
        {
            return true;        
        }
    

        private void showMultiMap(object obj)
        {
            // The command toggles multi-map mode. Passing null leaves the mode.
            if (this.glMap.inMultyMapMode)
            {
                this.glMap.ShowMultiMap(null);
            }
            else
            {
                if (this.multiMapDialog == null)
                    this.multiMapDialog = new MultiMapDialog();
                
                if (this.config == null)
                {
                    // Defaults for the first use: real time, one hour of hindcast, starting at the
                    // previous UTC minute, four images two hours apart.
                    this.config = new MultiMapConfig()
                    {
                        RealTime = true,
                        Hindcast = TimeSpan.FromHours(1),
                        StartDate = TimeManager.Current.GetUTCPreviousMinute(),
                        NumberOfImages = 4,
                        Step = TimeSpan.FromHours(2)
                    };
                }
                this.multiMapDialog.EditConfiguration(this.config);

                if (Dialogs.Current.ShowLockedScreenDialogWithBtns(this.multiMapDialog).Value)
                {
                    // Both panes are minimized before the multi-map is shown.
                    this.detailsPane.IsMinimized = true;
                    this.navigationPane.IsMinimized = true;
                    this.glMap.ShowMultiMap(this.config);
                }
            }            
        }

        private bool canshowMultiMap(object obj)
        {
            return this.Layers.Count > 0;
        }

        private void setSelectMode(object obj)
        {
            this.glMap.ActivateSelectMode();
        }

        private void setNavMode(object obj)
        {
            this.glMap.ActivateNavMode();
        }

        private void setZoomMode(object obj)
        {
            this.glMap.ActivateZoomMode();
        }
        #endregion commands

        #region layers

        private void addLayers(IList<LayerData> layers)
        {
            foreach (LayerData layerData in layers)
            {
                // create another entry for the UI to bind layer data to
                LayerCounter++;
                BindableLayer layer = new BindableLayer(layerData);
                // The handler is attached before the layer joins Layers. The layer reaches glMap
                // only when it raises RedrawLayer, and each new layer takes the next ID from
                // nextLayerID.
                layer.RedrawLayer += this.layer_redrawLayer;
                layer.LayerID = ++nextLayerID;
                this.Layers.Add(layer);
            }
            // The layer count has changed, so the commands that depend on it are re-queried.
            this.SaveViewHas.RaiseCanExecuteChanged();
            this.SaveView.RaiseCanExecuteChanged();
            this.ShowMultiMap.RaiseCanExecuteChanged();
        }

        private void addAlarmLayers(IList<AlarmLayerConfiguration> layerConfigs)
        {
            foreach (AlarmLayerConfiguration cfg in layerConfigs)
            {
                // create another entry for the UI to bind layer data to
                LayerCounter++;
                // Each configuration produces an empty alarm layer that CreateRisks then fills
                // from cfg.
                AlarmLayer layer = new AlarmLayer();
                layer.LayerID = ++nextLayerID;
                layer.RedrawLayer += this.layer_redrawLayer;
                this.Layers.Add(layer);
                layer.CreateRisks(cfg);
            }
        }

        /// <summary>
        /// adds a new layer to the map, or refreshes the map for a layer already shown
        /// </summary>
        /// <param name="layer"></param>
        private void layer_redrawLayer(IBindableLayer layer)
        {
            if (layer is BindableLayer)
            {
                BindableLayer tmpLayer = (BindableLayer)layer;

                // NewLayer is true only until the first redraw. That redraw adds the layer to
                // glMap and clears the flag, and later redraws only refresh the map.
                if (tmpLayer.NewLayer)
                {
                    if (tmpLayer.LayerData.Layer is ITimeLayer)
                    {
                        //layer data must reflect current time
                        ITimeLayer tmpLyDa = (ITimeLayer)tmpLayer.LayerData.Layer;
                        // The layer's date is set before it is drawn, and it is counted so
                        // resetDates shows the slider.
                        tmpLyDa.SetDisplayDate(this.displayDate);
                        this.timeLayerCount++;
                    }
                    this.glMap.AddLayer(tmpLayer.LayerData.Layer);
                    tmpLayer.NewLayer = false;

                    // The new layer may widen the time span, so the dates are recomputed. If the
                    // layer is the current selection, its details are rebuilt now that it is on
                    // the map.
                    this.resetDates();

                    if (layer == this.currentLayer)
                        this.showLayerDetails();
                }
                else
                {
                    // A hidden layer also hides its color-scale overlay, and a shown layer shows
                    // it again.
                    if (this.scaleDisplays.ContainsKey(layer.LayerID))
                    {
                        if (!layer.Visible)
                            this.scaleDisplays[layer.LayerID].Visibility = Visibility.Collapsed;
                        else
                            this.scaleDisplays[layer.LayerID].Visibility = Visibility.Visible;
                    }
                    this.glMap.Refresh();
                }
            }
            else if (layer is AlarmLayer)
            {
                // For an alarm layer, only its first contained display is added, as an overlay.
                this.glMap.AddOverlayLayer(((AlarmLayer)layer).ContainedDisplays[0]);
            }
        }

        private void removeLayers(IBindableLayer layer)
        {
            // The handler is detached first, so the layer cannot trigger a redraw while it is
            // removed and disposed.
            layer.RedrawLayer -= this.layer_redrawLayer;
            this.Layers.Remove(layer);
            this.LayerCounter--;

            // Any scale overlay for the layer is taken off the map and disposed along with it.
            if (this.scaleDisplays.ContainsKey(layer.LayerID))
            {
                this.glMap.RemoveControlsTopWindow(this.scaleDisplays[layer.LayerID]);
                this.scaleDisplays[layer.LayerID].Dispose();
                this.scaleDisplays.Remove(layer.LayerID);
            }

            if (layer is AlarmLayer)
                this.glMap.RemoveTopWindowLayer(layer.LayerID);     

            else if (layer is BindableLayer)
            {   //delete the layer from the map as well
                this.glMap.RemoveLayer(((BindableLayer)layer).LayerData.Layer);
                // The counter is lowered only for a time layer that had reached the map, matching
                // the increment in layer_redrawLayer.
                if (!((BindableLayer)layer).NewLayer && ((BindableLayer)layer).LayerData.Layer is ITimeLayer)
                    this.timeLayerCount--;
            }

            //dispose layer
            layer.Dispose();

            // The dates and the commands are recomputed after the layer and its map entry are
            // gone.
            this.resetDates();
            this.SaveViewHas.RaiseCanExecuteChanged();
            this.SaveView.RaiseCanExecuteChanged();
            this.ShowMultiMap.RaiseCanExecuteChanged();
        }

        public void SetActiveEntity(ILayer activeLayer)
        {
            this.glMap.SetActiveLayer(activeLayer);
        }
        #endregion layers

        #region views

        /// <summary>
        /// With a loaded view, the dialog edits that view. A shared view that already has a server
        /// Id needs the user's confirmation first. Without a loaded view, the dialog starts a new
        /// view from a map snapshot.
        /// </summary>
        private void saveView()
        {
            if (this.viewCreator == null)
                this.viewCreator = new CreateView();
            
            // see if we already have a view and we want to modify
            if (this.loadedView != null)
            {
                bool? result = true;
                // if due to a remote created view, ask
                if (this.loadedView.Id != 0 && this.loadedView.Shared)
                    result = Dialogs.Current.AskQuestion("Modify loaded view?\r\n Changes will affect all users and reports", "Save modfications?");
                if (result.Value)
                    viewCreator.SetView(this.loadedView, this.glMap.TakeSnapShot());
            }
            else 
                this.viewCreator.SetView(this.glMap.TakeSnapShot());
            bool? saveMap = Dialogs.Current.ShowLockedScreenDialog(this.viewCreator);
            if (saveMap.Value)
            {
                // for now always save with screenshot ...
                BitmapEncoder encoder = new PngBitmapEncoder();
                // The dialog's thumbnail is encoded as PNG. The bytes are used only when the view
                // is shared.
                encoder.Frames.Add(BitmapFrame.Create(viewCreator.ImageTumb));

                MemoryStream stream = new MemoryStream();
                encoder.Save(stream);
                stream.Close();

                // The stored configuration is the current map state from createConfiguration,
                // serialized to binary. The Id comes from the dialog, so a new view keeps whatever
                // Id the dialog holds until the server replies.
                ValroDor.Security.Domain.MapView viewToStore = new ValroDor.Security.Domain.MapView()
                {
                    Id = this.viewCreator.CurrentView.Id,
                    Description = this.viewCreator.CurrentView.Description,
                    Shared = this.viewCreator.Shared,
                    Name = this.viewCreator.CurrentView.Name,
                    Configuration = this.createConfiguration().LoadedView.SaveToBin()                    
                };
                
                // The view is always added locally. It is sent to the server, with the screenshot,
                // only when marked shared.
                Views.Add(viewToStore);
                ViewsCounter++;
                if (viewCreator.Shared)
                {
                    viewToStore.ScreenShot = stream.ToArray();
                    this.dServiceClient.SaveMapViewAsync(viewToStore);
                }

            }
        }

        void dServiceClient_SaveMapViewCompleted(object sender, ValroDor.Client.Proxy.DataServiceProxy.SaveMapViewCompletedEventArgs e)
        {
            if (e.Error == null && e.Result != null)
            {
                // The reply is matched to the local view by Name, and the first match takes the
                // server Id. Both outcomes are reported through ShowErrorMessage.
                ValroDor.Security.Domain.MapView result = this.Views.Where(p=> p.Name == e.Result.Name).First();
                result.Id = e.Result.Id;
                Dialogs.Current.ShowErrorMessage("Map view shared sucessfully");
            }
            else
                Dialogs.Current.ShowErrorMessage("Error sharing map view");
        }

        private void saveMapViewHas()
        {
        }

        private void browseMapViews()
        {
            if (this.viewBrowser == null)
                this.viewBrowser = new BrowseMapView();
            // The browser reloads its list each time it is opened. Only the views selected on
            // confirmation are added.
            this.viewBrowser.LoadMapViews();
            if (Dialogs.Current.ShowLockedScreenDialog(this.viewBrowser).Value)
            {
                foreach (ValroDor.Security.Domain.MapView view in this.viewBrowser.SelectedViews)
                {
                    this.Views.Add(view);
                    this.ViewsCounter++;
                }
                LosseEvents.Current.EventAgregator.GetEvent<GadgetWasModifiedModification>().Publish(true);
            }
        }

        public void LoadMapView(ValroDor.Security.Domain.MapView SelectedView)
        {
            // A null view is ignored, and the current layers are kept.
            if (SelectedView != null)
            {
                this.loadedView = SelectedView;
                // remove all layers
                for (int i = 0; i < this.Layers.Count(); i++)
                {
                    // Removing index i shifts the next layer into that slot, so i-- keeps the
                    // index at 0 until the list is empty.
                    this.removeLayers(this.Layers[i]);
                    i--;
                }
                this.loadedView = SelectedView;
                // A missing configuration is created here, capturing the panes as they are now, so
                // the deserialized view has somewhere to live.
                if (this.loadedConfiguration == null)
                    this.loadedConfiguration = new MapConfiguration()
                    {
                        IsDetailsOpen = !this.detailsPane.IsMinimized,
                        IsNavOpened = ! this.navigationPane.IsMinimized
                    };

                // Layers, alarm layers, background and camera all come from the view's binary
                // configuration. They are applied in that order.
                this.loadedConfiguration.LoadedView = Serializable<MapView>.LoadFromBin(SelectedView.Configuration);
                this.addLayers(this.loadedConfiguration.LoadedView.Layers);
                this.addAlarmLayers(this.loadedConfiguration.LoadedView.AlarmLayers);
                this.glMap.ChangeBackGroundAndZoom((MapType)this.loadedConfiguration.LoadedView.MapBackGroundType, this.loadedConfiguration.LoadedView.CameraSettings);                
            }
        }

        #endregion

        #region time slider

        public void UpdateMapTime()
        {
            foreach (IBindableLayer layer in this.Layers)
            {
                // Only bindable layers receive the new date. Alarm layers are skipped.
                if (layer is BindableLayer)
                    layer.UpdateDisplayDate(this.DisplayDate);
            }
        }

        private void resetDates()
        {
            // With no time layer on the map, the slider is hidden and every time value is cleared.
            if (this.timeLayerCount == 0)
            {
                this.MinDate = null;
                this.MaxDate = null;                
                this.ShowTimeVisiBility = Visibility.Collapsed;
                this.DisplayDate = null;
                this.TimeStep = 0;                
            }
            else
            {
                this.ShowTimeVisiBility = Visibility.Visible;
                if (Layers.Count > 0)
                {
                    // MinDate skips layers whose Mindate is default(DateTime), while MaxDate takes
                    // every layer. For example, Mindate values of 06:00 and the default, with
                    // Maxdate values of 12:00 and 18:00, give MinDate 06:00, MaxDate 18:00 and
                    // TimeStep 12.
                    this.MinDate = this.Layers.Where(p => p.Mindate != default(DateTime)).Select(p => p.Mindate).Min();
                    this.MaxDate = this.Layers.Select(p => p.Maxdate).Max();
                }
                //display the clock if needed
                if (this.displayClock == null)
                    this.startDisplayClock();
                // A date already shown is kept when layers change. Only the first time layer sets
                // it, to MinDate.
                if (!this.displayDate.HasValue)
                    this.DisplayDate = this.minDate.Value;

                this.TimeStep = Convert.ToInt32((maxDate.Value - minDate.Value).TotalHours);
            }
        }

        private void startDisplayClock()
        {
            this.displayClock = new DisplayClock();
            // The clock binds against this control's properties.
            this.displayClock.DataContext = this;
            this.glMap.AddControlToTopWindow(this.displayClock);
        }
        #endregion

        #region map view browsing


        private void mapViewsDoubleClick(object sender, MouseButtonEventArgs e)
        {         
        }


        #endregion


        #region ICanFreeze Members

        public void Freeze(bool freeze)
        {
            if (freeze != this.frozen)
            {
                this.frozen = freeze;
                if (freeze)
                {
                    // While frozen, the grid is cached as a bitmap and the GL map is frozen too.
                    this.mainGrid.CacheMode = new BitmapCache();
                    this.glMap.Freeze(freeze);
                }
                else
                {
                    this.mainGrid.CacheMode = null;
                    // A grid collapsed while frozen is made visible again before the map resumes.
                    if (mainGrid.Visibility == Visibility.Collapsed)
                        mainGrid.Visibility = Visibility.Visible;
                    this.glMap.Freeze(false);
                    //we need to resize, and was not working before since the desktop was freezed
                    //  on load 
                    if (this.fistUnfreze)
                    {
                        this.fistUnfreze = false;
                        this.navigationPane.LayoutUpdated += this.MapControl_LayoutUpdated;
                    }
                }
            }
        }

        void MapControl_LayoutUpdated(object sender, EventArgs e)
        {
            // The handler is detached at once, so the saved pane states are applied on the first
            // layout pass only. Without a loaded configuration the panes are left as they are.
            this.navigationPane.LayoutUpdated -= this.MapControl_LayoutUpdated;
            if (this.loadedConfiguration != null)
            {
                // The saved flags record open panes, so they are negated to get the minimized
                // states.
                this.MinimizeDetailsPane = ! this.loadedConfiguration.IsDetailsOpen;
                this.MinimizeNavigationPane = !this.loadedConfiguration.IsNavOpened;
            }
        }

        private void mainWindowMinimized(bool minimized)
        {
            // A minimized main window freezes the control, and a restored one unfreezes it.
            if (minimized)
                this.Freeze(true);
            else
                this.Freeze(false);
        }

        #endregion

        public void SetConfiguration(string config)
        {
            // A null string leaves any earlier configuration in place. The value is applied only
            // when the control loads, so it must arrive before Loaded.
            if (config != null)
                this.loadedConfiguration = Serializable<MapConfiguration>.LoadFromString(config);
        }

        #region IConfigurableWithMemory Members

        public void SetConfiguration(byte[] config)
        {
            // A null or empty array leaves the current configuration unchanged.
            if (config != null && config.Length > 0)
            {
                this.loadedConfiguration = Serializable<MapConfiguration>.LoadFromBin(config);
            }
        }
        #endregion

        #region boostrap configuration

        public void LoadConfiguration()
        {

        }

        /// <summary>
        /// called when control loaded
        /// </summary>
        private void loadConfiguration()
        {
            // With a saved view, its layers, background, viewport, camera and stored views are
            // restored. Without one, only the initial extents and the default background are
            // applied.
            if (this.loadedConfiguration != null)
            {
                if (this.loadedConfiguration.LoadedView != null)
                {
                    this.addLayers(this.loadedConfiguration.LoadedView.Layers);
                    this.addAlarmLayers(this.loadedConfiguration.LoadedView.AlarmLayers);
                    this.glMap.MapBackGround = (MapType)this.loadedConfiguration.LoadedView.MapBackGroundType;
                    //retreive the saved views
                    IEnumerable<long> searchPars = this.loadedConfiguration.StoredViews.Where(p => string.IsNullOrEmpty(p.Name)).Select(p=>p.Id);

                    if (this.loadedConfiguration.LoadedView.ViewMinX != null)
                    {
                        this.glMap.ViewMinX = this.loadedConfiguration.LoadedView.ViewMinX;
                        this.glMap.ViewMinY = this.loadedConfiguration.LoadedView.ViewMinY;
                        this.glMap.ViewMaxX = this.loadedConfiguration.LoadedView.ViewMaxX;
                        this.glMap.ViewMaxY = this.loadedConfiguration.LoadedView.ViewMaxY;
                    }
                    // If any view needs fetching, every stored view is added only when the server
                    // replies. Otherwise all are added at once.
                    if (searchPars.Count() > 0)
                    {
                        this.dServiceClient.GetMapViewsByIDNoTumbAsync(searchPars.ToList());
                    }
                    else
                    {
                        foreach (ValroDor.Security.Domain.MapView view in this.loadedConfiguration.StoredViews)
                        {
                            this.Views.Add(view);
                            this.ViewsCounter++;
                        }
                    }

                    this.glMap.RestoreView(this.loadedConfiguration.LoadedView.CameraSettings);
                    // The multi-map configuration can be shown only once the GL map has loaded, so
                    // it is deferred to glMap_GlLoaded.
                    this.glMap.GlLoaded += this.glMap_GlLoaded;

                }
                else
                {
                    this.glMap.InitialMinX = this.loadedConfiguration.InitialMinX;
                    this.glMap.InitialMinY = this.loadedConfiguration.InitialMinY;
                    this.glMap.InitialMaxX = this.loadedConfiguration.InitialMaxX;
                    this.glMap.InitialMaxY = this.loadedConfiguration.InitialMaxY;
                    this.glMap.MapBackGround = (MapType)this.loadedConfiguration.DefaultMapBackGroundType;
                }           
            }
        }

        

        void glMap_GlLoaded(bool obj)
        {
            // The configuration is cleared after use, so a later GlLoaded does not show the
            // multi-map again.
            if (this.loadedConfiguration != null && this.loadedConfiguration.MultiConfig != null)
            {
                this.config = this.loadedConfiguration.MultiConfig;
                this.loadedConfiguration.MultiConfig = null;
                this.glMap.ShowMultiMap(this.config);
            }
        }

        void dServiceClient_GetMapViewsByIDNoTumbCompleted(object sender, GetMapViewsByIDNoTumbCompletedEventArgs e)
        {
            // Named views kept locally come first, and server results follow them. On error only
            // the local views remain, and StoredViews is replaced by this list either way.
            List<ValroDor.Security.Domain.MapView> found = this.loadedConfiguration.StoredViews.Where(l => !string.IsNullOrEmpty(l.Name)).ToList();
            if (e.Error == null && e.Result != null)
                found.AddRange(e.Result);
            else
                Dialogs.Current.ShowMessage("Error retreiving map views from server", "Error");
            this.loadedConfiguration.StoredViews = found;
            // add the views
            foreach (ValroDor.Security.Domain.MapView mv in this.loadedConfiguration.StoredViews)
            {
                this.Views.Add(mv);
                this.ViewsCounter++;
            }

        }

        public void StoreConfiguration()
        {
            this.Configuration = createConfiguration().SaveToString();
        }

        public void StoreBinaryConfiguration()
        {
            this.BinaryConfiguration = this.createConfiguration().SaveToBin();
        }

        private MapConfiguration createConfiguration()
        {
            double minX =0, minY=0, maxX=0, maxY=0;

            // The visible map extent is read into the four values through the ref arguments.
            this.glMap.SaveScreenCoordinates(ref minX, ref minY, ref maxX, ref maxY);
            MapConfiguration config = new MapConfiguration()
            {
                LoadedView = new MapView()
                {
                    Layers = this.Layers.Where(p => p is BindableLayer).Select(p => ((BindableLayer)p).LayerData).ToList(),
                    AlarmLayers = this.Layers.Where(p => p is AlarmLayer).Select(p => ((AlarmLayer)p).Configuration).ToList(),
                    ViewName = this.currentViewName,
                    ViewMinX = minX,
                    ViewMinY = minY,
                    ViewMaxX = maxX,
                    ViewMaxY = maxY,
                    MapBackGroundType = (int)this.glMap.MapBackGround,
                    CameraSettings = this.glMap.CameraSettings
                },
                MultiMapMode = this.glMap.inMultyMapMode,
                MultiConfig = this.config,
                IsDetailsOpen = !this.detailsPane.IsMinimized,
                IsNavOpened = !this.navigationPane.IsMinimized
            };
            config.StoredViews = new List<ValroDor.Security.Domain.MapView>();
            foreach (ValroDor.Security.Domain.MapView p in this.Views)
            {
                // A view with a server Id is reduced to Id and Shared, leaving its name and
                // content to the server. A view with Id 0 exists only here, so it is stored whole.
                if (p.Id > 0)
                    config.StoredViews.Add(new ValroDor.Security.Domain.MapView() { Id = p.Id, Shared=p.Shared });
                else
                    config.StoredViews.Add(p);
            }
            return config;
        }

        #endregion

        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public void Dispose()
        {
            // The handlers are detached and the layers disposed before the map itself is disposed.
            this.LayoutUpdated -= this.MapControl_LayoutUpdated;
            this.Loaded -= this.MapControl_Loaded;
            this.glMap.MonitoringPointRightClick -= this.glMap_MonitoringPointRightClick;
            this.glMap.CompletedSelection -= this.glMap_CompletedSelection;
            this.clearAllLayers();
            this.glMap.Dispose();            
        }

        private void clearAllLayers()
        {
            // Each pass removes index i, and i-- keeps the index at 0 until the list is empty.
            // Layers are disposed but not removed from glMap, which is disposed right after.
            for (int i = 0; i < this.Layers.Count(); i++)
            {
                IBindableLayer cur = this.Layers[i];
                cur.RedrawLayer -= this.layer_redrawLayer;
                this.Layers.Remove(cur);
                cur.Dispose();
                i--;
            }
        }

        public void SelectItem()
        {
            if (this.currentLayer is BindableLayer)
            {
                BindableLayer tmpLayer = (BindableLayer)currentLayer;
                // The selection is pushed into entity layers only when a description is set. The
                // map is then redrawn to show it.
                if (currentLayer != null && tmpLayer.LayerData.Layer is IEntityLayer && this.selectedDescription != null)
                {
                    ((IEntityLayer)tmpLayer.LayerData.Layer).SelectEntities(this.selectedDescription);
                    this.glMap.Refresh();
                }
            }
            else if (this.currentLayer is AlarmLayer)
            {
                if (this.selectedDescription != null)
                    ((AlarmLayer)this.currentLayer).SelectEntities(this.selectedDescription);
            }
        }

        private void glMap_CompletedSelection(bool obj)
        {
            if (this.currentLayer is BindableLayer)
            {
                BindableLayer tmpLayer = (BindableLayer)currentLayer;
                if (currentLayer != null && tmpLayer.LayerData.Layer is IEntityLayer)
                {
                    IList<EntityDescription> listOfEntities = ((IEntityLayer)tmpLayer.LayerData.Layer).GetSelectedEntities();
                    // Nothing happens when the selection is empty or the entity source is not an
                    // ObservableCollection of EntityDescription.
                    if (listOfEntities.Count > 0 && this.LayerEntities != null && this.LayerEntities.Source is ObservableCollection<EntityDescription>)
                    {
                        // The last selected entity is looked up by Id in LayerEntities. Its Source
                        // must contain that Id, or First throws.
                        SelectedDescription = ((ObservableCollection<EntityDescription>)this.LayerEntities.Source).Where(
                            p =>
                            p.Id == listOfEntities.Last().Id
                              ).First();
                        // Raised here because the SelectedDescription setter does not notify.
                        OnPropertyChanged("SelectedDescription");
                        if (this.ScrollToSelection != null)
                            this.ScrollToSelection(true);
                    }
                }
            }
        }

        private void showLayerDetails()
        {
            // Both panels start hidden. Scalar details are shown only for a bindable layer whose
            // DownloadVisibility is not Visible.
            this.ScalarDetails.Visibility = Visibility.Collapsed;
            this.instructions.Visibility = Visibility.Collapsed;
            if (this.CurrentLayer is BindableLayer)
            {
                if (this.CurrentLayer.DownloadVisibility != System.Windows.Visibility.Visible)
                {
                    CurrentLayerdata = ((BindableLayer)this.CurrentLayer).LayerData;
                    this.ScalarDetails.Visibility = Visibility.Visible;
                }
            }
        }

        private void showLayerDetailsOld()
        {
            // The filter is reset before the entity list is rebuilt.
            this.LayerInfoFilter = string.Empty;
            OnPropertyChanged("LayerInfoFilter");

            if (this.currentLayer is BindableLayer)
            {
                BindableLayer tmpLayer = (BindableLayer)currentLayer;
                if (currentLayer != null && tmpLayer.LayerData.Layer is IEntityLayer)
                    this.LayerEntities.Source = new ObservableCollection<EntityDescription>(((IEntityLayer)tmpLayer.LayerData.Layer).GetEntities());
                else
                    this.LayerEntities.Source = null;
                // The filter is attached after Source is assigned, since assigning Source produces
                // a new View.
                if (this.LayerEntities.View  != null)
                    this.LayerEntities.View.Filter = this.filterLayerDetailsCallback;
                OnPropertyChanged("LayerEntities");

            }
            else if (this.currentLayer is AlarmLayer)
            {
                AlarmLayer tmpLayer = (AlarmLayer)this.currentLayer;
                if (currentLayer != null)
                    this.LayerEntities.Source = new ObservableCollection<EntityDescription>(tmpLayer.GetEntities());
                if (this.LayerEntities.View != null)
                    this.LayerEntities.View.Filter = this.filterLayerDetailsCallback;
                OnPropertyChanged("LayerEntities");

            }
        }

        /// <summary>
        /// filters layers details stations, selecting those containing search string
        /// </summary>
        /// <param name="signalMapping"></param>
        /// <returns></returns>
        private bool filterLayerDetailsCallback(object signalMapping)
        {
            if (string.IsNullOrEmpty(this.LayerInfoFilter))
                return true;

            // Matching uses the entity Id's text, lower-cased, against the trimmed and lower-cased
            // filter. For example, the filter " 12 " matches Id 3120.
            EntityDescription p = (EntityDescription)signalMapping;

            return p != null && p.Id.ToString().ToLower(System.Globalization.CultureInfo.CurrentCulture).Contains(this.LayerInfoFilter.Trim().ToLower());

        }

        private void glMap_MonitoringPointRightClick(long monStationID, long parID, long sourceID, string parName, int x, int y)
        {
            this.tsCreator.SetSelectedStations(monStationID, parID, sourceID, parName);
            // The popup offset is glMap's origin in this control's coordinates plus the click
            // point, minus fixed amounts. For example, an origin of (10, 40) and a click at (200,
            // 100) give offsets of 120 and 90.
            System.Windows.Point wpfCoordinates = this.glMap.TranslatePoint(new System.Windows.Point(0, 0), this);
            this.PopChartCreator.HorizontalOffset = wpfCoordinates.X + x-90;
            this.PopChartCreator.VerticalOffset = wpfCoordinates.Y + y-50;
            this.PopChartCreator.IsOpen = true;
        }

        private FrameworkElement findAncestor(Type ancestorType, Visual visual)
        {
            // The walk climbs visual parents until one is an instance of ancestorType. It returns
            // null if the walk reaches the root or if the match is not a FrameworkElement.
            while (visual != null && !(ancestorType.IsInstanceOfType(visual)))
            {
                visual = (Visual)VisualTreeHelper.GetParent(visual);
            }
            return visual as FrameworkElement;
        }
        #endregion
    }
}
