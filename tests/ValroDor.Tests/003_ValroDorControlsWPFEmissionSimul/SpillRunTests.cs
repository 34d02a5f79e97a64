using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using ValroDor.Controls.WPF.EmissionSimulation;
using ValroDor.Oil.Domain;
using Xunit;

namespace ValroDor.Tests.EmissionSimulation
{
    /// <summary>
    /// A point spill run as DataManager.CreateSimulation starts it: SetUpRun copies a tiny MOHID project, the request
    /// builder writes its input files, ClientMohidHandler runs the engine stand-in, CompletedRun reports the outcome.
    /// </summary>
    public class SpillRunTests
    {
        static readonly string Engine = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MohidEngine.exe");

        static string Project()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string project = Path.Combine(root, "project"), data = Path.Combine(project, "MultiSolution", "data");
            Directory.CreateDirectory(Path.Combine(project, "GeneralData", "Batim"));
            Directory.CreateDirectory(data);
            Directory.CreateDirectory(Path.Combine(project, "MultiSolution", "exe"));
            File.WriteAllText(Path.Combine(project, "GeneralData", "Batim", "MultiSolution.dat"), "ILB_IUB : 1 10\nJLB_JUB : 1 10\nORIGIN : 0 0\n");
            File.WriteAllText(Path.Combine(data, "Lagrangian_2D.dat"),
                "<BeginOrigin_Clone>\nEMISSION_SPATIAL : Box\nPOSITION_COORDINATES : 0 0\nPOINT_VOLUME : 1\nNBR_PARTIC : 1\n<EndOrigin_Clone>\n");
            File.WriteAllText(Path.Combine(data, "Model_1.dat"), "START : 2000 1 1 0 0 0\nEND : 2000 1 1 0 0 0\n");
            foreach (string name in new[] { "hydrodynamic_1.dat", "waterproperties_1.dat", "atmosphere_1.dat", "waves_1.dat" })
                File.WriteAllText(Path.Combine(data, name), "");
            File.WriteAllText(Path.Combine(project, "MultiSolution", "exe", "Nomfich.dat"), "IN_MODEL : ..\\data\\Model_1.dat\nPARTIC_DATA : ..\\data\\Lagrangian_1.dat\n");
            return project;
        }

        static OilSimulationPoint Run(string project, DateTime start, DateTime end, double volume = 10)
        {
            var simulation = new OilSimulationPoint { Longitude = -9.5, Latitude = 38.5, Radius = 0.05, SpillVolume = volume,
                ModelStartTime = start, ModelEndTime = end, SelectedOIl = new OilDescription { OilID = 1 } };
            var completed = new ManualResetEvent(false);
            simulation.CompletedRun += s => completed.Set();
            simulation.SetUpRun(project, "MultiSolution", Path.Combine(Path.GetDirectoryName(project), "runs"), 7, Engine);
            Assert.True(completed.WaitOne(60000));
            return simulation;
        }

        [Fact]
        public void PointRunCompletesAndItsResultsConvert()
        {
            string project = Project();
            DateTime start = new DateTime(2026, 3, 1, 10, 0, 0);
            OilSimulationPoint run = Run(project, start, start.AddHours(2));

            Assert.Equal("Execution completed", run.Status);
            Assert.Equal(run.PathResultsFile, run.GeoJsonResult.dataFile);
            Assert.Contains("POSITION_COORDINATES : -9.5 38.5", File.ReadAllText(Path.Combine(run.WorkingDirectory, "data", "Lagrangian_1.dat")));

            var converter = new LagSpillConverter(run.PathResultsFile);
            Assert.Equal(new[] { start, start.AddHours(1), start.AddHours(2) }, converter.GetDates());
            Assert.Equal(10, converter.GetPoint(start).Trim().Split(' ').Length);
            Assert.Equal(-9.5, converter.GetLon(start), 3);
            Assert.Equal(38.5, converter.GetLat(start), 3);
            Assert.True(converter.GetLon(start.AddHours(2)) > -9.5);
            string polygon = converter.GetPolygon(start.AddHours(1));
            string[] ring = polygon.Replace("POLYGON ((", "").Replace("))", "").Split(',');
            Assert.Equal(11, ring.Length);
            Assert.Equal(ring.First().Trim(), ring.Last().Trim());
            Assert.StartsWith("POLYGON ((", converter.GetPointsForDate(start));
            Assert.Equal(10, converter.GetThickness(start).Split(',').Length);

            var saved = new Simulations();
            saved.LagrangeanSimulations.Add(run);
            var serializer = new XmlSerializer(typeof(Simulations));
            var xml = new StringWriter();
            serializer.Serialize(xml, saved);
            var loaded = (OilSimulationPoint)((Simulations)serializer.Deserialize(new StringReader(xml.ToString()))).LagrangeanSimulations.Single();
            Assert.Equal(run.PathResultsFile, loaded.PathResultsFile);

            var handler = new ClientMohidHandler(Engine);
            handler.ExecuteEngine(Path.Combine(run.WorkingDirectory, "exe"));
            Assert.Equal(ModelEngineExitStatus.SUCCESS, handler.ExitStatus);
            Assert.Equal(start.AddHours(2), handler.Status.EstimatedEndDate);
            Assert.Equal(100, handler.Status.PercentageCompleted);
            // A folder without Nomfich.dat after that run: no run, and not reported as a success.
            handler.ExecuteEngine(Path.Combine(run.WorkingDirectory, "data"));
            Assert.Equal(ModelEngineExitStatus.INVALID_DIRECTORY, handler.ExitStatus);
            Directory.Delete(Path.GetDirectoryName(project), true);
        }

        [Fact]
        public void TableRowTimeTextSetsTheInstant()
        {
            var row = new TableChartData(DateTime.MinValue, "Density", 850, "kg/m3") { InstantToSring = "01-03-2026 14:30" };
            Assert.Equal(new DateTime(2026, 3, 1, 14, 30, 0), row.Instant);
            Assert.Equal("01-03-2026 14:30", row.InstantToSring);
        }

        [Fact]
        public void FailingEngineLeavesTheRunWithoutResult()
        {
            string project = Project();
            DateTime start = new DateTime(2026, 3, 1, 10, 0, 0);
            OilSimulationPoint run = Run(project, start, start);

            Assert.Equal("Error executing, check log file", run.Status);
            Assert.Null(run.GeoJsonResult);
            Directory.Delete(Path.GetDirectoryName(project), true);
        }

        [Fact]
        public void RejectedRequestEndsWithItsMessageWithoutStartingTheEngine()
        {
            string project = Project();
            DateTime start = new DateTime(2026, 3, 1, 10, 0, 0);
            OilSimulationPoint run = Run(project, start, start.AddHours(2), -1);

            Assert.StartsWith("Volume invalid", run.Status);
            Assert.Null(run.GeoJsonResult);
            Assert.False(File.Exists(Path.Combine(run.WorkingDirectory, "exe", "Error_and_Messages_1.log")));
            Directory.Delete(Path.GetDirectoryName(project), true);
        }
    }
}
