/*
 * Checks the water distribution data library against one small model built in memory: importer,
 * memory container, results reader, network export, unit manager, and the run, scheduler and
 * calibrator entry points. NewModel registers a data set with a pump, two junctions, a tank and a
 * pipe under a path in a fresh folder. It hands the data set back so a test can change it further.
 * Tests that read results first save a PressureResults file beside the model with the .out
 * extension, and expect its times to count from the model's analysis start.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Haestad.Calculations.Pressure.ResultsReader;
using Haestad.Domain;
using Haestad.LicensingFacade;
using Haestad.Support.Support;
using Haestad.Support.Units;
using ValroDor.ModelFiles.DAL.Models.Mohid;
using ValroDor.TimeSeries.Domain;
using ValroDor.WaterGems.DataLib;
using Xunit;

namespace ValroDor.Tests.WaterGemsDataLib
{
    // The model files are in-memory models of the Haestad stand-in, registered under a path in a fresh folder.
    public class WaterGemsDataLibTests
    {
        /// <summary>
        /// The analysis start time set in the engine options; result times are expected to count
        /// from it, e.g. the step at 3600 s gives Start plus one hour.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2020, 1, 1);

        /// <summary>
        /// Each call makes its own folder, so two models in one test, as in the export test, keep
        /// separate .out files.
        /// </summary>
        private static string NewModel(out DomainDataSet ds)
        {
            string dir = Path.Combine(Path.GetTempPath(), "wgtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "net.mdb");
            ds = new DomainDataSet();
            // Junction and tank are registered under BaseIdahoNode, and the pump and PRV under
            // BaseDirectedNode; the pump's place under BaseDirectedNode is what the importer test
            // checks as IsDirectedNode.
            ds.AddElementType(1, "BaseIdahoNode");
            ds.AddElementType(2, "IdahoJunction", "BaseIdahoNode");
            ds.AddElementType(3, "IdahoTank", "BaseIdahoNode");
            ds.AddElementType(4, "BaseDirectedNode");
            ds.AddElementType(68, "StandardPump", "BaseDirectedNode");
            ds.AddElementType(5, "PRV", "BaseDirectedNode");
            ds.AddElementType(6, "IdahoPipe");
            ds.AddElementType(7, "PressureIsolationValve");
            ds.AddElementType(8, "IdahoSpotElevation");
            ds.AddElementType(9, "EpaNetEngine");
            // Engine options: start at Start, duration 10000 s, hydraulic step 3600 s. The tests
            // that change calculation options address them as element 1.
            ds.AddElement("EpaNetEngine", "Options", "EpaNetEngine_AnalysisStartTime", Start, "EpsType_Duration", 10000.0, "EpsType_HydraulicTimeStep", 3600.0);
            int pump = ds.AddElement("StandardPump", "PMP-1", "HMIGeometry", new GeometryPoint(0, 0), "Physical_NodeElevation", 50.0, "HMIActiveTopologyIsActive", true);
            // 3280.8399 is the coordinate the container is expected to turn into 1000.0, and
            // elevation 100 is expected back from the importer as 30.48.
            int j1 = ds.AddElement("IdahoJunction", "J-1", "HMIGeometry", new GeometryPoint(3280.8399, 0), "Physical_NodeElevation", 100.0, "HMIActiveTopologyIsActive", true);
            // J-2 is inactive: GetNodes keeps it, while GetActiveNodes and the container drop it.
            ds.AddElement("IdahoJunction", "J-2", "HMIGeometry", new GeometryPoint(0, 0), "Physical_NodeElevation", 0.0, "HMIActiveTopologyIsActive", false);
            int t1 = ds.AddElement("IdahoTank", "T-1", "HMIGeometry", new GeometryPoint(0, 3280.8399), "HMIActiveTopologyIsActive", true);
            // Every tank level and elevation field, and the diameter, is 10.0, so the tank's
            // diameter is expected back as 3.048.
            foreach (string field in new[] { "Physical_NodeElevation", "Physical_TankBaseElevation", "Physical_TankMinimumElevation", "Physical_TankMaximumElevation",
                "InitialSettings_TankInitialElevation", "Physical_TankMinimumLevel", "Physical_TankMaximumLevel", "InitialSettings_TankInitialLevel", "CircularTankSectionType_TankDiameter" })
                ds.SetValue(field, t1, 10.0);
            int p1 = ds.AddElement("IdahoPipe", "P-1", "HMITopologyStartNodeID", j1, "HMITopologyStopNodeID", t1, "HMIActiveTopologyIsActive", true,
                "HMIGeometry", new[] { new GeometryPoint(3280.8399, 0), new GeometryPoint(0, 3280.8399) });
            // Set only after the pipe exists, since the pump's downstream link is the pipe's id;
            // the importer test checks that GetPumps returns that id.
            ds.SetValue("HMITopologyDownstreamLinkID", pump, p1);
            DataSourceBase.Register(path, ds);
            return path;
        }

        [Fact]
        public void ImporterReadsNodesPipesPumpsAndTanksInMetres()
        {
            DomainDataSet ds;
            using (var importer = new WaterCadImporter(NewModel(out ds)))
            {
                // GetNodes returns all four nodes in insertion order, including the inactive J-2
                // and the pump, with the pump flagged as directed.
                var nodes = importer.GetNodes(false);
                Assert.Equal(new[] { "PMP-1", "J-1", "J-2", "T-1" }, nodes.Select(n => n.Description));
                Assert.True(nodes[0].IsDirectedNode);
                Assert.Equal("IdahoJunction", nodes[1].NodeType);
                // Elevations come back converted: J-1's 100 becomes 30.48 and the pump's 50
                // becomes 15.24.
                Assert.Equal(30.48, nodes[1].Elevation, 6);
                Assert.Equal(new[] { "PMP-1", "J-1", "T-1" }, importer.GetActiveNodes(false).Select(n => n.Description));

                var pipe = importer.GetActivePipes(false).Single();
                Assert.Equal(new[] { "J-1", "T-1" }, new[] { pipe.StartNode.Description, pipe.EndNode.Description });
                // The importer leaves geometry as stored, 3280.8399, while CreateContainer turns
                // the same value into 1000.0.
                Assert.Equal(3280.8399, pipe.GeometryPoints[0].X);

                var pump = importer.GetPumps(false).Single();
                Assert.Equal(pipe.ElementId, pump.DownstreamLinkID);
                Assert.Equal(15.24, pump.Elevation, 6);
                Assert.Equal(3.048, importer.GetTanks(false).Single().Diameter, 6);
            }
        }

        [Fact]
        public void CreateContainerSortsActiveElementsAndConvertsFeetToMetres()
        {
            DomainDataSet ds;
            var container = new WaterGemsMemoryProviderFactory().CreateContainer(NewModel(out ds));

            // Only J-1 is in Nodes: J-2 is inactive, and the pump and tank go to their own lists.
            Assert.Equal("J-1", container.Nodes.Single().Description);
            // The container converts geometry: J-1's X of 3280.8399 and the pipe end's Y of the
            // same value both become 1000.0.
            Assert.Equal(1000.0, container.Nodes[0].Geometry.X, 6);
            Assert.Single(container.Pumps);
            Assert.Single(container.Tanks);
            Assert.Equal(1000.0, container.Pipes.Single().GeometryPoints[1].Y, 6);
            // No PressureIsolationValve element was added, so the list is empty.
            Assert.Empty(container.IsolationValves);
        }

        [Fact]
        public void ResultsGiveNodeAndLinkSeriesFromTheRunOutput()
        {
            DomainDataSet ds;
            string path = NewModel(out ds);
            var output = new PressureResults { TimeSteps = new[] { 0.0, 3600.0 } };
            output.NodeIDs.Add("2");
            output.Pressure["2"] = new[] { 10.0, 20.0 };
            output.LinkIDs.Add("7");
            output.Flow["7"] = new[] { 100.0, 200.0 };
            output.Save(Path.ChangeExtension(path, ".out"));

            // With no start date given, the reader is expected to place times from the model's
            // analysis start, so the second step, at 3600 s, is Start plus one hour.
            using (var results = new WaterCadResults(path, null))
            {
                var pressure = results.GetTSAllNodePressureResults().Single();
                Assert.Equal("Pressure of Node 2", pressure.Name);
                Assert.Equal(Start.AddHours(1), pressure.Values[1].DateTime);
                // Values come back converted: pressure 20.0 reads as 14.0614, and flow 100.0 as
                // 6.309, each to three decimals.
                Assert.Equal(14.0614, pressure.Values[1].Value, 3);
                Assert.Equal(6.309, results.GetAllLinkTSFlowResults().Single().Values[0].Value, 3);
            }
        }

        [Fact]
        public void ResultsGiveLinkVelocitiesInMetresPerSecond()
        {
            DomainDataSet ds;
            string path = NewModel(out ds);
            var output = new PressureResults { TimeSteps = new[] { 0.0 } };
            output.LinkIDs.Add("7");
            output.Velocity["7"] = new[] { 1.0 };
            output.Save(Path.ChangeExtension(path, ".out"));

            // A stored velocity of 1.0 must read back as 0.3048.
            using (var results = new WaterCadResults(path, null))
                Assert.Equal(0.3048, results.GetTSAllLinkVelocityResults().Single().Values[0].Value, 6);
        }

        [Fact]
        public void PercentFullRunsFromTheLowestToTheHighestLevel()
        {
            DomainDataSet ds;
            string path = NewModel(out ds);
            string tank;
            // The tank's element id, as text, is the node id its hydraulic grade is saved under.
            using (var importer = new WaterCadImporter(path))
                tank = importer.GetTanks(false).Single().ElementId.ToString();
            var output = new PressureResults { TimeSteps = new[] { 0.0, 3600.0, 7200.0 } };
            output.NodeIDs.Add(tank);
            // Grades 20, 30 and 40 are expected as 0, 50 and 100 percent, which is (grade −
            // lowest) / (highest − lowest) × 100; for 30, (30 − 20) / (40 − 20) × 100 = 50.
            output.HydraulicGrade[tank] = new[] { 20.0, 30.0, 40.0 };
            output.Save(Path.ChangeExtension(path, ".out"));
            File.WriteAllLines(Path.Combine(Path.GetDirectoryName(path), "Dates.txt"), new[] { Start.Ticks.ToString(), Start.Ticks.ToString() });

            using (var results = new WaterCadResults(path, null))
                results.GetNodePercentFullResults(tank);
            // The series isn't returned by the call but read back from the file it writes under
            // the temp folder, as a BinaryFormatter-serialised TimeSerie. Values are rounded to
            // six decimals before comparing.
            using (var stream = File.OpenRead(Path.Combine(Path.GetTempPath(), "ValroDor.WaterGems.DataLib", "NodePercentFullResults.dat")))
                Assert.Equal(new[] { 0.0, 50.0, 100.0 }, ((TimeSerie)new BinaryFormatter().Deserialize(stream)).Values.Select(v => Math.Round(v.Value, 6)));
        }

        [Fact]
        public void NetworkExportOfTwoResultFilesWritesEachStepOnce()
        {
            // Two runs of the model, the second starting two hours on: the export's steps are the four hours in turn.
            DomainDataSet ds;
            // Two separate models with the same elements, each in its own folder; ds ends up as
            // the second one's data set and isn't used further.
            string[] files = { NewModel(out ds), NewModel(out ds) };
            for (int f = 0; f < 2; f++)
            {
                // File f covers seconds 7200f and 7200f + 3600, so the first file gives steps 0
                // and 3600 and the second gives 7200 and 10800, which follow on without overlap.
                var output = new PressureResults { TimeSteps = new[] { 7200.0 * f, 7200.0 * f + 3600 } };
                using (var importer = new WaterCadImporter(files[f]))
                    foreach (var node in importer.GetActiveNodes(false))
                    {
                        string id = node.ElementId.ToString();
                        output.NodeIDs.Add(id);
                        // Only the flows are checked; every other node and link quantity is filled
                        // with zeros, for each active node and for link 7.
                        output.Pressure[id] = output.HydraulicGrade[id] = output.Demand[id] = output.NodeWaterQuality[id] = new[] { 0.0, 0.0 };
                    }
                output.LinkIDs.Add("7");
                // Flows are 1 and 2 in the first file and 3 and 4 in the second, so the export's
                // steps should read 1 to 4 in turn.
                output.Flow["7"] = new[] { 1.0 + 2 * f, 2.0 + 2 * f };
                output.Velocity["7"] = output.Headloss["7"] = output.LinkWaterQuality["7"] = new[] { 0.0, 0.0 };
                output.Save(Path.ChangeExtension(files[f], ".out"));
            }
            string hdf = Path.Combine(Path.GetDirectoryName(files[0]), "network.hdf5");

            HDFFileHandler.CreateNetworkBasedHDFFile_WaterCad(hdf, files, null);

            // Step t is the dataset Flow_ followed by t in five digits. Multiplying reach 0's
            // stored value by 15.850323 and rounding to three decimals gives back the written
            // flow; e.g. Flow_00003 holds the second file's first flow, 3.0.
            Assert.Equal(new[] { 1.0, 2.0, 3.0, 4.0 }, Enumerable.Range(1, 4).Select(t =>
                Math.Round(HDFFileHandler.GetNetworkData(hdf, null, "ResultsLinks/Flow/Flow_" + t.ToString("00000"), null).ReachValues[0] * 15.850323, 3)));
        }

        [Fact]
        public void ResultsSaveIntoAMissingTempFolder()
        {
            DomainDataSet ds;
            string path = NewModel(out ds);
            new PressureResults().Save(Path.ChangeExtension(path, ".out"));
            string folder = Path.Combine(Path.GetTempPath(), "ValroDor.WaterGems.DataLib");
            // Removing the temp folder first shows that reading results creates it again before
            // writing Links.dat.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);

            using (var results = new WaterCadResults(path, null))
                results.GetLinksIds();
            Assert.True(File.Exists(Path.Combine(folder, "Links.dat")));
        }

        [Fact]
        public void ImporterReadsOnAfterTheCalculationType()
        {
            DomainDataSet ds;
            string path = NewModel(out ds);
            // Calculation type 5 on element 1, which the new scenario uses as its calculation
            // options, is expected to read as "Hydraulics Only", and GetNodes must still read all
            // four nodes afterwards.
            ds.SetValue("CalculationType", 1, 5);
            ds.SetActiveScenario(ds.AddElement(DomainDataSet.ScenarioTypeName, "Base", "CalculationOptionsID", 1));

            using (var importer = new WaterCadImporter(path))
            {
                Assert.Equal("Hydraulics Only", importer.GetCalculationType(false));
                Assert.Equal(4, importer.GetNodes(false).Count);
            }
        }

        [Fact]
        public void ChangeUnitSetsTheFirstFormatterOfTheDimensionAndSavesTheFile()
        {
            DomainDataSet ds;
            string path = NewModel(out ds);
            // There are two Length formatters; only the first is expected to change, and the
            // pressure one must stay as it is.
            ds.NumericFormatters.AddRange(new[] { new NumericFormatter(Dimension.Pressure, Unit.PSI),
                new NumericFormatter(Dimension.Length, Unit.Feet), new NumericFormatter(Dimension.Length, Unit.Feet) });

            // The hidden form opens the file in its Load handler, sets the unit, saves and closes, which ends the call.
            new WaterCadManageUnits(path).ChangeUnit(Dimension.Length, Unit.Meters);
            Assert.Equal(new[] { Unit.PSI, Unit.Meters, Unit.Feet }, ds.NumericFormatters.Select(f => f.DisplayUnit));
        }

        [Fact]
        public void RunsStopAtTheRefusedLicence()
        {
            DomainDataSet ds;
            string path = NewModel(out ds);
            int scenario = ds.AddElement(DomainDataSet.ScenarioTypeName, "Base");
            ds.SetActiveScenario(scenario);

            // Run must raise LicenseException, and the duration it wrote before that is still in
            // the options afterwards.
            Assert.Throws<LicenseException>(() => new WaterCadRun().Run(path));
            // Before the engine, Run cut the duration to whole hydraulic steps: 10000 s with 3600 s steps gives 7200 s.
            Assert.Equal(7200.0, ds.ScenarioManager.CalculationOptionsManager("EpaNetEngine").CalculationOptionsField("EpsType_Duration").GetValue(1));

            ds.AddElementType(-859368515, "SchedulerStudy");
            // The study names the active scenario and is passed to the scheduler as parentID.
            int study = ds.AddElement("SchedulerStudy", "Study", "SchedulerStudy_SchedulerScenario", scenario);
            using (var scheduler = new DarwinScheduler(path))
                Assert.Throws<LicenseException>(() => scheduler.RunScheduler(new SchedulerRunStruct { parentID = study }));

            ds.AddElementType(10, "CalibrationRun");
            // The calibrator gets a CalibrationRun element to work on and is also expected to stop
            // at the licence.
            ds.AddElement("CalibrationRun", "Calibration");
            Assert.Throws<LicenseException>(() => new DarwinCalibrator(path).RunCalibrator());
        }
    }
}
