/*
 * Lets the user review and edit an oil spill simulation and then either start it or close the
 * dialog. Call StartBindings first: it copies an OilSimulationPoint into bindable properties,
 * turns numbers into text, splits the time of day from the dates, and sets the grid size and time
 * step. The view binds to the control itself. Edits to dates, times and resolution recompute the
 * grid, and edits to the spill fields and wind drag refresh the CanStart flag. The start button
 * writes every value and the selected input files back into the same OilSimulationPoint and raises
 * DialogResult with true. The close button raises it with false and writes nothing back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Galretor.Controls.Utilities;
using ValroDor.Oil.Domain;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
using ValroDor.Client.WPF.CommonDialogs;

namespace ValroDor.Controls.WPF.EmissionSimulation.PopUps
{
    /// <summary>
    /// Interaction logic for CreateRun.xaml
    /// </summary>
    public partial class CreateRun : System.Windows.Controls.UserControl, IDialog, INotifyPropertyChanged
    {
        /// <summary>
        /// The object being edited. StartBindings stores the caller's instance here, and
        /// btnStart_Click writes into that same instance.
        /// </summary>
        private OilSimulationPoint simulation;
        /// <summary>
        /// The five unprefixed collections list the files offered for each input kind.
        /// StartBindings empties them for each new run.
        /// </summary>
        public ObservableCollection<DownloadFile> BathymetryRunFiles { get { return bathymetryRunFiles; } set { bathymetryRunFiles = value; OnPropertyChanged("BathymetryRunFiles"); } }
        private ObservableCollection<DownloadFile> bathymetryRunFiles;

        public ObservableCollection<DownloadFile> CurrentsRunFiles { get { return currentsRunFiles; } set { currentsRunFiles = value; OnPropertyChanged("CurrentsRunFiles"); } }
        private ObservableCollection<DownloadFile> currentsRunFiles;

        public ObservableCollection<DownloadFile> WindRunFiles { get { return windRunFiles; } set { windRunFiles = value; OnPropertyChanged("WindRunFiles"); } }
        private ObservableCollection<DownloadFile> windRunFiles;

        public ObservableCollection<DownloadFile> SalinTempRunFiles { get { return salinTempRunFiles; } set { salinTempRunFiles = value; OnPropertyChanged("SalinTempRunFiles"); } }
        private ObservableCollection<DownloadFile> salinTempRunFiles;

        public ObservableCollection<DownloadFile> WavesRunFiles { get { return wavesRunFiles; } set { wavesRunFiles = value; OnPropertyChanged("WavesRunFiles"); } }
        private ObservableCollection<DownloadFile> wavesRunFiles;

        /// <summary>
        /// btnStart_Click replaces each Sel collection with a new instance instead of filling it.
        /// The setter's PropertyChanged is what lets bindings pick up the new object.
        /// </summary>
        public ObservableCollection<DownloadFile> SelBathymetryRunFiles { get { return selBathymetryRunFiles; } set { selBathymetryRunFiles = value; OnPropertyChanged("SelBathymetryRunFiles"); } }
        private ObservableCollection<DownloadFile> selBathymetryRunFiles;

        public ObservableCollection<DownloadFile> SelCurrentsRunFiles { get { return selCurrentsRunFiles; } set { selCurrentsRunFiles = value; OnPropertyChanged("SelCurrentsRunFiles"); } }
        private ObservableCollection<DownloadFile> selCurrentsRunFiles;

        public ObservableCollection<DownloadFile> SelWindRunFiles { get { return selWindRunFiles; } set { selWindRunFiles = value; OnPropertyChanged("SelWindRunFiles"); } }
        private ObservableCollection<DownloadFile> selWindRunFiles;

        public ObservableCollection<DownloadFile> SelSalinTempRunFiles { get { return selSalinTempRunFiles; } set { selSalinTempRunFiles = value; OnPropertyChanged("SelSalinTempRunFiles"); } }
        private ObservableCollection<DownloadFile> selSalinTempRunFiles;

        public ObservableCollection<DownloadFile> SelWavesRunFiles { get { return selWavesRunFiles; } set { selWavesRunFiles = value; OnPropertyChanged("SelWavesRunFiles"); } }
        private ObservableCollection<DownloadFile> selWavesRunFiles;

        /// <summary>
        /// PropertyChanged is raised only when a different list instance is assigned. Adding or
        /// removing items in the same list is not reported.
        /// </summary>
        public List<OilDescription> Oils
        {
            get { return oils; }
            set
            {
                if (oils != value)
                {
                    oils = value;
                    OnPropertyChanged("Oils");
                }
            }
        }
        private List<OilDescription> oils;

        public double Radius { get { return radius; } set { radius = value; OnPropertyChanged("Radius"); } }
        private double radius;

        /// <summary>
        /// calculateGridDimension sets GridX and GridY to the same value, and GridDim holds their
        /// text form, such as "43x43".
        /// </summary>
        public int GridX { get { return gridX; } set { gridX = value; OnPropertyChanged("GridX"); } }
        private int gridX;

        public int GridY { get { return gridY; } set { gridY = value; OnPropertyChanged("GridY"); } }
        private int gridY;

        public string GridDim { get { return gridDim; } set { gridDim = value; OnPropertyChanged("GridDim"); } }
        private string gridDim;

        /// <summary>
        /// Divides the run length in calculateGridDimension. A zero here throws there, and the text
        /// box handlers catch that and restore 2000.
        /// </summary>
        public int SpatialResolution { get { return spatialResolution; } set { spatialResolution = value; OnPropertyChanged("SpatialResolution"); } }
        private int spatialResolution;

        /// <summary>
        /// calculateDeltaT sets this from SpatialResolution, so it must be recomputed whenever the
        /// resolution changes.
        /// </summary>
        public int DeltaT { get { return deltaT; } set { deltaT = value; OnPropertyChanged("DeltaT"); } }
        private int deltaT;

        /// <summary>
        /// Holds only the time of day. btnStart_Click joins it with the date part of StartTime, and
        /// EndTime is joined with EndDateTime in the same way.
        /// </summary>
        public TimeSpan Time
        {
            get { return time; }
            set
            {
                if (time != value)
                {
                    time = value;
                    OnPropertyChanged("Time");
                }
            }
        }
        private TimeSpan time;

        public TimeSpan EndTime
        {
            get { return endTime; }
            set
            {
                if (endTime != value)
                {
                    endTime = value;
                    OnPropertyChanged("EndTime");
                }
            }
        }
        private TimeSpan endTime;

        public double UniformDepth { get { return uniformDepth; } set { uniformDepth = value; OnPropertyChanged("UniformDepth"); } }
        private double uniformDepth;
        public double UniformCurrentsIntensity { get { return uniformCurrentsIntensity; } set { uniformCurrentsIntensity = value; OnPropertyChanged("UniformCurrentsIntensity"); } }
        private double uniformCurrentsIntensity;
        public double UniformCurrentsDirection { get { return uniformCurrentsDirection; } set { uniformCurrentsDirection = value; OnPropertyChanged("UniformCurrentsDirection"); } }
        private double uniformCurrentsDirection;
        public double UniformSalinity { get { return uniformSalinity; } set { uniformSalinity = value; OnPropertyChanged("UniformSalinity"); } }
        private double uniformSalinity;
        public double UniformTemperature { get { return uniformTemperature; } set { uniformTemperature = value; OnPropertyChanged("UniformTemperature"); } }
        private double uniformTemperature;
        /// <summary>
        /// Also raises CanStart, because the flag requires a drag between 0 and 6.
        /// </summary>
        public double WindDrag { get { return windDrag; } set { if (windDrag != value) { windDrag = value; OnPropertyChanged("WindDrag"); OnPropertyChanged("CanStart"); } } }
        private double windDrag;
        public double UniformWindIntensity { get { return uniformWindIntensity; } set { uniformWindIntensity = value; OnPropertyChanged("UniformWindIntensity"); } }
        private double uniformWindIntensity;
        public double UniformWindDirection { get { return uniformWindDirection; } set { uniformWindDirection = value; OnPropertyChanged("UniformWindDirection"); } }
        private double uniformWindDirection;
        public bool EnableStokesDrift { get { return enableStokesDrift; } set { enableStokesDrift = value; OnPropertyChanged("EnableStokesDrift"); } }
        private bool enableStokesDrift;
        public double UniformWavesHeight { get { return uniformWavesHeight; } set { uniformWavesHeight = value; OnPropertyChanged("UniformWavesHeight"); } }
        private double uniformWavesHeight;
        public double UniformWavesPeriod { get { return uniformWavesPeriod; } set { uniformWavesPeriod = value; OnPropertyChanged("UniformWavesPeriod"); } }
        private double uniformWavesPeriod;

        public double UniformWavesDirection { get { return uniformWavesDirection; } set { uniformWavesDirection = value; OnPropertyChanged("UniformWavesDirection"); } }
        private double uniformWavesDirection;

        public OilSimulationPoint Simulation
        {
            get { return simulation; }
            set
            {
                if (simulation != value)
                {
                    simulation = value;
                    OnPropertyChanged("Simulation");
                }
            }
        }

        public bool CanStart
        {
            get
            {
                // The getter recomputes the flag on every read and raises PropertyChanged only
                // when the result differs. Volume, latitude and longitude must read as numbers the
                // way Start converts them. Wind drag must lie in 0..6 inclusive. The simulation
                // name is not required.
                double number;
                // Example: SpillName "A", Volume "12.5" and Latitude "40.1" all pass, but
                // Longitude "abc" fails TryParse, so the flag becomes false.
                CanStart = !String.IsNullOrEmpty(SpillName) &&
                           Double.TryParse(Volume, out number) &&
                           Double.TryParse(Latitude, out number) &&
                           Double.TryParse(Longitude, out number) &&
                           WindDrag >= 0 && WindDrag <= 6;
                return canStart;
            }
            // Called by the getter and the constructor. A value assigned from outside lasts only
            // until the next read recomputes it.
            set
            {

                if (canStart != value)
                {
                    canStart = value;
                    OnPropertyChanged("CanStart");
                }
            }

        }
        private bool canStart;

        /// <summary>
        /// Each text field that CanStart depends on also raises CanStart, so bound controls read
        /// the getter again and rerun its check.
        /// </summary>
        public string SpillName
        {
            get { return spillName; }
            set
            {
                if (spillName != value)
                {
                    spillName = value;
                    OnPropertyChanged("SpillName");
                    OnPropertyChanged("CanStart");
                }
            }
        }
        private string spillName;

        public string SimulationName
        {
            get { return simulationName; }
            set
            {
                if (simulationName != value)
                {
                    simulationName = value;
                    OnPropertyChanged("SimulationName");
                    OnPropertyChanged("CanStart");
                }
            }
        }
        private string simulationName;

        public string Latitude
        {
            get { return latitude; }
            set
            {
                if (latitude != value)
                {
                    latitude = value;
                    OnPropertyChanged("Latitude");
                    OnPropertyChanged("CanStart");
                }
            }

        }
        private string latitude;

        public string Longitude
        {
            get { return longitude; }
            set
            {
                if (longitude != value)
                {
                    longitude = value;
                    OnPropertyChanged("Longitude");
                    OnPropertyChanged("CanStart");
                }
            }

        }
        private string longitude;

        public string Volume
        {
            get { return volume; }
            set
            {
                if (volume != value)
                {
                    volume = value;
                    OnPropertyChanged("Volume");
                    OnPropertyChanged("CanStart");
                }
            }
        }
        private string volume;

        /// <summary>
        /// StartTime and EndDateTime carry the dates, and their difference sets the grid size.
        /// btnStart_Click reads .Value on both, so both must be set before start.
        /// </summary>
        public DateTime? StartTime
        {
            get { return startTime; }
            set
            {
                if (startTime != value)
                {
                    startTime = value;
                    OnPropertyChanged("StartTime");
                }
            }
        }
        private DateTime? startTime;

        public DateTime? EndDateTime
        {
            get { return endDateTime; }
            set
            {
                if (endDateTime != value)
                {
                    endDateTime = value;
                    OnPropertyChanged("EndDateTime");
                }
            }
        }
        private DateTime? endDateTime;

        /// <summary>
        /// Set to false by the constructor but not reset by StartBindings, so it keeps its value
        /// between runs on the same control.
        /// </summary>
        public bool BacktrackingRun { get { return backtrackingRun; } set { backtrackingRun = value; OnPropertyChanged("BacktrackingRun"); } }
        private bool backtrackingRun;

        /// <summary>
        /// Reports the outcome: true once the start button has written all values into Simulation,
        /// false from the close button.
        /// </summary>
        public event Action<bool> DialogResult;

        private void dialogResults(bool value)
        {
            if (DialogResult != null)
            {
                DialogResult(value);
            }
        }

        public void Return(bool result)
        {
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }



        /// <summary>
        /// Setting DataContext to this makes the XAML bindings resolve against this control's own
        /// properties.
        /// </summary>
        public CreateRun()
        {
            this.InitializeComponent();
            this.DataContext = this;
            // Only seeds the field. The first read of CanStart recomputes it, and with no spill
            // name yet that read gives false.
            CanStart = true;
            BacktrackingRun = false;

            #region initial Params
            // Defaults for the uniform, wind drag, radius and resolution fields. StartBindings
            // does not reset them, so edits carry over to the next run on this control.
            UniformDepth = 10.0;
            UniformCurrentsIntensity = 0.0;
            UniformCurrentsDirection = 0.0;
            UniformSalinity = 36.0;
            UniformTemperature = 16.0;
            WindDrag = 3;
            UniformWindIntensity = 0.0;
            UniformWindDirection = 0.0;
            EnableStokesDrift = false;
            UniformWavesHeight = 0.0;
            UniformWavesPeriod = 10; /*s defalut*/
            UniformWavesDirection = 0.0;
            Radius = 0.5; /*metters*/
            SpatialResolution = 2000;
            #endregion

            #region Meteo params binding
            // Created here so that bindings and the Clear calls in StartBindings never meet null.
            SelWindRunFiles = new ObservableCollection<DownloadFile>();
            SelSalinTempRunFiles = new ObservableCollection<DownloadFile>();
            SelBathymetryRunFiles = new ObservableCollection<DownloadFile>();
            SelCurrentsRunFiles = new ObservableCollection<DownloadFile>();
            SelWavesRunFiles = new ObservableCollection<DownloadFile>();

            WindRunFiles = new ObservableCollection<DownloadFile>();
            BathymetryRunFiles = new ObservableCollection<DownloadFile>();
            SalinTempRunFiles = new ObservableCollection<DownloadFile>();
            BathymetryRunFiles = new ObservableCollection<DownloadFile>();
            CurrentsRunFiles = new ObservableCollection<DownloadFile>();
            WavesRunFiles = new ObservableCollection<DownloadFile>();
            #endregion
        }

        /// <summary>
        /// Both sim and newOils must be non-null, since both are dereferenced. The first oil
        /// becomes the selected one only when the list is non-empty.
        /// </summary>
        public void StartBindings(List<OilDescription> newOils, OilSimulationPoint sim, DateTime MinDate)
        {
            if (newOils.Count > 0 && sim != null) sim.SelectedOIl = newOils.First();

            Oils = newOils;
            Simulation = sim;
            // Raises the start to MinDate on the passed object itself. The change stays even if
            // the dialog is then closed.
            if (MinDate > Simulation.ModelStartTime) Simulation.ModelStartTime = MinDate;
            // Example: a model start of 14:30:15 gives 14 + 30/60 + 15/3600 = 14.50417 hours,
            // which FromHours turns back into about 14:30:15. Any milliseconds are dropped.
            Time = TimeSpan.FromHours(Simulation.ModelStartTime.Hour + Simulation.ModelStartTime.Minute / 60.0 + Simulation.ModelStartTime.Second / 3600.0);
            EndTime = TimeSpan.FromHours(Simulation.ModelEndTime.Hour + Simulation.ModelEndTime.Minute / 60.0 + Simulation.ModelEndTime.Second / 3600.0);

            SpillName = Simulation.SpillName;
            SimulationName = Simulation.Name;
            StartTime = Simulation.ModelStartTime;
            EndDateTime = Simulation.ModelEndTime;
            Latitude = Simulation.Latitude.ToString();
            Longitude = Simulation.Longitude.ToString();
            Volume = Simulation.SpillVolume.ToString();

            // Fresh, empty Sel collections, followed by clearing every file list so nothing from a
            // previous run remains.
            SelWindRunFiles = new ObservableCollection<DownloadFile>();
            SelSalinTempRunFiles = new ObservableCollection<DownloadFile>();
            SelBathymetryRunFiles = new ObservableCollection<DownloadFile>();
            SelCurrentsRunFiles = new ObservableCollection<DownloadFile>();
            SelWavesRunFiles = new ObservableCollection<DownloadFile>();

            BathymetryRunFiles.Clear();
            SelBathymetryRunFiles.Clear();
            CurrentsRunFiles.Clear();
            SelCurrentsRunFiles.Clear();
            WindRunFiles.Clear();
            SelWindRunFiles.Clear();
            SalinTempRunFiles.Clear();
            SelSalinTempRunFiles.Clear();
            WavesRunFiles.Clear();
            SelWavesRunFiles.Clear();

            // Must run after StartTime and EndDateTime are set, because it reads their difference.
            // DeltaT comes second because calculateGridDimension may raise SpatialResolution.
            calculateGridDimension();
            calculateDeltaT();
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            // Copies the edited text fields back, converting the numeric ones. This relies on
            // CanStart having gated the button.
            Simulation.SpillName = SpillName;
            Simulation.Name = SimulationName;
            Simulation.Latitude = Convert.ToDouble(Latitude);
            Simulation.Longitude = Convert.ToDouble(Longitude);
            Simulation.SpillVolume = Convert.ToDouble(Volume);
            Simulation.Wind = true; /*wind always */
            Simulation.WindCoef = WindDrag;
            // Takes only the date from StartTime and the hour, minute and second from Time. For
            // example, Time 06:45:00 gives that day at 06:45:00, and any time of day already in
            // StartTime is discarded.
            Simulation.ModelStartTime = new DateTime(StartTime.Value.Year, StartTime.Value.Month, StartTime.Value.Day, Time.Hours, Time.Minutes, Time.Seconds);
            Simulation.ModelEndTime = new DateTime(EndDateTime.Value.Year, EndDateTime.Value.Month, EndDateTime.Value.Day, EndTime.Hours, EndTime.Minutes, EndTime.Seconds);
            Simulation.IsBacktrackingRun = BacktrackingRun;

            Simulation.UniformDepth = UniformDepth;
            Simulation.UniformCurrentsIntensity = UniformCurrentsIntensity;
            Simulation.UniformCurrentsDirection = UniformCurrentsDirection;
            Simulation.UniformSalinity = UniformSalinity;
            Simulation.UniformTemperature = UniformTemperature;
            Simulation.UniformWindIntensity = UniformWindIntensity;
            Simulation.UniformWindDirection = UniformWindDirection;
            Simulation.EnableStokesDrift = EnableStokesDrift;
            Simulation.UniformWavesHeight = UniformWavesHeight;
            Simulation.UniformWavesPeriod = UniformWavesPeriod;
            Simulation.UniformWavesDirection = UniformWavesDirection;

            // The Sel collections hold the files picked in each tab's list.
            SelBathymetryRunFiles = new ObservableCollection<DownloadFile>(lvBathymetry.SelectedItems.Cast<DownloadFile>());
            SelCurrentsRunFiles = new ObservableCollection<DownloadFile>(lvCurrents.SelectedItems.Cast<DownloadFile>());
            SelSalinTempRunFiles = new ObservableCollection<DownloadFile>(lvSalTemp.SelectedItems.Cast<DownloadFile>());
            SelWindRunFiles = new ObservableCollection<DownloadFile>(lvWind.SelectedItems.Cast<DownloadFile>());
            SelWavesRunFiles = new ObservableCollection<DownloadFile>(lvWaves.SelectedItems.Cast<DownloadFile>());
            // Only the PathToFile of each selected file reaches the simulation. An empty selection
            // gives an empty list.
            Simulation.Bathymetry = (from df in SelBathymetryRunFiles select df.PathToFile).ToList();
            Simulation.Currents = (from df in SelCurrentsRunFiles select df.PathToFile).ToList();
            Simulation.SalinityTemperatue = (from df in SelSalinTempRunFiles select df.PathToFile).ToList();
            Simulation.Winds = (from df in SelWindRunFiles select df.PathToFile).ToList();
            Simulation.Waves = (from df in SelWavesRunFiles select df.PathToFile).ToList();

            /*resolution parameters*/
            Simulation.Radius = Radius;
            // DeltaX and DeltaY both get the spatial resolution, so the cells are square, just as
            // GridX and GridY are equal.
            Simulation.DeltaX = SpatialResolution;
            Simulation.DeltaY = spatialResolution;
            Simulation.GridX = GridX;
            Simulation.GridY = GridY;

            // Raised last, after all writes, so handlers see the complete simulation.
            this.dialogResults(true);
        }

        /// <summary>
        /// Writes nothing back. Only the changes made by StartBindings, the selected oil and the
        /// clamped start time, remain on Simulation.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.dialogResults(false);
        }

        private void tbWindDrag_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Runs on every key release, so each keystroke refreshes CanStart. For example,
                // "7" parses but makes CanStart false, while "" or "abc" throws and resets the
                // drag to 0, which passes.
                WindDrag = Convert.ToDouble(tbWindDrag.Text);
            }
            catch (Exception)
            {
                // Text that cannot be parsed resets the drag to 0.
                WindDrag = 0;
            }
        }

        /// <summary>
        /// Losing mouse capture and pressing Return apply the typed resolution the same way. The
        /// grid recomputation afterwards may replace the typed resolution with a larger one.
        /// </summary>
        private void tbSpatialRes_LostMouseCapture(object sender, MouseEventArgs e)
        {
            try
            {
                SpatialResolution = Convert.ToInt32(tbSpatialRes.Text);
                calculateGridDimension();
                calculateDeltaT();
            }
            catch (Exception)
            {
                // Reached for text such as "abc", and also for "0" when both dates are set, since
                // the division in calculateGridDimension then throws. In both cases 2000 is
                // restored and the grid is recomputed.
                SpatialResolution = 2000;
                calculateGridDimension();
                calculateDeltaT();
            }
        }

        private void tbSpatialRes_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than Return are ignored, and the text is applied only on Return.
            if (e.Key == Key.Return)
            {
                try
                {
                    SpatialResolution = Convert.ToInt32(tbSpatialRes.Text);
                    calculateGridDimension();
                    calculateDeltaT();
                }
                catch (Exception)
                {
                    SpatialResolution = 2000;
                    calculateGridDimension();
                    calculateDeltaT();
                }
            }
        }



        /// <summary>
        /// Mirrors the first step of calculateGridDimension and reports whether the current
        /// resolution would give more than 1000 cells per side, or a grid other than the current
        /// one. Date and time edits recompute the grid only when this returns true; otherwise
        /// GridX, GridY and GridDim already fit the run length.
        /// </summary>
        private bool changeResolution()
        {
            bool c = false;
            // Lifted subtraction gives null when either date is missing, and the method then
            // returns false.
            var endTime = EndDateTime - StartTime;

            if (endTime != null)
            {
                /*automatic resolution while in beta version*/
                int tempGrid = (int)(2.0 * endTime.Value.TotalSeconds * 0.5) / SpatialResolution;

                // Example: a 24 hour span at resolution 2000 gives 86400 / 2000 = 43. If GridX is
                // already 43, this returns false and nothing is recomputed.
                if (tempGrid > 1000 || tempGrid != GridX) /* 1 000 000 cells*/
                {
                    c = true;
                }
            }

            return c;
        }

        /// <summary>
        /// The grid side is the whole seconds of the run divided by the resolution, using integer
        /// division; 2.0 times 0.5 leaves the seconds unchanged. Nothing happens when either date
        /// is missing.
        /// </summary>
        private void calculateGridDimension()
        {
            var endTime = EndDateTime - StartTime;
            if (endTime != null)
            {
                // Example: 24 hours at 2000 gives 43, so GridX and GridY are both 43.
                int tempGrid = (int)(2.0 * endTime.Value.TotalSeconds * 0.5) / SpatialResolution;
                GridY = GridX = tempGrid;

                /*automatic resolution while in beta version*/
                if (GridX > 1000) /* 1 000 000 cells*/
                {
                    // Widens cells so the side is at most 1000. Example: 30 days is 2,592,000 s,
                    // and at 2000 that gives 1296, which is over the limit. The resolution becomes
                    // 2,592,000 / 1000 = 2592, and the side becomes 2,592,000 / 2592 = 1000.
                    SpatialResolution = (int)(2.0 * endTime.Value.TotalSeconds * 0.5) / 1000;
                    tempGrid = (int)(2.0 * endTime.Value.TotalSeconds * 0.5) / SpatialResolution;
                    GridY = GridX = tempGrid;
                }

                // Concatenating a char with the strings yields text such as "1000x1000".
                GridDim = GridX.ToString() + 'x' + GridY.ToString();
            }
        }

        private void calculateDeltaT()
        {
            // Integer division by 1 leaves DeltaT equal to the resolution, for example 2000 gives
            // 2000.
            DeltaT = SpatialResolution / 1; /* velocity always 1 */
        }

        private void datePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {


            // RemovedItems is empty when a picker goes from no date to a date, such as on its
            // first assignment. That case is skipped, since StartBindings computes the grid
            // itself.
            if (e.RemovedItems.Count > 0)
            {
                if (changeResolution())
                {
                    calculateGridDimension();
                    calculateDeltaT();
                }
            }
        }

        private void TimePicker_SelectedTimeChanged(object sender, Galretor.Controls.WPF.TimeSelectedChangedRoutedEventArgs e)
        {
            // changeResolution reads StartTime and EndDateTime, not Time and EndTime, so the grid
            // follows those two date properties.
            if (changeResolution())
            {
                calculateGridDimension();
                calculateDeltaT();
            }
        }

	}
}
