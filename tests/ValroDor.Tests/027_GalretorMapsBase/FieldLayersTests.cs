/*
 * Writes small HDF5 files in MOHID grid, Lagrangean and network layouts, and drives the field,
 * vector, Lagrangean and network layers and providers over them. The tests check loaded values,
 * colours, bounding boxes and what Draw adds to gl.Drawn. write puts every file on the same two
 * instants, T0 and T0 + 1 h. build creates a layer by reflection from a MapProviders entry, the
 * way the map does. Expected map positions go through the same Geographical-to-Rectangular
 * conversion the layers use, by way of onMap.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using Galretor.HDF5Helper;
using Galretor.Maps.Base.Colors;
using Galretor.Maps.Base.Layers;
using Galretor.Maps.Base.Layers.FieldLayers;
using Galretor.Maps.Base.Layers.NetworkLayers;
using Galretor.Maps.Base.Providers.TimeProviders.Fields;
using Galretor.Maps.Base.Providers.TimeProviders.Fields.Mohid.HDF;
using Galretor.Maps.Base.Providers.TimeProviders.Networks.SWMM;
using Galretor.Maps.Base.Providers.TimeProviders.Networks.WaterGems;
using MOHID.Utils;
using OpenGL;
using ValroDor.TimeSeries.Domain;
using Xunit;

namespace ValroDor.Tests.GalretorMapsBase
{
    /// <summary>Tests that record through the static stand-in gl run alone, after the parallel ones.</summary>
    [CollectionDefinition("gl", DisableParallelization = true)]
    public class GlCollection
    {
    }

    /// <summary>
    /// The HDF layers and providers on small files written here in the layouts the project writes: a MOHID grid
    /// (2 x 2 cells, one of them land), a Lagrangean results file and SWMM / WaterGEMS network files, each with
    /// two instants.
    /// </summary>
    [Collection("gl")]
    public class FieldLayersTests
    {
        /// <summary>
        /// First instant of every file written here; the second is one hour later.
        /// </summary>
        static readonly DateTime T0 = new DateTime(2020, 1, 1);
        /// <summary>
        /// Values up to 5 are blue, values above 5 are green below the threshold of 10, and values
        /// beyond 10 take AboveMaxColor, red. A modulus of exactly 5 is blue.
        /// </summary>
        static readonly ColorScales scale = new ColorScales(new[] { Color.Blue, Color.Green }, new[] { 5.0, 10.0 }) { AboveMaxColor = Color.Red };

        /// <summary>Lon/lat pairs as the map's metres (x, y, 0 each), the way the grid provider converts its corners.</summary>
        static double[] onMap(params double[] lonLat)
        {
            // Coordinates are rounded to 6 decimals so that equality with vertices rounded the
            // same way does not depend on floating-point noise.
            var points = new List<double>();
            for (int i = 0; i < lonLat.Length; i += 2)
            {
                var p = CoordTrans.coordtrans.Convert(lonLat[i], lonLat[i + 1], CoordTrans.Conversions.Geographical, CoordTrans.Conversions.Rectangular).rect;
                points.AddRange(new[] { Math.Round(p.x, 6), Math.Round(p.y, 6), 0 });
            }
            return points.ToArray();
        }

        static string write(Action<HDFIO> content, params string[] groups)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".hdf5");
            // This is the same lock the SWMM conversion test takes, so only one of these tests
            // writes an HDF5 file at a time.
            lock (typeof(HDFIO))
            {
                using (HDFIO io = new HDFIO(file, true))
                {
                    // Time is always created first. Each path is split at its last "/" into parent
                    // and name, so "Results/Temp" creates Temp under Results. Parents must come
                    // before their children in groups.
                    foreach (string group in new[] { "Time" }.Concat(groups))
                        io.CreateGroup(group.Contains("/") ? group.Substring(0, group.LastIndexOf('/')) : "/", group.Substring(group.LastIndexOf('/') + 1));
                    io.WriteDataSet("Time", "Time_00001", TimeFunctions.FloatFromTime(T0));
                    io.WriteDataSet("Time", "Time_00002", TimeFunctions.FloatFromTime(T0.AddHours(1)));
                    content(io);
                }
            }
            return file;
        }

        /// <summary>
        /// Cells [i,j] from corners X = j, Y = i; Temp at step s: s, 4s, 9s, 16s; cell [1,1] is land. HDFWriter stores
        /// 2D arrays transposed (MOHID's order), so they are written here transposed.
        /// </summary>
        static string gridFile()
        {
            return write(io =>
            {
                io.WriteDataSet("Grid", "Longitude", new double[,] { { 0, 0, 0 }, { 1, 1, 1 }, { 2, 2, 2 } });
                io.WriteDataSet("Grid", "Latitude", new double[,] { { 0, 1, 2 }, { 0, 1, 2 }, { 0, 1, 2 } });
                // The single 0 sits at [1,1] and is unchanged by transposition: that cell is land.
                io.WriteDataSet("Grid", "WaterPoints2D", new int[,] { { 1, 1 }, { 1, 0 } });
                for (int s = 1; s <= 2; s++)
                {
                    // Stored transposed, Temp reads back as s, 4s, 9s, 16s: 1, 4, 9, 16 at step 1
                    // and 2, 8, 18, 32 at step 2. U = 3 and V = 4 give a modulus of 5 at [0,0] and
                    // [1,1] and 0 at the other two cells.
                    io.WriteDataSet("Results/Temp", "Temp_0000" + s, new double[,] { { s, 9 * s }, { 4 * s, 16 * s } });
                    io.WriteDataSet("Results/U", "U_0000" + s, new double[,] { { 3, 0 }, { 0, 3 } });
                    io.WriteDataSet("Results/V", "V_0000" + s, new double[,] { { 4, 0 }, { 0, 4 } });
                }
            }, "Grid", "Results", "Results/Temp", "Results/U", "Results/V");
        }

        /// <summary>Nodes 1 junction, 2 outfall, 3 junction; conduits 10 (1-2), 11 (3-2); pump 20 (1-3); Head = (1, 20, 3) x step; Flow = row x step.</summary>
        static string networkFile(int[] types)
        {
            return write(io =>
            {
                io.WriteDataSet("Nodes", "ID", new[] { 1, 2, 3 });
                // Node 1 is at (0,0), node 2 at (10,0) and node 3 at (20,10).
                io.WriteDataSet("Nodes", "X", new float[] { 0, 10, 20, 0 });
                io.WriteDataSet("Nodes", "Y", new float[] { 0, 0, 10, 0 });
                // The node types differ per test and decide which nodes count as junctions,
                // outfalls, pumps and so on for each provider.
                io.WriteDataSet("Nodes", "Type", types);
                io.WriteDataSet("Links/Conduits", "ID", new[] { 10, 11 });
                io.WriteDataSet("Links/Conduits", "Up", new[] { 1, 3 });
                io.WriteDataSet("Links/Conduits", "Down", new[] { 2, 2 });
                io.WriteDataSet("Links/Pumps", "ID", new[] { 20 });
                io.WriteDataSet("Links/Pumps", "Up", new[] { 1 });
                io.WriteDataSet("Links/Pumps", "Down", new[] { 3 });
                for (int s = 1; s <= 2; s++)
                {
                    // Head at step s is s for node 1, 20s for node 2 and 3s for node 3. Flow rows
                    // are 0, s, 2s.
                    io.WriteDataSet("ResultsNodes/Head", "Head_0000" + s, new float[] { s, 20 * s, 3 * s, 0 });
                    io.WriteDataSet("ResultsLinks/Flow", "Flow_0000" + s, new float[] { 0, s, 2 * s, 0 });
                }
            }, "Nodes", "Links", "Links/Conduits", "Links/Pumps", "ResultsNodes", "ResultsNodes/Head", "ResultsLinks", "ResultsLinks/Flow");
        }

        static ILayer build(AssemblyDescription layer, AssemblyDescription provider, string displayProperty, string file)
        {
            // The colour provider is created by reflection from the MapProviders entry and
            // configured from scale's configuration string, so it colours exactly as scale does.
            ObjectHandle handle = Activator.CreateInstance(MapProviders.ColorProviderColiforms.AssemblyName, MapProviders.ColorProviderColiforms.AssemblyType);
            var colours = ((IGiveColor)handle.Unwrap()).Configure(scale.GetConfigurations());
            var built = (ITimeLayer)Activator.CreateInstance(layer.AssemblyName, layer.AssemblyType).Unwrap();
            built.ColorProvider = colours;
            built.DisplayProperty = displayProperty;
            // The colour provider and display property are set first, then the provider is built
            // and given the file. The last date selects step 2.
            built.BuildProvider(provider.AssemblyName, provider.AssemblyType);
            built.UpdateProvider(file);
            built.SetDisplayDate(built.Dates.Last());
            return built;
        }

        [Fact]
        public void MapProviderEntries_BuildWorkingScalarAndNetworkLayersByName()
        {
            var field = (ScalarFieldLayer)build(MapProviders.ScalarFieldLayer, MapProviders.ScalarFieldProvider, "Temp", gridFile());
            // Step 2 values 2, 8, 18, 32 give blue, green, red, red. This layer colours the land
            // cell too.
            Assert.Equal(new[] { Color.Blue, Color.Green, Color.Red, Color.Red }, field.CellColors.Cast<Color>());
            field.UpdateBoundingBox(); // the box the map's ZommToLayer fits
            // The box spans the corner grid from lon/lat (0,0) to (2,2).
            Assert.Equal(onMap(0, 0, 2, 2), new[] { field.BoxMin, field.BoxMax }.SelectMany(p => new[] { Math.Round(p.X, 6), Math.Round(p.Y, 6), 0 }));

            // With types {0, 1, 0}, nodes 1 and 3 are the junctions. Their heads at step 2 are 2
            // and 6, which give blue and green.
            var network = (SWMMLayer)build(MapProviders.SWMMLayer, MapProviders.SWMMProvider, "Head@JUNCTION", networkFile(new[] { 0, 1, 0 }));
            Assert.Equal(new[] { "1", "3" }, network.LoadedStructures.Select(s => s.Description));
            Assert.Equal(new[] { Color.Blue, Color.Green }, network.LoadedStructures.Select(s => s.Color));

            // SewerGEMS: type 0 is a pump node, 7 an outfall, 2 a manhole (a junction).
            var sewer = (SewerGemsEntityLayers)build(MapProviders.SewerGemsLayer, MapProviders.SewerGemsProvider, "Head@PUMP", networkFile(new[] { 0, 7, 2 }));
            Assert.Equal(new[] { "1" }, sewer.LoadedStructures.Select(s => s.Description));
            Assert.Equal(Color.Blue, sewer.LoadedStructures[0].Color);
        }

        [Fact]
        public void ScalarField_ValuesOfTheStepOfADate_ColouredCells_LandLeftOutByNoLand()
        {
            string file = gridFile();
            var provider = new HDFScalarFieldProvider();
            provider.UpdateProviderSource(file);
            Assert.Equal(new[] { T0, T0.AddHours(1) }, provider.Dates);
            // A time halfway between the instants loads step 2. A null date loads the first step,
            // and the full dataset path stem works as the property name.
            provider.LoadData(T0.AddMinutes(30), "Temp");
            Assert.Equal(new double[] { 2, 8, 18, 32 }, provider.Data.Cast<double>());
            provider.LoadData(null, "Results/Temp/Temp");
            Assert.Equal(new double[] { 1, 4, 9, 16 }, provider.Data.Cast<double>());

            var all = new ScalarFieldLayer { ColorProvider = scale, DisplayProperty = "Temp@Surface" };
            var water = new ScalarFieldLayerNoLandPoints { ColorProvider = scale, DisplayProperty = "Temp" };
            foreach (var layer in new[] { all, water })
            {
                layer.SetProvider(new HDFScalarFieldProvider());
                layer.UpdateProvider(file);
                // A null display date selects the first date, T0.
                layer.SetDisplayDate(null);
            }
            Assert.Equal(T0, all.CurrentDate);
            // Step 1 values 1, 4, 9, 16 give blue, blue, green, red.
            Assert.Equal(new[] { Color.Blue, Color.Blue, Color.Green, Color.Red }, all.CellColors.Cast<Color>());
            gl.Reset();
            all.Draw(1, null, null);
            // Each of the four cells, land included, adds one quad. The first is cell [0,0], with
            // corners (0,0), (1,0), (1,1) and (0,1) converted to map metres.
            Assert.Equal(4, gl.Drawn.Count);
            Assert.Equal(onMap(0, 0, 1, 0, 1, 1, 0, 1), gl.Drawn[0].Vertices.SelectMany(v => v.Select(c => Math.Round(c, 6))));
            gl.Reset();
            water.Draw(1, null, null);
            // Leaving out the land cell removes the only red one, which leaves three quads.
            Assert.DoesNotContain(gl.Drawn, p => p.R == Color.Red.R);
            Assert.Equal(3, gl.Drawn.Count);
        }

        [Fact]
        public void InterpolatedNoLand_CornersTakeTheMeanOfTheWaterCellsAroundThem()
        {
            var layer = new ScalarFieldLayerBilinearInterpolatedNoLand { ColorProvider = new ColorScales(new[] { Color.Blue, Color.Green }, new[] { 4.0, 10.0 }) { AboveMaxColor = Color.Red } };
            layer.DisplayProperty = "Temp";
            layer.SetProvider(new HDFScalarFieldProvider());
            layer.UpdateProvider(gridFile());
            layer.SetDisplayDate(null);
            gl.Reset();
            layer.Draw(1, null, null);
            // Cell [0,0]: corners 1, (1+4)/2, (1+9)/2, (1+4+9)/3; its 16 sub-quads run from blue near 1 to green.
            Assert.Equal(3 * 16, gl.Drawn.Count);
            // With thresholds 4 and 10, the sub-quad next to the corner of value 1 is blue. The
            // last one, next to the (1+4+9)/3 ≈ 4.67 corner, is green.
            Assert.Equal(Color.Blue.B, gl.Drawn[0].B);
            Assert.Equal(Color.Green.G, gl.Drawn[15].G);
        }

        [Fact]
        public void VectorField_ArrowsAlongTheComponentsOfWaterCellsEveryStep()
        {
            // FixedSize with ScaleX 30 gives every arrow the same 30-unit shaft, coloured by the
            // layer's black LineColor.
            var layer = new VectorFieldLayer { DisplayProperty = "U@V", FixedSize = true, ScaleX = 30, ScaleY = 10, ColorMethod = devDept.Eyeshot.Entities.colorMethodType.byLayer, LineColor = Color.Black };
            var provider = new VectorFieldProviderMohidHDF();
            layer.SetProvider(provider);
            layer.UpdateProvider(gridFile());
            layer.SetDisplayDate(null);
            // Data holds the modulus of each cell: √(3² + 4²) = 5 at [0,0] and [1,1], and 0
            // elsewhere.
            Assert.Equal(new double[] { 5, 0, 0, 5 }, provider.Data.Cast<double>());
            gl.Reset();
            layer.Draw(1, null, null);
            // Only cell [0,0] is water with a vector: a shaft 30 long along (0.6, 0.8) from its centre, and the head.
            var arrow = gl.Drawn.Single();
            Assert.Equal(gl.LINES, arrow.Mode);
            var low = CoordTrans.coordtrans.Convert(0, 0, CoordTrans.Conversions.Geographical, CoordTrans.Conversions.Rectangular).rect;
            var high = CoordTrans.coordtrans.Convert(1, 1, CoordTrans.Conversions.Geographical, CoordTrans.Conversions.Rectangular).rect;
            var centre = new[] { Math.Round((low.x + high.x) / 2, 6), Math.Round((low.y + high.y) / 2, 6) };
            // The unit direction (3, 4) / 5 = (0.6, 0.8), times 30, moves the shaft end (18, 24)
            // from the centre. The centre is the midpoint of the converted corners (0,0) and
            // (1,1).
            Assert.Equal(new[] { centre[0], centre[1], 0, Math.Round(centre[0] + 18, 6), Math.Round(centre[1] + 24, 6), 0 }, arrow.Vertices.Take(2).SelectMany(v => v.Select(c => Math.Round(c, 6))));
        }

        [Fact]
        public void VectorFieldBuiltByName_ArrowsTakeTheScaleColourOfTheirModulus()
        {
            // The same U@V grid, but built through build, so the layer carries the scale's colour
            // provider.
            var layer = (VectorFieldLayer)build(MapProviders.VectorFieldLayer, MapProviders.VectorFieldProvider, "U@V", gridFile());
            gl.Reset();
            layer.Draw(1, null, null);
            // The one arrow's modulus 5 is blue in the scale; the layer's line colour is black.
            var arrow = gl.Drawn.Single();
            Assert.Equal(new[] { Color.Blue.R, Color.Blue.G, Color.Blue.B }, new[] { arrow.R, arrow.G, arrow.B });
        }

        [Fact]
        public void Lagrangean_TrajectoryOfAllStepsAndParticlesOfADate()
        {
            // Two particles at each step s: (s, −s) with thickness 3s and (10 + s, −10 − s) with
            // thickness 6s.
            string file = write(io =>
            {
                for (int s = 1; s <= 2; s++)
                {
                    io.WriteDataSet("Results/spill/x", "x_0000" + s, new double[] { s, 10 + s });
                    io.WriteDataSet("Results/spill/y", "y_0000" + s, new double[] { -s, -10 - s });
                    io.WriteDataSet("Results/spill/Thickness", "Thickness_0000" + s, new double[] { 3 * s, 6 * s });
                }
            }, "Results", "Results/spill", "Results/spill/x", "Results/spill/y", "Results/spill/Thickness");
            // Three dataset stems joined by " @ " name the x, y and colouring datasets.
            const string display = "Results/spill/x/x @ Results/spill/y/y @ Results/spill/Thickness/Thickness";

            var trajectory = new LagrangeanTrajectoryLayer { DisplayProperty = display };
            trajectory.SetProvider(new LagrangeanFieldProviderMohidHDF());
            trajectory.UpdateProvider(file);
            // The trajectory holds the particles of every step in step order, without regard to
            // the display date: step 1's pair, then step 2's.
            Assert.Equal(new double[] { 1, -1, 11, -11, 2, -2, 12, -12 }, trajectory.Vertices.SelectMany(p => new[] { p.X, p.Y }));

            var particles = new LagrangeanPointLayer { DisplayProperty = display, ColorProvider = scale };
            particles.SetProvider(new LagrangeanFieldProviderMohidHDF());
            particles.UpdateProvider(file);
            particles.SetDisplayDate(T0.AddHours(1));
            Assert.Equal(new double[] { 2, -2, 12, -12 }, particles.Points.SelectMany(p => new[] { p.X, p.Y }));
            // At step 2 the thicknesses are 6 (green) and 12 (above 10, red).
            Assert.Equal(new[] { Color.Green, Color.Red }, particles.PointColors);
            particles.UpdateBoundingBox();
            // The box is taken from the raw x and y values with no coordinate conversion: x runs 2
            // to 12 and y −12 to −2.
            Assert.Equal(new double[] { 2, -12, 12, -2 }, new[] { particles.BoxMin.X, particles.BoxMin.Y, particles.BoxMax.X, particles.BoxMax.Y });
        }

        [Fact]
        public void SWMMProviderHdf_NodeAndLinkValuesOfADateInTheOrderOfTheirStructures()
        {
            var provider = new SWMMProviderHdf();
            provider.UpdateProviderSource(networkFile(new[] { 0, 1, 0 }));
            // With types {0, 1, 0}, nodes 1 and 3 are junctions, and both conduits end at node 2.
            Assert.Equal(new[] { "1", "3" }, provider.Junctions.Select(j => j.Description));
            Assert.Equal(new[] { "2" }, provider.Pipes.Select(p => p.EndNode.Description).Distinct());
            // The pump sits at the x of longitude 10, midway between node 1 at 0 and node 3 at 20.
            Assert.Equal(onMap(10, 0)[0], Math.Round(provider.Pumps.Single().Geometry.X, 6));

            provider.DisplayStructure = ValroDor.HidraulicStructures.Domain.SWMMStructures.OUTFALL;
            provider.LoadData(T0.AddHours(1), "Head");
            // The outfall is node 2, whose head at step 2 is 20 × 2 = 40.
            Assert.Equal(new double[] { 40 }, provider.Data);
            provider.DisplayStructure = ValroDor.HidraulicStructures.Domain.SWMMStructures.PUMP;
            provider.LoadData(T0.AddHours(1), "Flow");
            // The pump's flow at step 2 is 4 = 2 × 2, the third flow row, so links are ordered
            // conduits first and then the pump.
            Assert.Equal(new double[] { 4 }, provider.Data);
        }

        [Fact]
        public void SWMMProviderHdf_ReadsA008NetworkWithoutOutlets()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "swmm027-" + Guid.NewGuid().ToString("N"))).FullName;
            string inp = Path.Combine(dir, "net.inp"), results = Path.Combine(dir, "net.out"), file = Path.Combine(dir, "net.hdf5");
            File.WriteAllText(inp, ValroDor.Tests.ModelFiles.SwmmTests.Inp);
            // The .inp text and the binary results come from the SWMM file tests, and
            // HDFFileHandler converts them into the network HDF5 layout under the same lock that
            // write takes.
            ValroDor.Tests.ModelFiles.SwmmTests.WriteOut(results, 1, 3, 4, 1, 2);
            lock (typeof(HDFIO))
                ValroDor.ModelFiles.DAL.Models.Mohid.HDFFileHandler.CreateNetworkBasedHDFFile_SWMM(file, inp, results);

            var provider = new SWMMProviderHdf();
            provider.UpdateProviderSource(file);
            // The network has one pipe, one pump and one weir and no outlets, and the provider
            // must read it without failing on the missing outlets.
            Assert.Single(provider.Pipes);
            Assert.Single(provider.Pumps);
            Assert.Single(provider.Weirs);
        }

        [Fact]
        public void WaterGemsLayer_MaxOverAllDatesColoursTheStructuresOfTheType()
        {
            // Types 14 (junction), 3 (PRV), 14.
            var layer = new WaterGemsLayer { ColorProvider = new ColorScales(new[] { Color.Blue }, new[] { 3.0 }) { AboveMaxColor = Color.Red }, DisplayProperty = "Head@IdahoJunction@Max" };
            var provider = new WaterGemsProviderHDF();
            layer.SetProvider(provider);
            layer.UpdateProvider(networkFile(new[] { 14, 3, 14 }));
            layer.SetDisplayDate(T0);
            // The maximum head over both steps is the step-2 value: 2 for node 1 and 6 for node 3.
            // Against the single threshold of 3, they give blue and red.
            Assert.Equal(new double[] { 2, 6 }, provider.Data);
            Assert.Equal(new[] { Color.Blue, Color.Red }, layer.LoadedStructures.Select(s => s.Color));
            // MinValue is 1, the lowest junction head over all dates: node 1 at step 1.
            Assert.Equal(1, provider.MinValue);
            Assert.Single(provider.PRValves);
        }
    }
}
