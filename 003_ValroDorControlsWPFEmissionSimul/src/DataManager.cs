using System;
using System.Configuration;
using System.IO;
using System.Linq;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    /// <summary>
    /// The project's data: its simulations and download data, saved in the project folder, and the folders the
    /// downloads and runs are written to. One instance (Current) is shared by the program and the update service.
    /// </summary>
    public class DataManager
    {
        private static DataManager current;

        public static DataManager Current
        {
            get
            {
                if (current == null)
                    current = new DataManager();
                return current;
            }
        }

        public string ProjectFolder { get; private set; }
        public string DownloadFolder { get; private set; }
        public string BathymetryFolder { get; private set; }
        public string CurrentsFolder { get; private set; }
        public string TempSalinityFolder { get; private set; }
        public string WindFolder { get; private set; }
        public string WavesFolder { get; private set; }
        public string AtmosphereFolder { get; private set; }
        public string RunsFolder { get; private set; }

        /// <summary>The MOHID template project each run copies, its working subfolder and the engine executable.</summary>
        public string OriginalProject { get; set; }
        public string WorkingFolder { get; set; }
        public string EngineExecutable { get; set; }

        public Simulations Simulations { get; private set; }
        public DownloadData Data { get; private set; }

        /// <summary>Runs are saved through the manager that holds them.</summary>
        public DataManager Engine { get { return this; } }

        string SimulationsFile { get { return Path.Combine(ProjectFolder, "Simulations.xml"); } }
        string DataFile { get { return Path.Combine(ProjectFolder, "DownloadData.xml"); } }
        string OilsFile { get { return Path.Combine(ProjectFolder, "Oils.xml"); } }

        /// <summary>
        /// Sets the project folder (a rooted path, or a name under the appSetting ProjectsFolder, by default the common
        /// application data folder), creates its folders, gives it the shipped Oils.xml when it has none and loads its
        /// saved simulations and download data.
        /// </summary>
        public void ConfigureProjectData(string project)
        {
            string projects = ConfigurationManager.AppSettings["ProjectsFolder"] ?? Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            ProjectFolder = Path.Combine(projects, project);
            DownloadFolder = Path.Combine(ProjectFolder, "Downloads");
            BathymetryFolder = Path.Combine(DownloadFolder, "Bathymetry");
            CurrentsFolder = Path.Combine(DownloadFolder, "Currents");
            TempSalinityFolder = Path.Combine(DownloadFolder, "TempSalinity");
            WindFolder = Path.Combine(DownloadFolder, "Wind");
            WavesFolder = Path.Combine(DownloadFolder, "Waves");
            AtmosphereFolder = Path.Combine(DownloadFolder, "Atmosphere");
            RunsFolder = Path.Combine(ProjectFolder, "Runs");
            foreach (string folder in new[] { BathymetryFolder, CurrentsFolder, TempSalinityFolder, WindFolder, WavesFolder, AtmosphereFolder, RunsFolder })
                Directory.CreateDirectory(folder);
            // A new project starts with the oils shipped beside the program's assemblies (where they were loaded from:
            // a host such as mono-service has its own base folder, and a shadow copy leaves the oils behind).
            if (!File.Exists(OilsFile))
                File.Copy(Path.Combine(Path.GetDirectoryName(new Uri(typeof(DataManager).Assembly.CodeBase).LocalPath), "Oils.xml"), OilsFile);

            OriginalProject = ConfigurationManager.AppSettings["MohidProject"] ?? Path.Combine(ProjectFolder, "MohidProject");
            WorkingFolder = ConfigurationManager.AppSettings["MohidWorkingFolder"] ?? "MultiSolution";
            EngineExecutable = ConfigurationManager.AppSettings["MohidEngine"] ?? Path.Combine(OriginalProject, "MohidWater.exe");

            Simulations = File.Exists(SimulationsFile) ? Simulations.Load(SimulationsFile) : new Simulations();
            Data = File.Exists(DataFile) ? DownloadData.Load(DataFile) : new DownloadData();
        }

        /// <summary>Gives the run the next id, adds it to the project and sets it up in its own run folder.</summary>
        public void CreateSimulation(LagrangeanSimulation simulation)
        {
            long id = Simulations.LagrangeanSimulations.Select(s => s.Id).DefaultIfEmpty(0).Max() + 1;
            simulation.Id = id;
            simulation.SimulationID = id;
            Simulations.LagrangeanSimulations.Add(simulation);
            simulation.SetUpRun(OriginalProject, WorkingFolder, RunsFolder, id, EngineExecutable);
            SaveSimulations();
        }

        public void RemoveSimulation(LagrangeanSimulation simulation)
        {
            Simulations.LagrangeanSimulations.Remove(simulation);
        }

        public void SaveSimulations()
        {
            Simulations.Save(SimulationsFile);
        }

        public void SaveDataSources()
        {
            Data.Save(DataFile);
        }

        /// <summary>
        /// Takes the download jobs from the saved project data, with the layers the update service has marked
        /// available since, so that the next save keeps those marks. The spill lists stay the ones in use.
        /// </summary>
        public void ReloadDownloadJobs()
        {
            Data.DownloadJobs = DownloadData.Load(DataFile).DownloadJobs;
        }
    }
}
