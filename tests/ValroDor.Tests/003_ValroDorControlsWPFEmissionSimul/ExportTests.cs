using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ValroDor.Controls.WPF.EmissionSimulation;
using WFSBrowser;
using Xunit;

namespace ValroDor.Tests.EmissionSimulation
{
    /// <summary>
    /// A run's results (the engine stand-in's), converted as publishToKML and publishToShape fill the spill, written
    /// by KMLCreator and ShapeFileCreator, the shapefile tables read back through ShapeFileReader.
    /// </summary>
    public class ExportTests
    {
        static string folder;
        static LagSpillConverter converter;
        static List<DateTime> dates;

        static ExportTests()
        {
            folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            int exitCode;
            ValroDor.Tests.MohidEngine.MohidEngineRunTests.Run(Path.Combine(folder, "MultiSolution"), "START : 2026 3 1 10 0 0\nEND : 2026 3 1 11 0 0\n", out exitCode);
            converter = new LagSpillConverter(Path.Combine(folder, "MultiSolution", "res", "Lagrangian_1_MultiSolution.hdf5"));
            dates = converter.GetDates();
        }

        static SpillEventBinder Spill(Func<DateTime, string> geometry, Func<DateTime, string> points)
        {
            return new SpillEventBinder
            {
                Spills = dates.Select(d => new SpillEventPolygon { Geometry = geometry(d), ObservationTime = d }).ToList(),
                SpillsPoints = dates.Select(d => new SpillEventPoint { Points = points(d), ObservationTime = d, Thickness = converter.GetThickness(d) }).ToList()
            };
        }

        [Fact]
        public void KmlSingleAndMultiFiles()
        {
            SpillEventBinder spill = Spill(converter.GetPointsForDate, d =>
            {
                var m = CoordTrans.coordtrans.Convert(converter.GetLon(d), converter.GetLat(d), CoordTrans.Conversions.Deg, CoordTrans.Conversions.M).rect;
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1}", m.x, m.y);
            });
            spill.SpillsPoints[1].ObservationTime = new DateTime(2026, 3, 1, 13, 0, 0);
            var kml = new KMLCreator(Path.Combine(folder, "spill.kml"), spill);
            kml.CreatePolygonKmlSingle();
            kml.CreatePointKmlSingle();
            // An outline without geometry gets an empty ring, in one file each as in the single file.
            spill.Spills[0].Geometry = null;
            kml.CreatePolygonKmlMulti();

            XDocument polygons = XDocument.Load(Path.Combine(folder, "spillPolygon.kml"));
            Assert.Equal(2, polygons.Descendants("Placemark").Count());
            string[] ring = polygons.Descendants("coordinates").First().Value.Trim().Split(' ');
            Assert.Equal(6, ring.Length);
            Assert.EndsWith(",0", ring[0]);
            string[] point = XDocument.Load(Path.Combine(folder, "spillPoint.kml")).Descendants("coordinates").First().Value.Split(',');
            Assert.Equal(-9.5, double.Parse(point[0], System.Globalization.CultureInfo.InvariantCulture), 3);
            Assert.Equal(38.5, double.Parse(point[1], System.Globalization.CultureInfo.InvariantCulture), 3);
            Assert.Equal(new[] { "01-03-2026 10:00", "01-03-2026 13:00" }, XDocument.Load(Path.Combine(folder, "spillPoint.kml")).Descendants("name").Skip(1).Select(n => n.Value));
            Assert.True(File.Exists(Path.Combine(folder, "spillPolygon_20260301_1100.kml")));
            Assert.Empty(XDocument.Load(Path.Combine(folder, "spillPolygon_20260301_1000.kml")).Descendants("coordinates"));
        }

        [Fact]
        public void ShapefilesReadBackThroughTheReader()
        {
            SpillEventBinder spill = Spill(converter.GetPolygon, converter.GetPoint);
            // A point outline has no polygon shape, so no row either; an afternoon time reads as such.
            spill.Spills.Insert(0, new SpillEventPolygon { Geometry = "POINT (-9.5 38.5)", ObservationTime = dates[0] });
            spill.Spills[2].ObservationTime = new DateTime(2026, 3, 1, 13, 0, 0);
            var shape = new ShapeFileCreator(Path.Combine(folder, "spill.shp"), spill);
            shape.CreatePolygonShapefileSingle();
            shape.CreatePointShapefileSingle();

            var polygons = new ShapeFileReader(Path.Combine(folder, "spillPolygon.dbf"));
            polygons.LoadObservationTimes();
            Assert.Equal(new[] { "01-03-2026 10:00", "01-03-2026 13:00" }, polygons.ObservationTimes);
            var points = new ShapeFileReader(Path.Combine(folder, "spillPoint.dbf"));
            points.LoadThicknesses();
            Assert.Equal(10, points.Thicknesses.Count);
            double thickness = double.Parse(converter.GetThickness(dates[1]).Split(',')[0], System.Globalization.CultureInfo.InvariantCulture);
            Assert.Equal(1, points.Thicknesses[5] / thickness, 9);
        }
    }
}
