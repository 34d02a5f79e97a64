/*
 * Tests DataManager.Current, one shared instance, which is why the class sits in the "DataManager"
 * collection and its tests run one at a time. Each test instance points the manager at its own
 * temporary project folder. writeTemplate adds a minimal MOHID project there where a test needs
 * simulations. A second ConfigureProjectData call on the same folder reloads what was saved, so
 * the tests save, reconfigure and then check what survived.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ValroDor.Controls.WPF.EmissionSimulation;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
using ValroDor.Oil.DAL;
using ValroDor.Oil.Domain;
using Xunit;

namespace ValroDor.Tests.EmissionSimulation
{
    /// <summary>The project data through DataManager (one shared instance, so these run one after another).</summary>
    [Collection("DataManager")]
    public class DataManagerTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets a fresh folder and sees only
        /// what it writes itself.
        /// </summary>
        private readonly string project = Path.Combine(Path.GetTempPath(), "datamanager-" + Guid.NewGuid().ToString("N"));

        /// <summary>A tiny MOHID project: the bathymetry grid and the domain's input files the request builder rewrites.</summary>
        private void writeTemplate()
        {
            string root = Path.Combine(project, "MohidProject");
            Directory.CreateDirectory(Path.Combine(root, "GeneralData", "Batim"));
            Directory.CreateDirectory(Path.Combine(root, "MultiSolution", "data"));
            Directory.CreateDirectory(Path.Combine(root, "MultiSolution", "exe"));
            File.WriteAllText(Path.Combine(root, "MultiSolution", "exe", "Nomfich.dat"), "");
            // The bathymetry header gives both grid index ranges as 1 to 10.
            File.WriteAllText(Path.Combine(root, "GeneralData", "Batim", "MultiSolution.dat"), "ILB_IUB : 1 10\nJLB_JUB : 1 10\n");
            foreach (string f in new[] { "Lagrangian_2D.dat", "Model_1.dat", "waterproperties_1.dat", "atmosphere_1.dat", "waves_1.dat" })
                File.WriteAllText(Path.Combine(root, "MultiSolution", "data", f), "");
            // The u and v velocity blocks each start at DEFAULTVALUE 0. The point-run test reads
            // back what the simulation's copy of this file ends up with.
            File.WriteAllText(Path.Combine(root, "MultiSolution", "data", "hydrodynamic_1.dat"),
                "<begin_velocity_u>\nDEFAULTVALUE : 0\n<end_velocity_u>\n<begin_velocity_v>\nDEFAULTVALUE : 0\n<end_velocity_v>\n");
        }

        [Fact]
        public void SimulationsAndDownloadsSurviveSaveAndReload()
        {
            writeTemplate();
            DataManager dm = DataManager.Current;
            dm.ConfigureProjectData(project);
            // Configuring a project creates its wind and bathymetry folders.
            Assert.True(Directory.Exists(dm.WindFolder) && Directory.Exists(dm.BathymetryFolder));

            dm.CreateSimulation(new LagrangeanSimulation { Name = "first" });
            dm.CreateSimulation(new LagrangeanSimulation { Name = "second" });
            DownloadFile wind = new DownloadFile { Name = "Wind", Provider = "P", Model = "M", Solution = "S", Category = LayerCategory.Wind, IsAvailable = true };
            // The wind file appears both as a server file and in one finished download of a set
            // with hindcast 3. After the reload below, that set is read back from AvaylableSets.
            dm.Data.DownloadJobs.Add(new DownloadSetJob { DownloadSets = new List<DownloadSet> { new DownloadSet { Hindcast = 3, ServerFiles = new List<DownloadFile> { wind }, Downloads = new List<DownloadedJob> { new DownloadedJob { Files = new List<DownloadFile> { wind } } } } } });
            dm.SaveDataSources();

            // Configuring the same folder again is the reload: the simulations and download data
            // come from the saved files.
            dm.ConfigureProjectData(project);
            // Simulations get ids in creation order, 1 then 2.
            Assert.Equal(new long[] { 1, 2 }, dm.Simulations.LagrangeanSimulations.Select(s => s.SimulationID));
            LagrangeanSimulation second = dm.Simulations.LagrangeanSimulations[1];
            Assert.Equal("second", second.Name);
            // Each simulation gets its own copy of the template under
            // RunsFolder/<id>/Mohid_Simulation. Its WorkingDirectory is that copy's MultiSolution
            // folder.
            Assert.True(File.Exists(Path.Combine(dm.RunsFolder, "2", "Mohid_Simulation", "MultiSolution", "data", "hydrodynamic_1.dat")));
            Assert.Equal(Path.Combine(dm.RunsFolder, "2", "Mohid_Simulation", "MultiSolution"), second.WorkingDirectory);
            DownloadFile loaded = dm.Data.AvaylableSets.Single().Downloads.Single().Files.Single();
            Assert.Equal(LayerCategory.Wind, loaded.Category);
            Assert.True(loaded.IsAvailable);
            Assert.Equal(3, dm.Data.AvaylableSets.Single().Hindcast);

            // Removing "second" and saving the simulations leaves only "first" after the next
            // reload.
            dm.RemoveSimulation(second);
            dm.SaveSimulations();
            dm.ConfigureProjectData(project);
            Assert.Equal("first", dm.Simulations.LagrangeanSimulations.Single().Name);
        }

        [Fact]
        public void RefreshTakesTheServicesMarksIntoTheDataTheProgramSaves()
        {
            DataManager dm = DataManager.Current;
            dm.ConfigureProjectData(project);
            DownloadFile wind = new DownloadFile { Name = "Wind", Category = LayerCategory.Wind };
            dm.Data.DownloadJobs.Add(new DownloadSetJob { DownloadSets = new List<DownloadSet> { new DownloadSet { Downloads = new List<DownloadedJob> { new DownloadedJob { Files = new List<DownloadFile> { wind } } } } } });
            dm.SaveDataSources();
            // The update service marks the layer in the saved file.
            string file = Path.Combine(project, "DownloadData.xml");
            // The file is edited outside the manager, through DownloadData itself, while dm still
            // holds its own unmarked copy in memory.
            DownloadData service = DownloadData.Load(file);
            service.AvaylableSets.Single().Downloads.Single().Files.Single().IsAvailable = true;
            service.Save(file);

            // This reference is kept to check that ReloadDownloadJobs brings in the new download
            // marks while keeping the same ImportedSpills list object.
            List<SpillEventBinder> spills = dm.Data.ImportedSpills;
            dm.ReloadDownloadJobs();
            Assert.Same(spills, dm.Data.ImportedSpills);
            // Saving after the reload must write the service's mark, not the stale in-memory copy
            // from before the edit.
            dm.SaveDataSources();
            Assert.True(DownloadData.Load(file).AvaylableSets.Single().Downloads.Single().Files.Single().IsAvailable);
        }

        [Fact]
        public void NewProjectGetsTheShippedOils()
        {
            // Without writeTemplate, configuring the empty project alone writes an Oils.xml
            // holding oil ids 0 to 4.
            DataManager.Current.ConfigureProjectData(project);
            OilXMLRepository.Current.LoadOilCollection(Path.Combine(project, "Oils.xml"));
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, OilXMLRepository.Current.GetOilDescriptions().Select(o => o.OilID));
        }

        [Fact]
        public void PointRunTurnsCompassCurrentsIntoVelocities()
        {
            writeTemplate();
            DataManager.Current.ConfigureProjectData(project);
            // The uniform current has intensity 2 at compass direction 90, and every layer list is
            // empty.
            OilSimulationPoint run = new OilSimulationPoint
            {
                Longitude = -9.2, Latitude = 38.6, Radius = 0.5, SpillVolume = 10,
                ModelStartTime = new DateTime(2026, 1, 1), ModelEndTime = new DateTime(2026, 1, 2),
                SelectedOIl = new OilDescription { OilID = 1 },
                UniformCurrentsIntensity = 2, UniformCurrentsDirection = 90,
                Bathymetry = new List<string>(), Currents = new List<string>(), SalinityTemperatue = new List<string>(), Winds = new List<string>(), Waves = new List<string>()
            };
            // CompletedRun sets the event. The wait below fails after 30 seconds instead of
            // hanging.
            ManualResetEvent done = new ManualResetEvent(false);
            run.CompletedRun += s => done.Set();
            DataManager.Current.CreateSimulation(run);
            Assert.True(done.WaitOne(30000));

            string[] hydro = File.ReadAllLines(Path.Combine(run.WorkingDirectory, "data", "hydrodynamic_1.dat"));
            // Direction 90, due east, with intensity 2 becomes u = 2.0 and v = 0.0. The values
            // appear in the file's order, velocity_u then velocity_v.
            Assert.Equal(new[] { "DEFAULTVALUE : 2.0", "DEFAULTVALUE : 0.0" }, hydro.Where(l => l.StartsWith("DEFAULTVALUE")));
            // No engine in the template: the run ends with no result (its Status text races the polling thread).
            Assert.Null(run.GeoJsonResult);
        }
    }
}
