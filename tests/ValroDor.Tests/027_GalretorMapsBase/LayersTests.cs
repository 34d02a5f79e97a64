/*
 * Drives a network layer and a field layer through small in-test providers and checks what they
 * load, colour and draw. Each fake provider records the arguments of its last LoadData call in
 * Loaded and derives its data from them. An assertion on that string therefore shows which date or
 * steps, and which property names, the layer asked for. Drawing is checked through the static gl
 * recorder; Reset clears it before each Draw, so Drawn holds only that call's primitives.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Galretor.Maps.Base.Colors;
using Galretor.Maps.Base.Geometries.SWMMEnt;
using Galretor.Maps.Base.Layers.FieldLayers;
using Galretor.Maps.Base.Layers.NetworkLayers;
using Galretor.Maps.Base.Providers.TimeProviders.Fields;
using Galretor.Maps.Base.Providers.TimeProviders.Networks.SWMM;
using OpenGL;
using ValroDor.HidraulicStructures.Domain;
using ValroDor.HydraulicStructures.Domain;
using Xunit;
using GeoPoint = GisSharpBlog.NetTopologySuite.Geometries.Point;

namespace ValroDor.Tests.GalretorMapsBase
{
    /// <summary>Layers whose drawing is recorded by the stand-in gl (static), so they run one after another.</summary>
    [Collection("gl")]
    public class LayersTests
    {
        static readonly DateTime T0 = new DateTime(2020, 1, 1);

        /// <summary>
        /// Data is ElementId times the hour of the requested date, so at T0 plus one hour junctions
        /// 1, 2 and 3 get the values 1, 2 and 3.
        /// </summary>
        class FakeSWMM : ISWMMProvider
        {
            public SWMMStructures DisplayStructure { get; set; }
            public IList<DateTime> Dates { get; set; }
            public IList<Junction> Junctions { get; set; }
            public IList<OutFall> Outfals { get; set; }
            public IList<StorageUnit> StorageUnits { get; set; }
            public IList<Pipe> Pipes { get; set; }
            public IList<Pump> Pumps { get; set; }
            public IList<Weir> Weirs { get; set; }
            public double[] Data { get; set; }
            public string Loaded;
            public void UpdateProviderSource(string fileName) { }
            public void LoadData(DateTime? date, string property)
            {
                Loaded = date + " " + property;
                Data = Junctions.Select(j => (double)j.ElementId * date.Value.Hour).ToArray();
            }
        }

        class FakeLagrangean : ILagrangeanFieldProvider
        {
            public IList<DateTime> Dates { get; set; }
            public IList<double> TrajectoriesX { get; set; }
            public IList<double> TrajectoriesY { get; set; }
            public string Loaded;
            public void UpdateProviderSource(string fileName) { }
            /// <summary>
            /// X repeats each step and Y is ten times it, so steps 1, 2 and 3 become the points (1,
            /// 10), (2, 20) and (3, 30).
            /// </summary>
            public void LoadData(IList<int> steps, string x, string y, string colour)
            {
                Loaded = string.Join(",", steps) + " " + x + y + colour;
                TrajectoriesX = steps.Select(s => (double)s).ToList();
                TrajectoriesY = steps.Select(s => 10.0 * s).ToList();
            }
        }

        [Fact]
        public void SWMMLayer_ColoursTheSelectedStructuresFromTheDataAndDrawsThem()
        {
            var provider = new FakeSWMM
            {
                Dates = new[] { T0 },
                Junctions = Enumerable.Range(1, 3).Select(i => new Junction { ElementId = i, Description = "J" + i, Geometry = new GeoPoint(100 * i, 0) }).ToList()
            };
            // The part after @ picks the structure type as soon as the provider is set. Only the
            // part before it, Depth, reaches LoadData.
            var layer = new SWMMLayer { DisplayProperty = "Depth@JUNCTION" };
            layer.SetProvider(provider);
            Assert.Equal(SWMMStructures.JUNCTION, provider.DisplayStructure);
            layer.UpdateProvider("net.hdf5");
            // With stops at 1 and 2, the values 1 and 2 take the two scale colours. The value 3
            // lies above the top stop and takes AboveMaxColor, giving blue, green, red.
            layer.ColorProvider = new ColorScales(new[] { Color.Blue, Color.Green }, new double[] { 1, 2 }) { AboveMaxColor = Color.Red };

            layer.SetDisplayDate(T0.AddHours(1));
            Assert.Equal(T0.AddHours(1) + " Depth", provider.Loaded);
            Assert.Equal(new[] { Color.Blue, Color.Green, Color.Red }, layer.LoadedStructures.Select(s => s.Color));

            // One entity draws all three junctions, one filled polygon per node.
            var junctions = (JunctionEntity)layer.Entities.Single();
            gl.Reset();
            junctions.Draw(0.5f, null, null);
            Assert.Equal(3, gl.Drawn.Count);
            Assert.All(gl.Drawn, p => Assert.Equal(gl.POLYGON, p.Mode));
            // Color.Green has RGB 0, 128, 0, so the second disc carries the colour computed for
            // value 2.
            Assert.Equal(new byte[] { 0, 128, 0 }, new[] { gl.Drawn[1].R, gl.Drawn[1].G, gl.Drawn[1].B });
            // The first point of the disc is straight above the node, 5 pixels of 0.5 units away.
            Assert.Equal(new[] { 200, 2.5, 0 }, gl.Drawn[1].Vertices[0].Select(v => Math.Round(v, 6)));

            // Selecting an entity also writes Yellow back onto the provider's own junction object.
            layer.SelectEntities(layer.GetEntities()[2]);
            Assert.Equal("J3", layer.GetSelectedEntities().Single().Name);
            Assert.Equal(Color.Yellow, provider.Junctions[2].Color);
        }

        [Fact]
        public void LagrangeanTrajectoryLayer_LoadsEveryStepAndMarksTheDisplayedOne()
        {
            var provider = new FakeLagrangean { Dates = new[] { T0, T0.AddHours(1), T0.AddHours(2) } };
            var layer = new LagrangeanTrajectoryLayer { DisplayProperty = "X @ Y @ C" };
            layer.SetProvider(provider);
            // Loading happens on UpdateProvider for every date at once. The three dates become the
            // one-based steps 1, 2, 3, and splitting the display property at @ with the spaces
            // dropped gives X, Y and C.
            layer.UpdateProvider("lag.hdf5");
            Assert.Equal("1,2,3 XYC", provider.Loaded);
            Assert.Equal(new double[] { 10, 20, 30 }, layer.Vertices.Select(p => p.Y));

            layer.SetDisplayDate(T0.AddHours(1));
            gl.Reset();
            layer.Draw(1f, null, null);
            // Only the markers are polygons. Of the three, the one for the displayed second step
            // differs in red, 0 against 128.
            var markers = gl.Drawn.Where(p => p.Mode == gl.POLYGON).ToList();
            Assert.Equal(new byte[] { 128, 0, 128 }, markers.Select(p => p.R));
        }
    }
}
