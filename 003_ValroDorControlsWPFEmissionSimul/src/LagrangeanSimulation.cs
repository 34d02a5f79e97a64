/*
 * Holds the settings, file paths and live progress of one particle-tracking model run, and can be
 * serialized to XML along with its oil subtypes. SetUpRun must be called first: it builds the
 * service mapping and index, copies the template project into a per-run folder and fixes the
 * results file path. StartRunning then runs the engine on the calling thread while a second thread
 * copies the engine's status into Status, Progress and EstimatedEnd every ten seconds, until
 * Running is cleared. The observable properties raise PropertyChanged only when their value
 * actually changes.
 */
using System;
using System.Collections.Generic;
using GMap.NET;
using devDept.Eyeshot.Entities;
using System.Xml.Serialization;
using Galretor.MohidHandler.MohidObjects;
using System.IO;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    [Serializable]
    [XmlInclude(typeof(OilSimulation))]
    [XmlInclude(typeof(OilSimulationPoint))]
    [XmlInclude(typeof(OilSimulationArea))]
    public class LagrangeanSimulation : System.ComponentModel.INotifyPropertyChanged
    {
        //protocol related
        public ServiceIndex servIndex { get; set; }
        public ServiceMapping servMap { get; set; }

        //run related
        public List<string> Bathymetry { get; set; }
        public List<string> Currents { get; set; }

        public List<string> SalinityTemperatue { get; set; }
        public List<string> Winds { get; set; }
        public List<string> Waves { get; set; }

        public List<PointLatLng> Points { get; set; }

        public long Id { get; set; }
        public long SimulationID { get; set; }
        public WFSBrowser.SpillEvent SpillObj { get; set; }
        public Status SimulationRunStatus { get; set; }
        public GeoJsonResult GeoJsonResult { get; set; }
        public string GeoJsonPath { get; set; }
        public string PreviousState { get; set; }
        public bool FromPoint { get; set; }
        public string SpillName { get; set; }
        public string GroupID { get; set; }

        //common parameters
        public string Name { get; set; }
        public string Description { get; set; }

        public DateTime ClockStartTime { get; set; }
        public DateTime ClockEndTime { get; set; }
        public DateTime ModelStartTime { get; set; }
        public DateTime ModelEndTime { get; set; }

        public string WorkingDirectory { get; set; }

        public string OriginalProject { get; set; }

        /// <summary>
        /// Wind module
        /// </summary>
        public bool Wind { get; set; }

        public double WindCoef { get; set; }

        /// <summary>
        /// General parameters
        /// </summary>
        public bool IsBacktrackingRun { get; set; }

        public double Radius { get; set; }

        public int DeltaX { get; set; }

        public int DeltaY { get; set; }

        public int GridX { get; set; }

        public int GridY { get; set; }

        public int DeltaT { get; set; }

        /// <summary>
        /// Bathymetry parameters
        /// </summary>
        public double UniformDepth { get; set; }

        /// <summary>
        /// Currents parameters
        /// </summary>
        public double UniformCurrentsIntensity { get; set; }

        public double UniformCurrentsDirection { get; set; }

        /// <summary>
        /// Salinity/Temperature parameters
        /// </summary>
        public double UniformSalinity { get; set; }

        public double UniformTemperature { get; set; }

        /// <summary>
        /// Wind parameters
        /// </summary>
        public double UniformWindIntensity { get; set; }

        public double UniformWindDirection { get; set; }

        /// <summary>
        /// Waves parameters
        /// </summary>
        public bool EnableStokesDrift { get; set; }

        public double UniformWavesHeight { get; set; }

        public double UniformWavesPeriod { get; set; }

        public double UniformWavesDirection { get; set; }

        private int progress;
        /// <summary>
        /// Progress, EstimatedEnd, SimulationStatus and Status carry [XmlIgnore], so a run read
        /// back from XML starts with them at their defaults.
        /// </summary>
        [XmlIgnore]
        public int Progress
        {
            get { return progress; }
            set
            {
                if (progress != value)
                {
                    progress = value;
                    OnPropertyChanged("Progress");
                }
            }
        }

        private DateTime? estimatedEnd;

        [XmlIgnore]
        public DateTime? EstimatedEnd
        {
            get { return estimatedEnd; }
            set
            {
                if (estimatedEnd != value)
                {
                    estimatedEnd = value;
                    OnPropertyChanged("EstimatedEnd");
                }
            }
        }

        public string PathResultsFile { get; set; }

        private string simulationStatus;

        [XmlIgnore]
        public string SimulationStatus
        {
            get { return simulationStatus; }
            // Only this class and its subclasses set it; the oil subclasses use it to report the
            // preparation stage.
            protected set
            {
                if (simulationStatus != value)
                {
                    simulationStatus = value;
                    OnPropertyChanged("SimulationStatus");
                }
            }
        }

        private string status;

        [XmlIgnore]
        public string Status
        {
            get { return status; }
            protected set 
            { 
                if(status != value)
                {
                    status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        private bool running;

        public bool Running
        {
            get { return running; }
            set 
            {
                if(running != value)
                {
                    // Finished is kept as the opposite of Running on every change, so setting
                    // Running true then false leaves Finished true.
                    Finished = !value;
                    running = value;
                    OnPropertyChanged("Running");
                }    
            }
        }

        private bool finished;

        public bool Finished
        {
            get { return finished; }
            set 
            {
                if(finished != value)
                {
                    finished = value;
                    OnPropertyChanged("Finished");
                }
            }
        }

        public string PathToExecutable { get; set; }

        /// <summary>
        /// Raised on the thread that called StartRunning, before Running is cleared.
        /// </summary>
        public event Action<LagrangeanSimulation> CompletedRun;

        [XmlIgnore]
        IProgressStatus runStatus;

        

        public virtual void SetUpRun(string pathOriginalProject, string workingFolder, string storageDirectory, long runID, string pathToExecutable)
        {
            // The grid and time-step values are copied from the current properties, so DeltaT,
            // GridX, GridY, DeltaX and DeltaY must be set before this call.
            servMap = new ServiceMapping()
                {
                    ProjectName = "Mohid_Simulation",
                    BaseDomain = "MultiSolution",
                    DomainsPriority = new string[] { "MultiSolution" },
                    DeltaT = DeltaT,
                    GridX = GridX,
                    GridY = GridY,
                    DeltaX = DeltaX,
                    DeltaY = DeltaY
                };

            Id = runID;
            ClockStartTime = DateTime.Now;
            // Running is set here rather than in StartRunning; the polling loop in updateStatus
            // exits as soon as it is false. Setting it also clears Finished.
            Running = true;

            PathToExecutable = pathToExecutable;

            // For storageDirectory "runs" and runID 42, the template is copied to
            // "runs\42\Mohid_Simulation", and WorkingDirectory then narrows to its workingFolder
            // subfolder, such as "runs\42\Mohid_Simulation\case1".
            WorkingDirectory = Path.Combine(storageDirectory, Path.Combine(runID.ToString(), servMap.ProjectName));
            Galretor.Controls.Utilities.ZipHandler.CopyDirectory(pathOriginalProject, WorkingDirectory);
            WorkingDirectory = Path.Combine(WorkingDirectory, workingFolder);

            // With the example above this becomes
            // "runs\42\Mohid_Simulation\case1\res\Lagrangian_1_MultiSolution.hdf5".
            PathResultsFile = Path.Combine(WorkingDirectory, @"res\Lagrangian_1_MultiSolution.hdf5");

            servIndex = new ServiceIndex()
            {
                ReferenceWorkingDir = Path.Combine(storageDirectory, runID.ToString()),
                WorkingDir = WorkingDirectory,
                Mappings = new List<ServiceMapping>() { servMap },
                ResultsDir = storageDirectory
            };
        }

        /// <summary>
        /// RUNS THE MOHID SIMULATION, UPDATING ITS STATUS FROM A SEPARATE THREAD
        /// A request the builder rejected (its message in rejected) ends the run with that message and no
        /// result, without starting the engine.
        /// </summary>
        public void StartRunning(string rejected = null)
        {
            if (!String.IsNullOrEmpty(rejected))
            {
                Status = rejected;
                if (CompletedRun != null)
                    CompletedRun(this);
                // Running is cleared after the handlers run, which also sets Finished true.
                Running = false;
                return;
            }

            ClientMohidHandler handler = new ClientMohidHandler(PathToExecutable);

            Status = "Starting Model";
            runStatus = handler.Status;

            // The poller starts before ExecuteEngine, which blocks this thread until the engine
            // ends. The poller checks Running only after each sleep, so it can keep going for up
            // to ten seconds after the run finishes.
            System.Threading.Thread codeThread = new System.Threading.Thread(updateStatus);
            codeThread.Start();
            // The engine is launched from the "exe" subfolder of the working directory.
            handler.ExecuteEngine(Path.Combine(WorkingDirectory, "exe"));

            // Only SUCCESS sets GeoJsonResult; the other listed outcomes set just an error message
            // in Status. An exit status not listed here leaves Status as the poller last set it.
            switch (handler.ExitStatus)
            {
                case ModelEngineExitStatus.SUCCESS:
                    Status = "Execution completed";
                    // The local engine's results file is the run's result, so the completion handlers complete it.
                    GeoJsonResult = new GeoJsonResult { dataFile = PathResultsFile };
                    break;
                case ModelEngineExitStatus.EXECUTION_FAILED:
                    Status = "Error executing, check log file";
                    break;
                case ModelEngineExitStatus.EXECUTABLE_NOT_FOUND:
                    Status = "Error executing, no executable";
                    break;
                case ModelEngineExitStatus.INVALID_DIRECTORY:
                    Status = "Error executing, invalid directory";
                    break;
                case ModelEngineExitStatus.UNKNOW_ERROR:
                    Status = "Error executing, unknown error";
                    break;
            }

            if (CompletedRun != null)
                CompletedRun(this);

            Running = false; 
        }

        void updateStatus()
        {
            while (Running)
            {
                // Each pass copies the task name, the percentage truncated to an int (57.9 becomes
                // 57) and the estimated end. Any PropertyChanged events these setters raise fire
                // on this background thread.
                Status = runStatus.TaskName;
                Progress = (int)runStatus.PercentageCompleted;
                EstimatedEnd = runStatus.EstimatedEndDate;
                // Ten seconds between polls bounds how often the displayed status can change.
                System.Threading.Thread.Sleep(10000);
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is read once and raised with the property's name; with no subscribers
        /// nothing happens.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
