using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Threading;
using Microsoft.Practices.Composite.Wpf.Commands;
using Galretor.HDF5Helper;
using Galretor.Maps.Base.Layers;
using ValroDor.Controls.WPF.Maps;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
using ValroDor.Controls.WPF.EmissionSimulation.LayerManagement;
using ValroDor.Controls.WPF.EmissionSimulation.PopUps;
using ValroDor.Controls.WPF.EmissionSimulation.Wizard;
using ValroDor.Oil.DAL;
using ValroDor.Oil.Domain;
using ValroDor.TimeSeries.Domain;
using WFSBrowser;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    /// <summary>
    /// Creates what the view model holds at start (collections, popups, dispatcher, WFS handler, background
    /// selector), pairs each command with its handler, and loads the project when the map has loaded.
    /// </summary>
    public partial class IViewModel : INotifyPropertyChanged
    {
        public IViewModel()
        {
            uiDispatcher = Dispatcher.CurrentDispatcher;

            Simulations = new ObservableCollection<SimulationGroup>();
            layersOn = new ObservableCollection<ILayer>();
            dlayersOn = new ObservableCollection<DownloadLayer>();
            layers = new List<DownloadFile>();
            ProjectSpills = new List<SpillEventBinder>();
            coastLayers = new List<StaticTopologyLayer>();
            CoastLines = new ObservableCollection<CoastLine>();
            ChartTimeSeries = new ObservableCollection<TimeSerie>();
            ChartTimeSerie = new ObservableCollection<TimeSerie>();
            TableChartValues = new ObservableCollection<TableChartData>();
            CurrentChartData = new ObservableCollection<TableChartData>();
            // The time marker goes into it on every slider move (TimeSliderUpdated), before any chart is built.
            PlotterModel = new OxyPlot.PlotModel();
            BathymetryFiles = new ObservableCollection<DownloadLayer>();
            CurrentsFiles = new ObservableCollection<DownloadLayer>();
            WindFiles = new ObservableCollection<DownloadLayer>();
            AtmosphereFiles = new ObservableCollection<DownloadLayer>();
            WaterTemperatureFiles = new ObservableCollection<DownloadLayer>();
            WavesFiles = new ObservableCollection<DownloadLayer>();
            BathymetryRunFiles = new ObservableCollection<DownloadFile>();
            CurrentsRunFiles = new ObservableCollection<DownloadFile>();
            WindRunFiles = new ObservableCollection<DownloadFile>();
            SalinTempRunFiles = new ObservableCollection<DownloadFile>();
            WavesRunFiles = new ObservableCollection<DownloadFile>();
            AtmosphereRunFiles = new ObservableCollection<DownloadFile>();
            oilDescriptions = new List<OilDescription>();
            observedSpillEvents = new List<SpillEvent>();
            modelledSpillEvents = new List<SpillEvent>();

            timeStep = 1800000;
            timeStepCurrentLayer = 1800000;
            // The Layer panel shows no details until a layer's Properties are asked for.
            scalarDetailsVisibility = vectorDetailsVisibility = System.Windows.Visibility.Collapsed;
            windDrag = 0.035;
            stepTime = TimeSpan.FromMilliseconds(3600000);

            createRunPopUp = new CreateRun();
            spillPopUp = new PopUps.Spills();
            spillPopUp.DataContext = this;
            wfs = new WFSHandler();
            BackgroundSelector = new MapBackGroundSelectorModel();
            BackgroundSelector.DialogResult += backgroundSelector_DialogResult;

            OpenFileDialogCommand = new DelegateCommand<object>(openFilesDialog);
            CheckSpillsCommand = new DelegateCommand<object>(checkSpills);
            CreatePointRunCommand = new DelegateCommand<object>(createPointRun);
            CreateSpillRunCommand = new DelegateCommand<object>(createSpillRun);
            AddRemoveLayerCommand = new DelegateCommand<object>(addRemoveLayer);
            ImportSpillCommand = new DelegateCommand<object>(importSpill);
            RemoveSpillCommand = new DelegateCommand<object>(removeSpill);
            PublishSimulationToWFS = new DelegateCommand<object>(publishWFS);
            PublishSimulationToShape = new DelegateCommand<object>(publishToShape);
            PublishSimulationToKML = new DelegateCommand<object>(publishToKML);
            DeleteSimulation = new DelegateCommand<object>(deleteSimulation);
            TimeSliderUpdateCommand = new DelegateCommand<object>(timeSliderUpdate);
            CreatePointDischargeCommand = new DelegateCommand<object>(addDischargePoint);
            NewCreatePolygonDischargeCommand = new DelegateCommand<object>(newCreatePolygonDischarge);
            CreatePolygonDischargeCommand = new DelegateCommand<object>(drawPolygon);
            DownloadFilesCommand = new DelegateCommand<object>(downloadFiles);
            WizardCommand = new DelegateCommand<object>(wizard);
            CreateChartCommand = new DelegateCommand<object>(createChart);
            SetNavMode = new DelegateCommand<object>(setNavMode);
            SetZoomMode = new DelegateCommand<object>(setZoomMode);
            SetZoomBoxMode = new DelegateCommand<object>(setZoomBoxMode);
            KeyTimeForward = new DelegateCommand<object>(keyTimeForward);
            KeyTimeBackward = new DelegateCommand<object>(keyTimeBackward);
            ConfigureLayer = new DelegateCommand<object>(configureLayer, caConfigureLayer);
            DisplayScale = new DelegateCommand<object>(displayScale, canDisplayScale);
            ConfigureVectorLayer = new DelegateCommand<object>(configureVectorLayer, canConfigureVectorLayer);
            ShapeViewCommand = new DelegateCommand<object>(shapeView);
            MapViewCommand = new DelegateCommand<object>(mapView);
            ChangeCoastLinesCommand = new DelegateCommand<object>(changeCoastLines);
            RefreshAvailableLayersCommand = new DelegateCommand<object>(refreshAvailableLayers);
            ModelInitializedCommand = new DelegateCommand<object>(modelInitialized);
        }

        /// <summary>
        /// Loads the project the update service shares ("Product Oil Client"): oil descriptions, the project's
        /// spills with their simulations and results, the layers of the downloaded files, then the date window.
        /// </summary>
        private void modelInitialized(object obj)
        {
            DataManager.Current.ConfigureProjectData(Product + " Oil Client");

            string oils = Path.Combine(DataManager.Current.ProjectFolder, "Oils.xml");
            if (File.Exists(oils))
                OilXMLRepository.Current.LoadOilCollection(oils);
            OilDescriptions = OilXMLRepository.Current.GetOilDescriptions().ToList();

            DownloadData data = DataManager.Current.Data;
            ProjectSpills = data.ImportedSpills.Concat(data.CreatedPointSpills).Concat(data.CreatedPolygonSpills).ToList();
            loadProjectSpills();

            loadDownloadedLayers(data);
            resetDates();
            // The slider starts at MinDate, so the run dialogs have a display date even without field layers.
            TimeValue = 0;

            if (FinishedLoading != null)
                FinishedLoading(true);
        }

        /// <summary>Adds to the map the layers of the files downloaded since the project was loaded.</summary>
        private void refreshAvailableLayers(object obj)
        {
            int loaded = LayersOn.Count;
            // The update service marks the layers it has downloaded in the saved project data, so that is read.
            DataManager.Current.ReloadDownloadJobs();
            loadDownloadedLayers(DataManager.Current.Data);
            foreach (ILayer layer in LayersOn.Skip(loaded).ToList())
                if (AddLayer != null)
                    AddLayer(layer);
            resetDates();
        }

        /// <summary>
        /// Adds a data layer for each available download whose HDF5 file the update service has written
        /// (named as it names them) and that is not shown yet.
        /// </summary>
        private void loadDownloadedLayers(DownloadData data)
        {
            DataManager dm = DataManager.Current;
            var files = data.AvaylableSets.Where(s => s.Downloads != null).SelectMany(s => s.Downloads).SelectMany(j => j.Files);
            foreach (DownloadFile file in files.Where(f => f.IsAvailable).ToList())
            {
                string name = file.Provider.Replace(" ", "") + file.Model.Replace(" ", "") + file.Solution.Replace(" ", "") + ".hdf5";
                ILayer layer;
                string category;
                switch (file.Category)
                {
                    case LayerCategory.Currents:
                        file.FilePath = file.OutWaterCurrFile = Path.Combine(dm.CurrentsFolder, "Current" + name);
                        category = "Currents";
                        break;
                    case LayerCategory.Wind:
                        file.FilePath = file.OutWindHdFile = Path.Combine(dm.WindFolder, "Wind" + name);
                        category = "Wind";
                        break;
                    case LayerCategory.Waves:
                        file.FilePath = file.OutWavesHdFile = Path.Combine(dm.WavesFolder, "Waves" + name);
                        category = "Waves";
                        break;
                    case LayerCategory.TemperatureSalinity:
                        file.FilePath = file.OutWaterTempSalFile = Path.Combine(dm.TempSalinityFolder, "TempSalinity" + name);
                        category = "Salinity_Temperature";
                        break;
                    case LayerCategory.Atmosphere:
                        file.FilePath = file.OutAtmosFile = Path.Combine(dm.AtmosphereFolder, "Atmosphere" + name);
                        category = "Atmosphere";
                        break;
                    default:
                        file.FilePath = file.OutBath = Path.Combine(dm.BathymetryFolder, "Bathymetry" + name);
                        category = "Bathymetry";
                        break;
                }
                // Shown means on the map: the wizard's entries of the layers to download name the same file.
                if (!File.Exists(file.FilePath) || LayersOn.Any(l => l.FilePath == file.FilePath))
                    continue;

                if (file.Category == LayerCategory.Currents || file.Category == LayerCategory.Wind)
                    layer = createVectorLayer(file.Name, file.ProvidedLayer, file.FilePath, 1, 1);
                else
                {
                    double[] range = valueRange(file.FilePath, file.ProvidedLayer);
                    layer = createScalarLayer(file.Name, file.ProvidedLayer, file.FilePath, range[0], range[1]);
                }
                layer.FilePath = file.FilePath;
                Layers.Add(file);
                LayersOn.Add(layer);

                DownloadLayer dl = new DownloadLayer { Name = file.Name, Key = file.Key, Layer = layer, Category = category, IsAvailable = true };
                DlayersOn.Add(dl);
                switch (category)
                {
                    case "Currents": CurrentsFiles.Add(dl); break;
                    case "Wind": WindFiles.Add(dl); break;
                    case "Waves": WavesFiles.Add(dl); break;
                    case "Salinity_Temperature": WaterTemperatureFiles.Add(dl); break;
                    case "Atmosphere": AtmosphereFiles.Add(dl); break;
                    default: BathymetryFiles.Add(dl); break;
                }
            }
        }

        /// <summary>Least and greatest value of a MOHID result property at its first instant.</summary>
        private static double[] valueRange(string file, string property)
        {
            using (HDFIO io = new HDFIO(file))
            {
                double[,] values = io.ReadDataSetDouble("Results/" + property + "/" + property + "_00001", 0);
                List<double> all = values.Cast<double>().ToList();
                return new[] { all.Min(), all.Max() };
            }
        }

        /// <summary>
        /// Reads a completed run's result layers into its container, in loadProjectSpills' order, and puts them on
        /// the map, so SimulationFinished's handler finds them; the container is put back in its group so the list
        /// binds the filled Results.
        /// </summary>
        private void readResults(SimulationGroup group, SimulationContainer container)
        {
            string file = container.Simulation.PathResultsFile;
            ILayer trajres = readLagTrajectoryResults(file, "Trajectory");
            ILayer pointres = readLagPointResults(file, "Point cloud");
            ILayer polyres = readLagPoligonResults(file, "Envelopes");
            if (pointres == null && polyres == null)
                return;
            container.Results.AddRange(new[] { trajres, pointres, polyres,
                createScalarLayer("Concentration", @"Results/spill/Data_2D/OilConcentration_2D/OilConcentration_2D", file, 0, 190),
                createScalarLayer("Thickness", @"Results/spill/Data_2D/Thickness_2D/Thickness_2D", file, 0, 1) });
            container.ShowLayerSelecters = System.Windows.Visibility.Visible;
            group.Simulations[group.Simulations.IndexOf(container)] = container;
            if (AddLayer != null)
                foreach (ILayer layer in container.Results.Where(l => l != null))
                    AddLayer(layer);
        }

        /// <summary>Puts the given download file in the selection to download, or takes it out.</summary>
        private void addRemoveLayer(object obj)
        {
            DownloadFile file = obj as DownloadFile;
            if (!Layers.Remove(file))
                Layers.Add(file);
        }

        private void wizard(object obj)
        {
            DownloadDataWizard win = new DownloadDataWizard();
            win.DataContext = this;
            win.ShowDialog();
        }

        /// <summary>
        /// Records the selected files, the area and the hindcast/forecast window as a new download job of the
        /// project; the update service downloads the last job's files.
        /// </summary>
        private void downloadFiles(object obj)
        {
            DownloadSet set = new DownloadSet
            {
                Name = "Download " + DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                LowerLeftX = lowerLeftX ?? lLeftX,
                LowerLeftY = lowerLeftY ?? lLeftY,
                UpperRightX = upperRightX ?? uRightX,
                UpperRightY = upperRightY ?? uRightY,
                Hindcast = hindcast ?? hindc,
                Forecast = forecast ?? forec,
                ServerFiles = Layers.Select(f => f.ToDownloadFile()).ToList(),
                Downloads = new List<DownloadedJob> { new DownloadedJob { DownloadStart = DownloadJobStart, DownloadEnd = DownloadJobEnd, Files = Layers.Select(f => f.ToDownloadFile()).ToList() } }
            };
            DataManager.Current.Data.DownloadJobs.Add(new DownloadSetJob { Enabled = true, DownloadSets = new List<DownloadSet> { set } });
            DataManager.Current.SaveDataSources();
        }
    }
}
