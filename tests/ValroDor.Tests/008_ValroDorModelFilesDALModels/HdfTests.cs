/*
 * Round-trips model results through HDFFileHandler. One test writes a grid file from two timed
 * GridData frames, reads it back and samples it as a time series. The other builds a network file
 * from SWMM input and binary results. The grid test first loads a parameter map so that the model
 * name temperature converts to a ValroDor unit. The network test reuses SwmmTests to write the
 * .inp and .out it converts, and both tests write into one shared temp folder.
 */
using System;
using System.IO;
using System.Linq;
using Galretor.HDF5Helper;
using GisSharpBlog.NetTopologySuite.Geometries;
using ValroDor.ModelFiles.DAL.Models.Mohid;
using ValroDor.TimeSeries.Domain;
using ValroDor.Topology.Domain;
using Xunit;

namespace ValroDor.Tests.ModelFiles
{
    /// <summary>
    /// Joins the xUnit collection of that name, so these tests never run in parallel with others in
    /// it that touch ModelParameterManager.Current.
    /// </summary>
    [Collection("ModelParameterManager")]
    public class HdfTests
    {
        /// <summary>
        /// Returns a path in the shared modelhdf temp folder and deletes any file left there, so
        /// every writer starts from nothing.
        /// </summary>
        static string NewFile(string name)
        {
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "modelhdf")).FullName, name);
            File.Delete(file);
            return file;
        }

        [Fact]
        public void GridFileWrittenThenLoadedAndSampled()
        {
            string dir = Path.GetDirectoryName(NewFile("map.xml"));
            var map = new ModelParameterContainer();
            map.ModelList.Add(new ModelParameters { ModelKey = "MohidWater" });
            map.ModelList[0].Parameters.Add(new ParameterMaping { ModelParameterName = "temperature", ValroDorName = "Temperature", ValroDorGroupName = "Water", ValroDorUnit = "C", ConvertionValue = 1 });
            map.Save(Path.Combine(dir, "map.xml"));
            // The map goes into the process-wide manager, and its units go to
            // ParameterHelper.Current, before any file is read or converted.
            ModelParameterManager.Current.LoadParameters(Path.Combine(dir, "map.xml"));
            ParameterHelper.Current.SetParameters(ModelParameterManager.Current.ExistingParameter.SelectMany(p => p.Units).ToList());

            // 2 x 3 cells of 1 x 1, two instants an hour apart.
            var grid = new Grid { ConnectionX = new double[3, 4], ConnectionY = new double[3, 4] };
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++) { grid.ConnectionX[i, j] = j; grid.ConnectionY[i, j] = i; }
            // Cell [0, 2] is masked out; the other five cells carry values.
            var mapping = new bool[2, 3] { { true, true, false }, { true, true, true } };
            string file = NewFile("grid.hdf5");
            // Hour t adds t to every value, so the first frame holds 10 to 15 and the second 11 to
            // 16.
            HDFFileHandler.WriteGridBasedHDFFile(file, new Parameter { Name = "temperature" }, new[] { 0, 1 }.Select(t => new GridData
            {
                Grid = grid, Mapping = mapping, Instant = new DateTime(2020, 1, 1, t, 0, 0),
                Values = new double[2, 3] { { 10 + t, 11 + t, 12 + t }, { 13 + t, 14 + t, 15 + t } }
            }).ToList());

            var hdf = HDFFileHandler.LoadGridBasedHDFFile(file, false, "MohidWater");
            Assert.Equal(new[] { new DateTime(2020, 1, 1, 0, 0, 0), new DateTime(2020, 1, 1, 1, 0, 0) }, hdf.HDFInstants);
            Assert.Equal(new[] { "WaterPoints2D" }, hdf.MappingElements);
            Assert.Equal(new[] { "temperature" }, HDFFileHandler.GetHDfParameterNames(file));
            // Suffix 00002 selects the second instant. Values[2, 1] is the written [1, 2], so 15 +
            // 1 = 16, and Mapping[2, 0] is the written [0, 2], the masked cell.
            var gridData = HDFFileHandler.GetGridData(hdf, "Results/temperature/temperature_00002", "WaterPoints2D", 0);
            // Arrays come back in the file's MOHID (transposed) order, grid and values alike.
            Assert.Equal(16, gridData.Values[2, 1]);
            Assert.False(gridData.Mapping[2, 0]);

            // The point's cell holds 11 in the first frame and 12 in the second. A ConvertionValue
            // of 1 leaves both unchanged.
            var unit = ModelParameterManager.Current.FromModelToValroDor("MohidWater", "temperature");
            // x 1.5, y 0.5 lies in cell [0, 1].
            Assert.Equal(new[] { 11.0, 12.0 }, HDFFileHandler.GetTSFromHDF(hdf, new Point(1.5, 0.5), unit).Select(v => v.Value));
            // A point outside the 3 x 2 extent gives an empty series, not null or an exception.
            Assert.Empty(HDFFileHandler.GetTSFromHDF(hdf, new Point(9, 9), unit));
        }

        [Fact]
        public void NetworkFileFromSwmmInputAndResults()
        {
            // All three paths come from NewFile, so stale outputs are removed first.
            string inp = NewFile("net.inp"), outFile = NewFile("net.out"), file = NewFile("net.hdf5");
            File.WriteAllText(inp, SwmmTests.Inp);
            // One subcatchment, three nodes, four links, one pollutant and two periods, matching
            // the elements declared in Inp.
            SwmmTests.WriteOut(outFile, 1, 3, 4, 1, 2);
            // The conversion reports success as an empty string.
            Assert.Equal("", HDFFileHandler.CreateNetworkBasedHDFFile(file, inp, outFile));

            var hdf = HDFFileHandler.LoadNetworkBasedHDFFile(file, "SWMM");
            Assert.Equal(3, hdf.Network.Nodes.Count);
            // Nodes/Type by kind: J1 and J2 junctions (0), O1 an outfall (1).
            lock (typeof(HDFIO))
                using (HDFIO io = new HDFIO(file))
                    Assert.Equal(new[] { 0, 0, 1 }, io.LoadDataSetInt1D("Nodes/Type"));
            // The conduit, pump, orifice and weir each become a reach.
            Assert.Equal(4, hdf.Network.Reaches.Count);
            // PT-TM06 metres near Lisbon become longitude and latitude.
            Assert.InRange(hdf.Network.Nodes[0].Coordinate.X, -10, -8);
            Assert.InRange(hdf.Network.Nodes[0].Coordinate.Y, 37, 39);
            // One instant per period written to the .out.
            Assert.Equal(2, hdf.HDFInstants.Count);

            // Depths are SWMM's node variable 0 and link variable 1, period 1.
            var depths = HDFFileHandler.GetNetworkData(file, "ResultsNodes/DepthNode/DepthNode_00002", "ResultsLinks/DepthLink/DepthLink_00002", null);
            // With the element in the tens digit, J1, J2 and O1 read 1100, 1110 and 1120.
            Assert.Equal(new double[] { SwmmTests.Value(1, 1, 0, 0), SwmmTests.Value(1, 1, 1, 0), SwmmTests.Value(1, 1, 2, 0) }, depths.NodeValues.Take(3));
            // Links C1, P1, OR1 and W1 read 1201, 1211, 1221 and 1231.
            Assert.Equal(Enumerable.Range(0, 4).Select(l => (double)SwmmTests.Value(1, 2, l, 1)), depths.ReachValues.Take(4));
            // TSS_00001 is period 0, and TSS is node variable 6, right after the six base node
            // variables, so O1 reads 126.
            Assert.Equal(SwmmTests.Value(0, 1, 2, 6), HDFFileHandler.GetNetworkData(file, "ResultsNodes/TSS/TSS_00001", null, null).NodeValues[2]);
        }
    }
}
