/*
 * Feeds MohidImporter a two-domain project file with its module files. It then checks the parsed
 * domain tree, the file-based initial and boundary conditions, and the time series outputs under
 * each domain's res folder. A second test has MohidTimeSeriesExplorer pick the series file out of
 * a folder and read its columns and timestamps.
 */
using System.IO;
using System.Linq;
using ValroDor.ModelFiles.DAL.Models.Mohid;
using Xunit;

namespace ValroDor.Tests.ModelFiles
{
    public class MohidTests
    {
        /// <summary>
        /// Builds one simulation block with a single run. simulation_dir and the bathymetry file
        /// take the simulation name, and runText supplies the module lines inside the run.
        /// </summary>
        static string Simulation(string id, string father, string name, string runText)
        {
            return "<BeginSimulation>\nsimulation_id : " + id + "\nfather_id : " + father + "\nsimulation_name : " + name +
                "\nsimulation_dir : " + name + "\nbathymetry : " + name + ".dat\n<BeginRun>\nfather_run_id : 0\nrun_id : 1\nrun_name : Run" + id +
                "\ndata_model : Model_" + id + ".dat\ndata_geometry : Geometry_" + id + ".dat\n<BeginDescription>\nfirst run\n<EndDescription>\n" +
                runText + "<EndRun>\n<EndSimulation>\n";
        }

        [Fact]
        public void ProjectDomainsConditionsAndOutputs()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mohidproject");
            // The fixed folder is wiped first, so files from an earlier test run cannot be found
            // as outputs.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            string project = Path.Combine(dir, "Tagus.mgp");
            // Estuary's father_id of 1 makes it a child of Tagus, so only Tagus comes back at the
            // top level.
            File.WriteAllText(project,
                Simulation("1", "0", "Tagus", "active_HYDRODYNAMIC : 1\ndata_HYDRODYNAMIC : Hydro_1.dat\nactive_WATERPROPERTIES : 1\ndata_WATERPROPERTIES : Water_1.dat\n" +
                    "active_ATMOSPHERE : 0\ndata_ATMOSPHERE : Atm_1.dat\nactive_DISCHARGES : 1\ndata_DISCHARGES : Disch_1.dat\n") +
                Simulation("2", "1", "Estuary", "active_HYDRODYNAMIC : 1\ndata_HYDRODYNAMIC : Hydro_2.dat\n"));
            string level = "<begin_waterlevel>\nNAME : water level\nFILE_IN_TIME : HDF\nFILENAME : level.hdf5\n<end_waterlevel>\n";
            File.WriteAllText(Path.Combine(dir, "Hydro_1.dat"), level);
            File.WriteAllText(Path.Combine(dir, "Hydro_2.dat"), level);
            File.WriteAllText(Path.Combine(dir, "Water_1.dat"), "<beginproperty>\nNAME : salinity\n<begin_boundary>\nFILE_IN_TIME : TIMESERIE\nFILENAME : C:\\data\\salt.srw\n<end_boundary>\n<endproperty>\n");
            // Discharge properties use doubled angle brackets, unlike the single-bracket blocks in
            // the other module files.
            File.WriteAllText(Path.Combine(dir, "Disch_1.dat"), "<begindischarge>\nNAME : river\nDATA_BASE_FILE : river.srh\n<<beginproperty>>\nNAME : temperature\n<<endproperty>>\n<enddischarge>\n");

            var importer = new MohidImporter();
            var tagus = importer.GetMohidDomains(project).Single();
            Assert.Equal("Run1", tagus.Runs.Single().RunName);
            Assert.Equal("Geometry_1.dat", tagus.GeometryFile);
            Assert.Equal("Estuary", tagus.ChildDomains.Single().SimulationName);
            // Modules come back in file order with lower-case names, and atmosphere is listed
            // although its active flag is 0.
            Assert.Equal(new[] { "hydrodynamic", "waterproperties", "atmosphere", "discharges" }, tagus.Runs[0].Modules.Select(m => m.ModuleName));

            // Hydro_1 and Hydro_2 both name level.hdf5, which is reported once with both
            // applications; the TIMESERIE boundary of salinity is the second entry.
            var initial = importer.GetInitialConditions(dir, tagus);
            // A value with a drive letter keeps its colon.
            Assert.Equal(new[] { "level.hdf5", @"C:\data\salt.srw" }, initial.Select(f => f.PathToFile));
            Assert.Equal(new[] { MOHIDFileType.HDF, MOHIDFileType.TimeSerie }, initial.Select(f => f.FileType).ToArray());
            Assert.Equal(new[] { "Tagus HYDRODYNAMIC", "Estuary HYDRODYNAMIC" }, initial[0].Properties.Single().Aplications);
            Assert.Equal("salinity", initial[1].Properties.Single().MohidPropertyName);
            // The discharge's DATA_BASE_FILE becomes the single boundary condition and carries its
            // temperature property.
            var boundary = importer.GetBoundaryConditions(dir, tagus).Single();
            Assert.Equal("river.srh", boundary.PathToFile);
            Assert.Equal("temperature", boundary.Properties.Single().MohidPropertyName);

            // Both domains get a res/run1 folder, but only Tagus holds files.
            foreach (string name in new[] { "Tagus", "Estuary" })
                Directory.CreateDirectory(Path.Combine(dir, name, "res", "run1"));
            File.WriteAllText(Path.Combine(dir, "Tagus", "res", "run1", "station.srh"),
                "NAME : station\nSERIE_INITIAL_DATA : 2020. 1. 1. 0. 0. 0.\n\nSeconds YY MM DD hh mm ss elevation velocity_U\n<BeginTimeSerie>\n" +
                "0. 2020 1 1 0 0 0. 1.5 0.25\n<EndTimeSerie>\n");
            // log.txt holds no series and is not reported as an output.
            File.WriteAllText(Path.Combine(dir, "Tagus", "res", "run1", "log.txt"), "no series\n");
            importer.GetOutputs(project, tagus);
            Assert.Equal(new[] { "station.srh" }, tagus.OutputFiles.Select(o => Path.GetFileName(o.PathtoFile)));
            // The parameters are the header columns after the seven time columns.
            Assert.Equal(new[] { "elevation", "velocity_U" }, tagus.OutputFiles[0].FileParameters);
        }

        [Fact]
        public void TimeSeriesFilesPropertiesAndValues()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mohidseries");
            Directory.CreateDirectory(dir);
            // Values may use exponent notation, as in 0.10E+00, and a seconds field of 30.5
            // carries milliseconds.
            File.WriteAllText(Path.Combine(dir, "oil.sro"), "Time Serie Results File\nTIME_UNITS : SECONDS\n\n     Seconds   YY  MM  DD  hh  mm       ss  Density FMEvaporated\n" +
                "<BeginTimeSerie>\n   0.  2020 1 1 0 0 0.0000 850.5 0.10E+00\n   3600.  2020 1 1 1 0 30.5000 851.0 0.2\n<EndTimeSerie>\n");
            // notes.txt holds a header fragment but no series block, and FindTimeSeries still
            // returns only oil.sro.
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "Seconds YY\n");
            var explorer = new MohidTimeSeriesExplorer();
            string file = explorer.FindTimeSeries(dir).Single();
            Assert.Equal(new[] { "Density", "FMEvaporated" }, explorer.GetTimeSeriesProperties(file));
            var series = explorer.GetTimeSeries(file);
            // Series come back one per property in column order, so index 1 is FMEvaporated, read
            // from 0.10E+00 as 0.1.
            Assert.Equal(new[] { 0.1, 0.2 }, series[1].Values.Select(v => v.Value));
            // 30.5 seconds becomes 30 s and 500 ms in the second row's timestamp.
            Assert.Equal(new System.DateTime(2020, 1, 1, 1, 0, 30, 500), series[0].Values[1].DateTime);
        }
    }
}
