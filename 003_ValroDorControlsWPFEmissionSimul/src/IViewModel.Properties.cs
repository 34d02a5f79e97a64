/*
 * Holds the bindable state of an emission-simulation view model and links its parts through
 * property setters. Assigning CurrentLayer builds a LayerData description from the layer (source
 * name, unit, date range, step, colours, arrow settings) and hands it to CurrentLayerdata, which
 * sets the length of the layer's own time slider in hours. Two time positions are kept in step:
 * TimeValue counts steps from MinDate and drives DisplayDate, while TimeValueCurrentLayer is an
 * index into the current layer's dates. The mappingTimeValue flag stops each of these setters from
 * feeding back into the other. MinDate must be set for any of this mapping to run, and
 * CurrentLayer must be set before TimeValue for the layer index to follow. The rest are
 * change-notifying collections, loading flags, the map position and bounds, and events for the
 * view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
using ValroDor.Controls.WPF.EmissionSimulation.LayerManagement;
using ValroDor.Controls.WPF.Maps;
using ValroDor.Controls.WPF.Maps.LayerManagement;
using ValroDor.Oil.Domain;
using ValroDor.TimeSeries.Domain;
using System.Windows.Controls;
using ValroDor.Oil;
using Galretor.Maps.Base.Layers;
using Galretor.Maps.Base.Layers.FieldLayers;
using Microsoft.Practices.Composite.Presentation.Commands;
using OxyPlot;
using WFSBrowser;
using GMap.NET;
using Galretor.MohidHandler.MohidObjects;
using Microsoft.Win32;
using OxyPlot.Series;
using Galretor.Controls.Utilities;
using ValroDor.Client.WPF.CommonDialogs;
using Timer = System.Timers.Timer;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public partial class IViewModel : INotifyPropertyChanged

    {
        ILayer currentLayer;
        /// <summary>
        /// Setting the current layer picks the detail panel and rebuilds CurrentLayerdata from
        /// scratch. The value must not be null, because its FilePath and LayerName are read;
        /// LayerName must be non-null as well, while FilePath may be null.
        /// </summary>
        public ILayer CurrentLayer
        {
            get { return currentLayer; }
            set
            {
                currentLayer = value;
                OnPropertyChanged("CurrentLayer");

                // Scalar field and Lagrangean point layers show the scalar panel, and any other
                // layer type shows the vector panel. Each of these setters collapses the other
                // panel, so exactly one panel ends up visible.
                if (value is ScalarFieldLayer || value is LagrangeanPointLayer)
                    ScalarDetailsVisibility = Visibility.Visible;
                else
                    VectorDetailsVisibility = Visibility.Visible;

                var file = new LayerData();

                var source = new DataSource();
                // Only the last part of the path is kept, so a path such as C:\data\a.nc gives
                // a.nc. A null FilePath gives a null name.
                source.Name = Path.GetFileName(value.FilePath);

                file.LayerSource = source;

                // The unit starts from the first entry of Layers whose FilePath matches this
                // layer's path, and stays empty when none matches. Every entry in Layers needs a
                // non-null FilePath, because Equals is called on it.
                var downloadfile = Layers.Where(x => x.FilePath.Equals(value.FilePath)).FirstOrDefault();
                var unit = "";
                if (downloadfile != null)
                    unit = downloadfile.DefaultUnit;
                // These layer names then override that default: "Point cloud" and "Thickness" give
                // microns, and "Concentration" gives ppm. Names are compared exactly, including
                // case.
                if (value.LayerName.Equals("Point cloud"))
                    unit = "microns";
                if (value.LayerName.Equals("Concentration"))
                    unit = "ppm";
                if (value.LayerName.Equals("Thickness"))
                    unit = "microns";

                file.LayerName = value.LayerName;
                file.LayerUnit = new ParameterUnits
                {
                    Unit = unit,
                    Parameter = new Parameter(value.LayerName,value.LayerName),
                };

                // The date range is copied only when both MinDate and MaxDate are set. Otherwise
                // DataStart and DataEnd keep the values a new LayerData starts with, and the hour
                // span that CurrentLayerdata computes comes from those values.
                if (MinDate != null && MaxDate != null)
                {
                    file.DataStart = MinDate.Value;
                    file.DataEnd = MaxDate.Value;
                }
                // TimeStep is copied as it is at this moment, so a later change to TimeStep does
                // not reach this LayerData.
                file.Step = (double) TimeStep;

                file.LayerColorTheme = value.ColorProvider;
                // A null path gives DateTime.MinValue. For a path with no file behind it,
                // File.GetCreationTime does not throw and returns a fixed placeholder time
                // instead.
                file.LastDownload = value.FilePath != null
                    ? File.GetCreationTime(value.FilePath)
                    : DateTime.MinValue;

                // Arrow type and the X/Y scales are copied only for vector layers. Other layers
                // leave them at LayerData's defaults.
                if (value is VectorFieldLayer)
                {
                    file.ArrowType = (value as VectorFieldLayer).ArrowType;
                    file.ScaleX = (value as VectorFieldLayer).ScaleX;
                    file.ScaleY = (value as VectorFieldLayer).ScaleY;
                }
                // This assignment comes last, after currentLayer was stored, because the
                // CurrentLayerdata setter checks whether currentLayer is an ITimeLayer to size the
                // layer slider. The LayerData is always a new instance, so the reference check
                // there always passes and the change is always raised.
                CurrentLayerdata = file;

            }
        }


        private LayerData currentLayerdata;
        public LayerData CurrentLayerdata
        {
            get { return currentLayerdata; }
            set
            {
                // This is a reference comparison, so reassigning the same instance raises nothing.
                // A new value must not be null, because its dates are read next.
                if (currentLayerdata != value)
                {
                    currentLayerdata = value;
                    OnPropertyChanged("CurrentLayerdata");
                    // The layer's slider range is in whole hours, and Convert.ToInt32 rounds half
                    // to even. A span of two days gives 48, and one of 47.5 h also gives 48. The
                    // LayerData built here has no Layer (only BuildLayer sets it): CurrentLayer is read.
                    if (currentLayer is ITimeLayer)
                        TimeStepCurrentLayer =
                            Convert.ToInt32((currentLayerdata.DataEnd - currentLayerdata.DataStart).TotalHours);
                }
            }
        }

        /// <summary>
        /// This property is read-only and fixed at Collapsed. Because it has no setter, it never
        /// raises a change.
        /// </summary>
        public Visibility TimeSliderLayerDetailsVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
        }

        ObservableCollection<DownloadLayer> currentsFiles;
        /// <summary>
        /// As with the other collection properties here, replacing the whole collection raises a
        /// change under its own name. Adding or removing items is announced only by the
        /// ObservableCollection itself.
        /// </summary>
        public ObservableCollection<DownloadLayer> CurrentsFiles
        {
            get { return currentsFiles; }
            set
            {
                currentsFiles = value;
                OnPropertyChanged("CurrentsFiles");
            }
        }

        ObservableCollection<DownloadLayer> windFiles;
        public ObservableCollection<DownloadLayer> WindFiles
        {
            get { return windFiles; }
            set
            {
                windFiles = value;
                OnPropertyChanged("WindFiles");
            }
        }

        ObservableCollection<DownloadLayer> atmosphereFiles;
        public ObservableCollection<DownloadLayer> AtmosphereFiles
        {
            get { return atmosphereFiles; }
            set
            {
                atmosphereFiles = value;
                OnPropertyChanged("AtmosphereFiles");
            }
        }

        ObservableCollection<DownloadLayer> waterTemperatureFiles;
        public ObservableCollection<DownloadLayer> WaterTemperatureFiles
        {
            get { return waterTemperatureFiles; }
            set
            {
                waterTemperatureFiles = value;
                OnPropertyChanged("WaterTemperatureFiles");
            }
        }

        ObservableCollection<DownloadLayer> wavesFiles;
        public ObservableCollection<DownloadLayer> WavesFiles
        {
            get { return wavesFiles; }
            set
            {
                wavesFiles = value;
                OnPropertyChanged("WavesFiles");
            }
        }

        ObservableCollection<DownloadLayer> bathymetryFiles;
        public ObservableCollection<DownloadLayer> BathymetryFiles
        {
            get { return bathymetryFiles; }
            set
            {
                bathymetryFiles = value;
                OnPropertyChanged("BathymetryFiles");
            }
        }

        ObservableCollection<DownloadFile> bathymetryRunFiles;


        /// <summary>
        /// The run-file collections hold DownloadFile items rather than the DownloadLayer items of
        /// the lists above, and each one is replaced independently of the others.
        /// </summary>
        public ObservableCollection<DownloadFile> BathymetryRunFiles
        {
            get { return bathymetryRunFiles; }
            set
            {
                bathymetryRunFiles = value;
                OnPropertyChanged("BathymetryRunFiles");
            }
        }

        ObservableCollection<DownloadFile> currentsRunFiles;


        public ObservableCollection<DownloadFile> CurrentsRunFiles
        {
            get { return currentsRunFiles; }
            set
            {
                currentsRunFiles = value;
                OnPropertyChanged("CurrentsRunFiles");
            }
        }

        ObservableCollection<DownloadFile> windRunFiles;


        public ObservableCollection<DownloadFile> WindRunFiles
        {
            get { return windRunFiles; }
            set
            {
                windRunFiles = value;
                OnPropertyChanged("WindRunFiles");
            }
        }

        ObservableCollection<DownloadFile> salinTempRunFiles;


        public ObservableCollection<DownloadFile> SalinTempRunFiles
        {
            get { return salinTempRunFiles; }
            set
            {
                salinTempRunFiles = value;
                OnPropertyChanged("SalinTempRunFiles");
            }
        }

        ObservableCollection<DownloadFile> wavesRunFiles;


        public ObservableCollection<DownloadFile> WavesRunFiles
        {
            get { return wavesRunFiles; }
            set
            {
                wavesRunFiles = value;
                OnPropertyChanged("WavesRunFiles");
            }
        }

        ObservableCollection<DownloadFile> atmosphereRunFiles;


        public ObservableCollection<DownloadFile> AtmosphereRunFiles
        {
            get { return atmosphereRunFiles; }
            set
            {
                atmosphereRunFiles = value;
                OnPropertyChanged("AtmosphereRunFiles");
            }
        }


        ObservableCollection<TimeSerie> chartTimeSeries;
        /// <summary>
        /// ChartTimeSeries and ChartTimeSerie are separate collections, and assigning one leaves
        /// the other unchanged.
        /// </summary>
        public ObservableCollection<TimeSerie> ChartTimeSeries
        {
            get { return chartTimeSeries; }
            set
            {
                chartTimeSeries = value;
                OnPropertyChanged("ChartTimeSeries");
            }
        }

        ObservableCollection<TimeSerie> chartTimeSerie;
        public ObservableCollection<TimeSerie> ChartTimeSerie
        {
            get { return chartTimeSerie; }
            set
            {
                chartTimeSerie = value;
                OnPropertyChanged("ChartTimeSerie");
            }
        }

        ObservableCollection<TableChartData> tableChartValues;
        /// <summary>
        /// TableChartValues and CurrentChartData are also independent, and neither setter copies
        /// into the other.
        /// </summary>
        public ObservableCollection<TableChartData> TableChartValues
        {
            get { return tableChartValues; }
            set
            {
                tableChartValues = value;
                OnPropertyChanged("TableChartValues");
            }
        }

        ObservableCollection<TableChartData> currentChartData;

        public ObservableCollection<TableChartData> CurrentChartData
        {
            get { return currentChartData; }
            set
            {
                currentChartData = value;
                OnPropertyChanged("CurrentChartData");
            }
        }

        PlotModel plotterModel;
        /// <summary>
        /// Only replacing the whole PlotModel is announced here. Edits to series inside an existing
        /// model are not raised by this property.
        /// </summary>
        public PlotModel PlotterModel
        {
            get { return plotterModel; }
            set
            {
                plotterModel = value;
                OnPropertyChanged("PlotterModel");
            }
        }

        DateTime? minDate;
        /// <summary>
        /// MinDate is the origin for DisplayDate, which is always MinDate plus an offset. Setting
        /// MinDate does not recompute DisplayDate. While it is null, the TimeValue and
        /// TimeValueCurrentLayer setters only store and raise their own values.
        /// </summary>
        public DateTime? MinDate
        {
            get { return minDate; }
            set
            {
                minDate = value;
                OnPropertyChanged("MinDate");
            }
        }

        DateTime? maxDate;
        /// <summary>
        /// MaxDate is read only by the CurrentLayer setter, and only when MinDate is set too.
        /// </summary>
        public DateTime? MaxDate
        {
            get { return maxDate; }
            set
            {
                maxDate = value;
                OnPropertyChanged("MaxDate");
            }
        }

        private DateTime? displayDate;
        /// <summary>
        /// Two nulls compare equal and a null against a date compares unequal, so only real changes
        /// raise DisplayDate.
        /// </summary>
        public DateTime? DisplayDate
        {
            get { return displayDate; }
            set
            {
                if (displayDate != value)
                {
                    displayDate = value;
                    OnPropertyChanged("DisplayDate");
                }

            }
        }

        TimeSpan stepTime;
        /// <summary>
        /// StepTime is the length of one TimeValue step. With a zero StepTime, every TimeValue maps
        /// to MinDate itself.
        /// </summary>
        public TimeSpan StepTime
        {
            get { return stepTime; }
            set
            {
                stepTime = value;
                OnPropertyChanged("StepTime");
            }
        }

        int timeStep;
        /// <summary>
        /// This integer step is copied into LayerData.Step as a double when a layer is chosen.
        /// </summary>
        public int TimeStep
        {
            get { return timeStep; }
            set
            {
                timeStep = value;
                OnPropertyChanged("TimeStep");
            }
        }

        int timeStepCurrentLayer;
        /// <summary>
        /// This is the upper end of the layer slider. TimeValue snaps the layer index to it once
        /// DisplayDate passes the layer's last date.
        /// </summary>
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

        int timeValueCurrentLayer;
        /// <summary>
        /// This is the index into the current layer's hourly positions, kept in step with the
        /// shared TimeValue in both directions.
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

                    // As an example of the reverse mapping, take MinDate at midnight and the
                    // layer's first date at 06:00. Moving the layer slider to 10 sets timeValue to
                    // 16 and DisplayDate to 16:00.
                    if (minDate.HasValue)
                    {
                        // A move of the layer's own slider (not TimeValue's mapping) goes back into the
                        // shared TimeValue, the reverse of that mapping: plus the whole hours from MinDate
                        // to the layer's first date.
                        if (!mappingTimeValue && CurrentLayer is ITimeLayer)
                            timeValue = timeValueCurrentLayer + Convert.ToInt32((((ITimeLayer)CurrentLayer).Dates[0] - MinDate.Value).TotalHours);
                        // TimeValue is raised even during mapping, when timeValue was left
                        // unchanged. DisplayDate below is then set again from hours, replacing the
                        // StepTime-based value that the TimeValue setter had just written.
                        OnPropertyChanged("TimeValue");
                        // DisplayDate is rebuilt from the shared TimeValue, read as hours after
                        // MinDate.
                        DisplayDate = MinDate.Value + TimeSpan.FromHours(timeValue);
                    }
                }
            }
        }

        int timeValue;
        /// <summary>
        /// This flag is set only while the TimeValue setter writes TimeValueCurrentLayer, so that
        /// setter does not write the clamped layer index back into timeValue. Without it, a
        /// TimeValue before the layer's first date would clamp the index to 0, and timeValue would
        /// then be rewritten to the layer's start offset.
        /// </summary>
        bool mappingTimeValue;
        public int TimeValue
        {
            get { return timeValue; }
            set
            {
                // This setter has no equality check, so every assignment recomputes DisplayDate
                // and the layer index. The tool bar's slider follows the time keys' steps.
                timeValue = value;
                OnPropertyChanged("TimeValue");

                if (minDate.HasValue)
                {
                    // For example, with a StepTime of 30 minutes and a TimeValue of 4, DisplayDate
                    // is MinDate plus 2 hours.
                    DisplayDate = MinDate.Value + TimeSpan.FromSeconds(StepTime.TotalSeconds * TimeValue);
                    mappingTimeValue = true;
                    // Only vector and scalar field layers are mapped. For any other layer,
                    // TimeValueCurrentLayer keeps its last value.
                    if (CurrentLayer is VectorFieldLayer)
                    {
                        var layer = CurrentLayer as VectorFieldLayer;

                        // Before the first date the index clamps to 0, and after the last date it
                        // clamps to TimeStepCurrentLayer. Both checks need the layer to have at
                        // least one date.
                        if (DisplayDate < layer.Dates[0])
                            TimeValueCurrentLayer = 0;
                        else if (DisplayDate > layer.Dates[layer.Dates.Count - 1])
                            TimeValueCurrentLayer = timeStepCurrentLayer;
                        else
                        {
                            // Inside the range, the index treats timeValue as whole hours, and
                            // start is the rounded number of hours from MinDate to the layer's
                            // first date. For example, MinDate at midnight, a first date at 06:00
                            // and a timeValue of 10 give a start of 6 and an index of 4.
                            var start = Convert.ToInt32((layer.Dates[0] - MinDate.Value).TotalHours);
                            TimeValueCurrentLayer = timeValue - start;
                        }
                    }
                    else if (CurrentLayer is ScalarFieldLayer)
                    {
                        // This applies the same clamping and hour offset as the vector branch, to
                        // a scalar field layer.
                        var layer = CurrentLayer as ScalarFieldLayer;

                        if (DisplayDate < layer.Dates[0])
                            TimeValueCurrentLayer = 0;
                        else if (DisplayDate > layer.Dates[layer.Dates.Count - 1])
                            TimeValueCurrentLayer = timeStepCurrentLayer;
                        else
                        {
                            var start = Convert.ToInt32((layer.Dates[0] - MinDate.Value).TotalHours);
                            TimeValueCurrentLayer = timeValue - start;
                        }
                    }
                    // The flag is cleared again so that later moves of the layer slider flow back
                    // into TimeValue.
                    mappingTimeValue = false;

                    // TimeValueCurrentLayer is raised a second time here, even if its value did
                    // not change. This happens only when CurrentLayerdata holds a time layer in
                    // its Layer property.
                    if (CurrentLayerdata != null && CurrentLayerdata.Layer is ITimeLayer)
                    {
                        OnPropertyChanged("TimeValueCurrentLayer");
                    }
                }

            }
        }


        bool changeWindDrag;
        /// <summary>
        /// This setter and WindDrag's raise a change only when the new value differs. WindDrag
        /// compares doubles exactly, so any difference counts.
        /// </summary>
        public bool ChangeWindDrag
        {
            get { return changeWindDrag; }
            set
            {
                if (changeWindDrag != value)
                {
                    changeWindDrag = value;
                    OnPropertyChanged("ChangeWindDrag");
                }
            }
        }

        double windDrag;
        public double WindDrag
        {
            get { return windDrag; }
            set
            {
                if (windDrag != value)
                {
                    windDrag = value;
                    OnPropertyChanged("WindDrag");
                }
            }
        }

        List<OilDescription> oilDescriptions;
        /// <summary>
        /// These are plain lists, not observable collections. The view learns of a change only when
        /// a new list is assigned, not when items are added to the existing one.
        /// </summary>
        public List<OilDescription> OilDescriptions
        {
            get { return oilDescriptions; }
            set
            {
                oilDescriptions = value;
                OnPropertyChanged("OilDescriptions");
            }
        }


        List<SpillEvent> observedSpillEvents;
        public List<SpillEvent> ObservedSpillEvents
        {
            get { return observedSpillEvents; }
            set
            {
                observedSpillEvents = value;
                OnPropertyChanged("ObservedSpillEvents");
            }
        }

        List<SpillEvent> modelledSpillEvents;
        public List<SpillEvent> ModelledSpillEvents
        {
            get { return modelledSpillEvents; }
            set
            {
                modelledSpillEvents = value;
                OnPropertyChanged("ModelledSpillEvents");
            }
        }
        List<SpillEventBinder> projectSpills;
        /// <summary>
        /// ProjectSpills raises no change notification, so bindings do not see a newly assigned
        /// list.
        /// </summary>
        public List<SpillEventBinder> ProjectSpills { get => projectSpills; set => projectSpills = value; }

        LagrangeanSimulation currentSimulation;
        /// <summary>
        /// Current simulation
        /// </summary>
        public LagrangeanSimulation CurrentSimulation
        {
            get { return currentSimulation; }
            set
            {
                // A different simulation clears the selectedLayer field directly, not through a
                // property, before the change is raised.
                if (currentSimulation != value)
                {
                    currentSimulation = value;
                    selectedLayer = null;
                    OnPropertyChanged("CurrentSimulation");
                    // Only a non-null simulation raises ChangeDetails, so setting null never
                    // switches the detail view. The event is invoked without a null check, so a
                    // handler must be attached before a simulation is set.
                    if (value != null)
                        ChangeDetails(DetailTypes.Simulation);
                }
            }
        }


        SimulationContainer currentContainer;
        public SimulationContainer CurrentContainer
        {
            get { return currentContainer; }
            set
            {
                if (currentContainer != value)
                {
                    currentContainer = value;
                    OnPropertyChanged("CurrentContainer");
                }
            }
        }

        bool loading;
        /// <summary>
        /// Loading and LoadingProperties raise on every assignment, even an unchanged one.
        /// LoadingSpills and LoadingFile raise only on a real change.
        /// </summary>
        public bool Loading
        {
            get { return loading; }
            set
            {
                loading = value;
                OnPropertyChanged("Loading");
            }
        }
        bool loadingSpills;
        public bool LoadingSpills
        {
            get { return loadingSpills; }
            set
            {
                if (value != loadingSpills)
                {
                    loadingSpills = value;
                    OnPropertyChanged("LoadingSpills");
                }
            }
        }

        bool loadingFile;
        public bool LoadingFile
        {
            get { return loadingFile; }
            set
            {
                if (value != loadingFile)
                {
                    loadingFile = value;
                    OnPropertyChanged("LoadingFile");
                }
            }
        }

        bool loadingProperties;
        public bool LoadingProperties
        {
            get { return loadingProperties; }
            set
            {
                loadingProperties = value;
                OnPropertyChanged("LoadingProperties");
            }
        }

        bool rigthPanelMinimized;
        public bool RigthPanelMinimized
        {
            get { return rigthPanelMinimized; }
            set
            {
                if (value != rigthPanelMinimized)
                {
                    rigthPanelMinimized = value;
                    OnPropertyChanged("RigthPanelMinimized");
                }
            }
        }

        bool simLayersSelected;
        /// <summary>
        /// SimLayersSelected raises no change, so the view is not told when it flips.
        /// </summary>
        public bool SimLayersSelected { get => simLayersSelected; set => simLayersSelected = value; }

        double latCurrentPosition;
        public double LatCurrentPosition
        {
            get { return latCurrentPosition; }
            set
            {
                latCurrentPosition = value;
                OnPropertyChanged("LatCurrentPosition");
            }
        }

        double longCurrentPosition;
        public double LongCurrentPosition
        {
            get { return longCurrentPosition; }
            set
            {
                longCurrentPosition = value;
                OnPropertyChanged("LongCurrentPosition");
            }
        }

        PointLatLng currentPosition;
        /// <summary>
        /// The latitude and longitude properties get the point rounded to six decimals, using
        /// Math.Round's default round-half-to-even rule, and both are raised before
        /// CurrentPosition. Setting those two directly does not update CurrentPosition.
        /// </summary>
        public PointLatLng CurrentPosition
        {
            get { return currentPosition; }
            set
            {
                currentPosition = value;
                LatCurrentPosition = Math.Round(currentPosition.Lat, 6);
                LongCurrentPosition = Math.Round(currentPosition.Lng, 6);
                OnPropertyChanged("CurrentPosition");
            }
        }

        private Visibility scalarDetailsVisibility;
        /// <summary>
        /// Setting this to Visible collapses the vector panel, and VectorDetailsVisibility does the
        /// reverse for the scalar panel. The recursion stops because the other panel is set to
        /// Collapsed, which triggers nothing further. Setting either one to Collapsed or Hidden
        /// leaves the other unchanged, so both panels can be hidden at once.
        /// </summary>
        public Visibility ScalarDetailsVisibility
        {
            get { return scalarDetailsVisibility; }
            set
            {
                scalarDetailsVisibility = value;
                OnPropertyChanged("ScalarDetailsVisibility");
                if (value == Visibility.Visible)
                    VectorDetailsVisibility = Visibility.Collapsed;
            }
        }

        private Visibility vectorDetailsVisibility;
        public Visibility VectorDetailsVisibility
        {
            get { return vectorDetailsVisibility; }
            set
            {
                vectorDetailsVisibility = value;
                OnPropertyChanged("VectorDetailsVisibility");
                if (value == Visibility.Visible)
                    ScalarDetailsVisibility = Visibility.Collapsed;
            }
        }
        MapBackGroundSelectorModel backgroundselector;

        /// <summary>
        /// The selector can be set only from inside this class, and a new assignment raises no
        /// change for bindings.
        /// </summary>
        public MapBackGroundSelectorModel BackgroundSelector
        {
            get { return backgroundselector; }
            private set { backgroundselector = value; }
        }

        ObservableCollection<CoastLine> coastLines;
        /// <summary>
        /// Replacing CoastLines raises no change, though the collection's own events still report
        /// item changes.
        /// </summary>
        public ObservableCollection<CoastLine> CoastLines { get => coastLines; set => coastLines = value; }

        double? lowerLeftX;
        /// <summary>
        /// The four bounds are stored as nullable doubles, so each getter's .Value throws
        /// InvalidOperationException until a first value is set. The first assignment always
        /// stores, because a double compared with a null nullable is unequal. NaN also compares
        /// unequal to itself, so assigning NaN raises a change every time.
        /// </summary>
        public double LowerLeftX
        {
            get { return lowerLeftX.Value; }
            set
            {
                if (value != lowerLeftX)
                {
                    try
                    {
                        lowerLeftX = Convert.ToDouble(value);
                        OnPropertyChanged("LowerLeftX");
                    }
                    catch (Exception) { }
                }
            }
        }
        double? lowerLeftY;
        public double LowerLeftY
        {
            get { return lowerLeftY.Value; }
            set
            {
                if (value != lowerLeftY)
                {
                    try
                    {
                        lowerLeftY = Convert.ToDouble(value);
                        OnPropertyChanged("LowerLeftY");
                    }
                    catch (Exception) { }
                }
            }
        }

        double? upperRightX;
        /// <summary>
        /// This follows the same nullable pattern as the lower-left corner, and reading it before
        /// the first assignment throws.
        /// </summary>
        public double UpperRightX
        {
            get { return upperRightX.Value; }
            set
            {
                if (value != upperRightX)
                {
                    try
                    {
                        upperRightX = Convert.ToDouble(value);
                        OnPropertyChanged("UpperRightX");
                    }
                    catch (Exception) { }
                }
            }
        }

        double? upperRightY;
        public double UpperRightY
        {
            get { return upperRightY.Value; }
            set
            {
                if (value != upperRightY)
                {
                    try
                    {
                        upperRightY = Convert.ToDouble(value);
                        OnPropertyChanged("UpperRightY");
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Of the events below, only ChangeDetails is raised by the setters above.
        /// </summary>
        public event Action<bool> DrawPolygon;

        public event Action<bool> CreateDischarge;

        /// <summary>
        /// FinishedLoading is virtual, so a derived class can override how its handlers are added
        /// and removed.
        /// </summary>
        public virtual event Action<bool> FinishedLoading;

        public event Action<ILayer> AddLayer;

        public event Action<ILayer> RemoveLayer;

        public event Action<bool> RemoveEntity;

        public event Action<DetailTypes> ChangeDetails;

        public event Action<bool> FinishedDrawing;

        public event Action<bool> TimeSliderUpdated;

        public event Action<DateTime> AddChartTimeLine;

        public event Action<bool> ChangeChartSerie;

        int? hindcast;
        /// <summary>
        /// Hindcast and Forecast follow the same nullable pattern as the bounds. Reading either one
        /// before it is set throws InvalidOperationException, and the first assignment always
        /// stores the value and raises a change.
        /// </summary>
        public int Hindcast
        {
            get { return hindcast.Value; }
            set
            {
                if (value != hindcast)
                {
                    try
                    {
                        hindcast = Convert.ToInt32(value);
                        OnPropertyChanged("Hindcast");
                    }
                    catch (Exception) { }
                }
            }
        }
        int? forecast;
        public int Forecast
        {
            get { return forecast.Value; }
            set
            {
                if (value != forecast)
                {
                    try
                    {
                        forecast = Convert.ToInt32(value);
                        OnPropertyChanged("Forecast");
                    }
                    catch (Exception) { }
                }
            }
        }
    }
}
