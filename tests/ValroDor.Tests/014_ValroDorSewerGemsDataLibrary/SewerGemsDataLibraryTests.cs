/*
 * Checks the sewer data library against in-memory models: SewerGemsRun reporting failure,
 * SewerGemsImporter reading elements, SewerGemsResults reading a results file, and the network
 * export to HDF5. Each test builds a DomainDataSet from element types and elements. It registers
 * the data set under a fresh path with DataSourceBase.Register, and only then opens the library
 * class on that path. Results are written as a SewerResults object, saved beside the model under
 * the same name with the .out extension, before any reader or export is opened.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Haestad.Domain;
using Haestad.SewerGEMS.Calculations;
using Haestad.Support.Support;
using ValroDor.ModelFiles.DAL.Models.Mohid;
using ValroDor.SewerGems.DataLibrary;
using Xunit;

namespace ValroDor.Tests.SewerGemsDataLibrary
{
    // The model files are in-memory models of the Haestad stand-in, registered under a path in a fresh folder.
    public class SewerGemsDataLibraryTests
    {
        /// <summary>
        /// Gives each test its own folder, so the .out results and other files a test puts beside
        /// the model can't meet another test's. Only the folder is created; nothing writes the
        /// model file itself, because tests register an in-memory data set under this path.
        /// </summary>
        private static string NewPath()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sgtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, "sewer.stsw");
        }

        // The element types a sewer model holds.
        private static DomainDataSet SewerTypes()
        {
            var ds = new DomainDataSet();
            ds.AddElementType(1, "BaseNode");
            // The third argument names a parent type. Manhole and Outfall sit under BaseNode, and
            // these two are what the importer test expects back as nodes, while the pump is read
            // on its own.
            ds.AddElementType(2, "Manhole", "BaseNode");
            ds.AddElementType(3, "Outfall", "BaseNode");
            ds.AddElementType(4, "StandardPump");
            ds.AddElementType(5, "Conduit");
            ds.AddElementType(6, "Catchment");
            ds.AddElementType(7, "Pond");
            return ds;
        }

        /// <summary>
        /// The registered model has an engine type and an active Base scenario but no element
        /// types, and Run must return false for it. The second call uses a fresh path with nothing
        /// registered, which must also give false.
        /// </summary>
        [Fact]
        public void RunReportsFailureWhenTheEngineCannotRun()
        {
            string path = NewPath();
            var ds = new DomainDataSet();
            ds.AddNumericalEngineType("SewerEngine");
            ds.SetActiveScenario(ds.AddElement(DomainDataSet.ScenarioTypeName, "Base"));
            DataSourceBase.Register(path, ds);
            // Both thread cultures are saved and put back in finally, so whatever culture Run
            // leaves on the thread can't reach later tests run on it.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Assert.False(new SewerGemsRun().Run(path));
                Assert.False(new SewerGemsRun().Run(NewPath()));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void ImporterReadsActiveNodesLinksAndAreas()
        {
            string path = NewPath();
            DomainDataSet ds = SewerTypes();
            // The ids AddElement returns for MH-1 and OF-1 become the conduit's start and stop
            // nodes, and are compared with the ends the importer gives back.
            int mh = ds.AddElement("Manhole", "MH-1", "HMIGeometry", new GeometryPoint(1, 2), "HMIActiveTopologyIsActive", true);
            // MH-2 is inactive, so it is the node left out of ReadActiveNodes; the expected list
            // keeps insertion order, Manhole then Outfall.
            ds.AddElement("Manhole", "MH-2", "HMIGeometry", new GeometryPoint(0, 0), "HMIActiveTopologyIsActive", false);
            int of = ds.AddElement("Outfall", "OF-1", "HMIGeometry", new GeometryPoint(3, 4), "HMIActiveTopologyIsActive", true);
            ds.AddElement("StandardPump", "PMP-1", "HMIGeometry", new GeometryPoint(5, 6), "HMIActiveTopologyIsActive", true);
            ds.AddElement("Conduit", "CO-1", "HMITopologyStartNodeID", mh, "HMITopologyStopNodeID", of, "HMIActiveTopologyIsActive", true,
                "HMIGeometry", new[] { new GeometryPoint(1, 2), new GeometryPoint(3, 4) });
            var area = new[] { new GeometryPoint(0, 0), new GeometryPoint(1, 0), new GeometryPoint(1, 1) };
            // The catchment and pond carry no active flag and are still expected back, one each,
            // from ReadCatchments and ReadPonds.
            ds.AddElement("Catchment", "CM-1", "HMIGeometry", area);
            ds.AddElement("Pond", "PD-1", "HMIGeometry", area);
            DataSourceBase.Register(path, ds);

            using (var importer = new SewerGemsImporter(path))
            {
                var nodes = importer.ReadActiveNodes(false);
                Assert.Equal(new[] { "Manhole", "Outfall" }, nodes.Select(n => n.NodeType));
                // nodes[0] is MH-1, placed at (1, 2), so its Y is 2.
                Assert.Equal(2.0, nodes[0].Geometry.Y);
                Assert.Equal("PMP-1", importer.ReadActivePumps(false).Single().Description);
                var conduit = importer.ReadActiveConduits(false).Single();
                Assert.Equal(new[] { mh, of }, new[] { conduit.StartNode.ElementId, conduit.EndNode.ElementId });
                Assert.Equal(2, conduit.GeometryPoints.Count);
                Assert.Equal(3, importer.ReadCatchments(false).Single().GeometryPoints.Count);
                Assert.Equal("PD-1", importer.ReadPonds(false).Single().Description);
            }
        }

        [Fact]
        public void ResultsGiveSeriesFromStartDateInResultOrder()
        {
            string path = NewPath();
            // Time steps are seconds from the start date passed to the reader: the step at 300 s
            // is expected at start plus 5 minutes, holding the second flow value, 2.5.
            var output = new SewerResults { TimeSteps = new[] { 0.0, 300.0 } };
            output.LinkIDs.Add(7);
            output.Set("Flow", 7, 1.5, 2.5);
            // Nodes are listed as 3 then 1, and the all-node depths come back in that order, first
            // values 0.1 then 0.3, not sorted by id.
            output.NodeIDs.AddRange(new[] { 3, 1 });
            output.Set("Depth", 3, 0.1, 0.2);
            output.Set("Depth", 1, 0.3, 0.4);
            // The reader looks for its output at the model path with the extension changed to
            // .out, so the file is saved exactly there.
            output.Save(Path.ChangeExtension(path, ".out"));
            var start = new DateTime(2020, 1, 1);

            using (var results = new SewerGemsResults(path, start))
            {
                var flow = results.ReadResultLinkTimeSerie(7, "Flow", false);
                Assert.Equal(start.AddMinutes(5), flow.Values[1].DateTime);
                Assert.Equal(2.5, flow.Values[1].Value);
                Assert.Equal(new[] { 0.1, 0.3 }, results.GetSWMMAllNodeDepthResults().Select(s => s.Values[0].Value));
            }
        }

        [Fact]
        public void NetworkExportBesideAnotherModelsSwmmResultsWritesTheModelsFlows()
        {
            string path = NewPath();
            DomainDataSet ds = SewerTypes();
            int up = ds.AddElement("Manhole", "MH-1", "HMIGeometry", new GeometryPoint(1, 2), "HMIActiveTopologyIsActive", true);
            int down = ds.AddElement("Manhole", "MH-2", "HMIGeometry", new GeometryPoint(3, 4), "HMIActiveTopologyIsActive", true);
            int conduit = ds.AddElement("Conduit", "CO-1", "HMITopologyStartNodeID", up, "HMITopologyStopNodeID", down, "HMIActiveTopologyIsActive", true,
                "HMIGeometry", new[] { new GeometryPoint(1, 2), new GeometryPoint(3, 4) });
            DataSourceBase.Register(path, ds);
            var output = new SewerResults { TimeSteps = new[] { 0.0, 300.0 } };
            // The conduit's element id is the link id in the results, which is how the export
            // matches these flows to the model's conduit.
            output.LinkIDs.Add(conduit);
            output.Set("Flow", conduit, 1.5, 2.5);
            output.Set("Velocity", conduit, 0.5, 0.5);
            output.Save(Path.ChangeExtension(path, ".out"));
            // SWMM results of another model in the same folder.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(path), "other.swm"), "");
            string hdf = Path.Combine(Path.GetDirectoryName(path), "network.hdf5");

            // The model list holds only this model, and the export is expected to take its flows
            // from this model's .out file and not from the empty .swm file beside it.
            HDFFileHandler.CreateNetworkBasedHDFFile_SewerGems(hdf, new[] { path }, null, new DateTime(2020, 1, 1));

            // Flow_00002 is the second time step, so reach 0, the one conduit, must hold its
            // second flow, 2.5, to six decimals.
            Assert.Equal(2.5, HDFFileHandler.GetNetworkData(hdf, null, "ResultsLinks/Flow/Flow_00002", null).ReachValues[0], 6);
        }
    }
}
