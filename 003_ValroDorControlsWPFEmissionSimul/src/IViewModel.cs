/*
 * Holds the bindable state of the emission-simulation view: map extent values, a project label,
 * layer and download-layer collections, the selected layer and spill event, popup references and
 * the commands the view binds to. Properties whose setters call OnPropertyChanged notify WPF
 * bindings by property name. The many public fields and plain auto-properties carry state shared
 * with the rest of this partial class without any notification. Changing the selected layer or
 * spill event follows a fixed order: store the value, then reset CurrentSimulation; for a layer,
 * showLayerDetails also runs first and CurrentLayer is set last.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Wpf.Commands;

using GMap.NET;

using OxyPlot;

using Galretor.Maps.Base.Layers;

using ValroDor.Controls.WPF.EmissionSimulation.PopUps;
using ValroDor.Controls.WPF.EmissionSimulation.LayerManagement;

using ValroDor.TimeSeries.Domain;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
using Galretor.Maps.UI.OpenGL.ColorScales;
using WFSBrowser;
using LayerData = ValroDor.Controls.WPF.Maps.LayerManagement.LayerData;
using ValroDor.Oil.Domain;



namespace ValroDor.Controls.WPF.EmissionSimulation
{

    public partial class IViewModel : INotifyPropertyChanged
    {

        #region Properties

        /// <summary>
        /// These auto-properties raise no change notification, so a binding reads them once and
        /// misses later assignments.
        /// </summary>
        public string Product { get; set; }
        public string VersionMsg { get; set; }
        public string WelcomeMsg { get; set; }
        public string HelpMsg { get; set; }




        
        /// <summary>
        /// Starts as an empty collection, so DlayersOn is non-null until a setter assigns null;
        /// writing this public field directly skips the "DlayersOn" notification.
        /// </summary>
        public ObservableCollection<DownloadLayer> dlayersOn = new ObservableCollection<DownloadLayer>();




        /// <summary>
        /// Each of the four extent setters notifies on every assignment, even when the value is
        /// unchanged, because there is no equality check; the string passed must match the property
        /// name exactly or bound controls will not refresh.
        /// </summary>
        private double initialMinX;
        public double InitialMinX
        {
            get { return initialMinX; }
            set
            {
                initialMinX = value;
                OnPropertyChanged("InitialMinX");
            }
        }

        private double initialMinY;
        public double InitialMinY
        {
            get { return initialMinY; }
            set
            {
                initialMinY = value;
                OnPropertyChanged("InitialMinY");
            }
        }

        private double initialMaxX;
        public double InitialMaxX
        {
            get { return initialMaxX; }
            set
            {
                initialMaxX = value;
                OnPropertyChanged("InitialMaxX");
            }
        }

        private double initialMaxY;
        public double InitialMaxY
        {
            get { return initialMaxY; }
            set
            {
                initialMaxY = value;
                OnPropertyChanged("InitialMaxY");
            }
        }

        private string projectInformationLabel;
        public string ProjectInformationLabel
        {
            get { return projectInformationLabel; }
            set
            {
                projectInformationLabel = value;
                OnPropertyChanged("ProjectInformationLabel");
            }
        }

        /// <summary>
        /// Plain auto-properties, so setting them sends no notification to bindings.
        /// </summary>
        public DateTime DownloadJobStart { get; set; }
        public DateTime DownloadJobEnd { get; set; }

       

        public CollectionViewSource LayersViewSource { get; set; }


        /// <summary>
        /// Backed by the public layers field, so code that assigns that field directly bypasses the
        /// "Layers" notification. The setter stores the value exactly as given, null included, then
        /// notifies.
        /// </summary>
        public List<DownloadFile> Layers
        {
            get { return this.layers; }
            set
            {
                if (this.layers == null)
                    this.layers = new List<DownloadFile>();
                this.layers = value;
                this.OnPropertyChanged("Layers");
            }
        }


        /// <summary>
        /// Only code inside this class can replace the collection; callers can still add and remove
        /// items, which the ObservableCollection reports on its own.
        /// </summary>
        public ObservableCollection<SimulationGroup> Simulations { get; private set; }

        /// <summary>
        /// Public backing field for LayersOn; assigning it directly replaces the collection without
        /// raising "LayersOn".
        /// </summary>
        public ObservableCollection<ILayer> layersOn;
        public ObservableCollection<ILayer> LayersOn
        {
            get { return layersOn; }
            set
            {
                layersOn = value;
                OnPropertyChanged("LayersOn");
            }
        }


        public ObservableCollection<DownloadLayer> DlayersOn
        {
            get { return dlayersOn; }
            set
            {
                dlayersOn = value;
                OnPropertyChanged("DlayersOn");
            }
        }

        public bool timeValueChangedByKey = false;
        public ColorEditorSelector colorSelectorDialog;


        public List<DownloadFile> layers;
        public string openFilePath;

        public WFSHandler wfs;
        public Dispatcher uiDispatcher;


        public SpillEventBinder currentSpillEvent;

        public ValroDor.Controls.WPF.EmissionSimulation.PopUps.Spills spillPopUp = null;
        public CreateRun createRunPopUp = null;
        public CreateSpillRun createSPillRunPopup;



        #region Layer

        public ILayer selectedLayer;

        #endregion
        #region Bounding Box

        /// <summary>
        /// All four start at zero until assigned; hindc and forec start at 30 and 2.
        /// </summary>
        public double lLeftX = 0;
        public double lLeftY = 0;
        public double uRightX = 0;
        public double uRightY = 0;

        public int hindc = 30;
        public int forec = 2;
        #endregion

        public bool loadingLocalLayers = false;

        #endregion

        /// <summary>
        /// The commands are DelegateCommand&lt;object&gt; instances with private setters, so only
        /// this class can assign them; the ones further down with public setters can be replaced
        /// from outside, and no property change is raised when that happens.
        /// </summary>
        public DelegateCommand<object> OpenFileDialogCommand { get; private set; } // Commands
        public DelegateCommand<object> CheckSpillsCommand { get; private set; }
        public DelegateCommand<object> CreatePointRunCommand { get; private set; }
        public DelegateCommand<object> CreateSpillRunCommand { get; private set; }
        public DelegateCommand<object> AddRemoveLayerCommand { get; private set; }
        public DelegateCommand<object> ImportSpillCommand { get; private set; }
        public DelegateCommand<object> RemoveSpillCommand { get; private set; }
        public DelegateCommand<object> PublishSimulationToWFS { get; private set; }
        public DelegateCommand<object> PublishSimulationToShape { get; private set; }
        public DelegateCommand<object> PublishSimulationToKML { get; private set; }
        public DelegateCommand<object> DeleteSimulation { get; private set; }
        public DelegateCommand<object> TimeSliderUpdateCommand { get; private set; }
        public DelegateCommand<object> CreatePointDischargeCommand { get; private set; }
        public DelegateCommand<object> NewCreatePolygonDischargeCommand { get; private set; }
        public DelegateCommand<object> CreatePolygonDischargeCommand { get; private set; }
        public DelegateCommand<object> DownloadFilesCommand { get; set; }

        public DelegateCommand<object> WizardCommand { get; set; }
        public DelegateCommand<object> CreateChartCommand { get; private set; }
        public DelegateCommand<object> SetNavMode { get; private set; }
        public DelegateCommand<object> SetZoomMode { get; private set; }
        public DelegateCommand<object> SetZoomBoxMode { get; private set; }
        public DelegateCommand<object> KeyTimeForward { get; private set; }
        public DelegateCommand<object> KeyTimeBackward { get; private set; }
        public DelegateCommand<object> ConfigureLayer { get; private set; }
        public DelegateCommand<object> DisplayScale { get; private set; }
        public DelegateCommand<object> ConfigureVectorLayer { get; private set; }
        public DelegateCommand<object> ShapeViewCommand { get; private set; }
        public DelegateCommand<object> MapViewCommand { get; private set; }
        public DelegateCommand<object> ChangeCoastLinesCommand { get; private set; }

        public DelegateCommand<object> RefreshAvailableLayersCommand { get; set; }
        public DelegateCommand<object> ModelInitializedCommand { get; set; }

        /// <summary>
        /// Raises no "SelectedLayer" notification of its own; what the view sees changes through
        /// showLayerDetails, CurrentSimulation and CurrentLayer.
        /// </summary>
        public ILayer SelectedLayer
        {
            get
            {
                return selectedLayer;
            }
            set
            {
                // Reassigning the layer that is already selected does nothing, so showLayerDetails
                // does not rerun and the current simulation is kept.
                if (selectedLayer != value)
                {
                    selectedLayer = value;
                    // Runs after the field already holds the new layer, so showLayerDetails works
                    // on the newly picked layer.
                    showLayerDetails();

                    CurrentSimulation = null;
                    // Clearing the simulation (here or through the spill event showLayerDetails picks) also
                    // clears the field; the picked layer stays selected, so the spill's Start finds its group.
                    selectedLayer = value;
                    // Set last, after the field has been restored, so CurrentLayer receives the
                    // newly picked layer and not whatever the earlier calls left in the field.
                    CurrentLayer = value;
                }
            }
        }

        /// <summary>
        /// The != check skips work when the same spill event is assigned again; on a real change
        /// the simulation is reset before the notification is sent.
        /// </summary>
        public SpillEventBinder CurrentSpillEvent
        {
            get
            {
                return currentSpillEvent;
            }
            set
            {
                if (currentSpillEvent != value)
                {
                    currentSpillEvent = value;
                    // Runs before OnPropertyChanged, so handlers of "CurrentSpillEvent" see
                    // whatever state the CurrentSimulation setter left.
                    CurrentSimulation = null;
                    OnPropertyChanged("CurrentSpillEvent");
                }
            }
        }
    }
}
