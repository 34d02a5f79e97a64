/*
 * Checks that LayerData builds a map layer from three assembly descriptions. These are the layer
 * type, a colour provider restored from its saved configuration, and a trajectory provider found
 * by type name in this test assembly. Building also takes the data period from the provider's
 * dates and makes the layer visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Galretor.Maps.Base.Colors;
using Galretor.Maps.Base.Layers.FieldLayers;
using Galretor.Maps.Base.Providers.TimeProviders.Fields;
using ValroDor.Controls.WPF.Maps.LayerManagement;
using ValroDor.Operational.Domain;
using ValroDor.TimeSeries.Domain;
using Xunit;

namespace ValroDor.Tests.Maps
{
    public class LayerDataTests
    {
        static readonly DateTime T0 = new DateTime(2026, 3, 1);

        /// <summary>A trajectory provider the layer builds by name: three hourly steps for any file.</summary>
        public class HourlyTrajectories : ILagrangeanFieldProvider
        {
            public IList<DateTime> Dates { get; set; }
            public IList<double> TrajectoriesX { get; set; }
            public IList<double> TrajectoriesY { get; set; }
            /// <summary>
            /// Ignores the file name: any source yields the same three hourly dates, which become
            /// the layer's start and end.
            /// </summary>
            public void UpdateProviderSource(string fileName) { Dates = new[] { T0, T0.AddHours(1), T0.AddHours(2) }; }
            public void LoadData(IList<int> steps, string x, string y, string colour)
            {
                // Echoes the requested step indices as both coordinates, enough for the layer to
                // load without real data.
                TrajectoriesX = steps.Select(s => (double)s).ToList();
                TrajectoriesY = TrajectoriesX;
            }
        }

        [Fact]
        public void BuildLayer_BuildsTheNamedColoursLayerAndProviderAndTakesTheFileDates()
        {
            // Values 1 and 2 map to blue and green; a value above the top limit takes
            // AboveMaxColor.
            var scale = new ColorScales(new[] { Color.Blue, Color.Green }, new double[] { 1, 2 }) { AboveMaxColor = Color.Red };
            var data = new LayerData
            {
                ColorProviderAssembly = new AssemblyDescription("scale", "Galretor.Maps.Base", typeof(ColorScales).FullName),
                ColorProviderConfig = scale.GetConfigurations(),
                LayerAssembly = new AssemblyDescription("layer", "Galretor.Maps.Base", typeof(LagrangeanTrajectoryLayer).FullName),
                ProviderAssembly = new AssemblyDescription("provider", "ValroDor.Tests", typeof(HourlyTrajectories).FullName),
                DisplayPropertyPath = "X@Y@Age",
                StatisticOperator = RenderingStatisticOperator.Max,
            };
            data.BuildLayer("spill.hdf5");

            var layer = Assert.IsType<LagrangeanTrajectoryLayer>(data.Layer);
            // The statistic operator is appended to the display path after one more @ separator.
            Assert.Equal("X@Y@Age@Max", layer.DisplayProperty);
            Assert.Equal("spill.hdf5", layer.FilePath);
            // 3 lies above the scale's top limit of 2, so it gets red.
            Assert.Equal(new[] { Color.Blue, Color.Green, Color.Red }, new[] { 1f, 2f, 3f }.Select(v => layer.ColorProvider.GetColor(v)));
            Assert.True(data.IsVisible);
            // DataStart and DataEnd are the first and last provider dates: T0 and two hours later.
            Assert.Equal(T0, data.DataStart);
            Assert.Equal(T0.AddHours(2), data.DataEnd);
        }
    }
}
