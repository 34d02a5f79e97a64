/*
 * Feeds small KML, XY and shapefile inputs to the topology providers and checks the points, lines,
 * polygons and colours they read. It then checks that StaticTopologyLayer turns a provider's
 * geometry into map entities in metres, and that PolygonBulder triangulates a convex polygon.
 * Inputs go to uniquely named files in the temp directory, so tests never share a file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using Galretor.Maps.Base.Geometries;
using Galretor.Maps.Base.Layers;
using Galretor.Maps.Base.Providers.TopologyProviders;
using MapTools;
using Xunit;

namespace ValroDor.Tests.GalretorMapsBase
{
    public class TopologyTests
    {
        /// <summary>
        /// KML colours are written alpha, blue, green, red, so ff0000ff is opaque red and 7f00ff00
        /// is half-transparent green. The line reaches #red through the normal pair of redMap, and
        /// the polygon inside the Folder names #red directly. The unstyled point is expected in
        /// black.
        /// </summary>
        const string Kml = @"<?xml version='1.0' encoding='UTF-8'?>
<kml xmlns='http://www.opengis.net/kml/2.2'><Document>
  <Style id='red'><LineStyle><color>ff0000ff</color></LineStyle><PolyStyle><color>7f00ff00</color></PolyStyle></Style>
  <StyleMap id='redMap'><Pair><key>normal</key><styleUrl>#red</styleUrl></Pair><Pair><key>highlight</key><styleUrl>#none</styleUrl></Pair></StyleMap>
  <Placemark><Point><coordinates>-9,38.5,0</coordinates></Point></Placemark>
  <Placemark><styleUrl>#redMap</styleUrl><LineString><coordinates>-9,38 -8.5,38.5</coordinates></LineString></Placemark>
  <Folder><Placemark><styleUrl>#red</styleUrl><Polygon><outerBoundaryIs><LinearRing>
    <coordinates>0,0 2,0 2,1 1,2 0,1 0,0</coordinates></LinearRing></outerBoundaryIs></Polygon></Placemark></Folder>
</Document></kml>";

        /// <summary>
        /// A new Guid in front of name keeps every path unique, while name still ends the path as
        /// its extension.
        /// </summary>
        static string write(string name, string text)
        {
            string path = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void KMLProvider_ReadsPlacemarksWithStyleColours()
        {
            var kml = new KMLProvider();
            kml.UpdateProviderSource(write(".kml", Kml));

            Assert.Equal(-9, kml.Points.Single().X);
            Assert.Equal(new[] { -9, -8.5 }, kml.Lines.Single().Vertices.Select(p => p.X));
            Assert.Equal(Color.FromArgb(255, 255, 0, 0), kml.KmlLines.Single().color);
            Assert.Equal(Color.FromArgb(127, 0, 255, 0), kml.KmlPolygons.Single().color);
            Assert.Equal(Color.Black, kml.KmlPoints.Single().color);
            // The ring lists five distinct corners plus the closing repeat, so it gives five minus
            // two, three triangles.
            Assert.Equal(3, kml.Polygons2D.Single().Triangles.Length);
        }

        [Fact]
        public void XYProvider_SplitsLinesAtNonNumericRows()
        {
            var xy = new XYProvider();
            // Space, tab and comma all separate coordinates. The > row is not a number pair, so it
            // closes the first line after three points and starts a second line of two.
            string path = write(".xy", "-9.5 38.0\n-9.4 38.1\n-9.3\t38.2\n>\n-8 37\n-7.9,37.1\n");
            xy.UpdateProviderSource(path);
            Assert.Equal(new[] { 3, 2 }, xy.Lines.Select(l => l.Vertices.Length));
            Assert.Equal(-7.9, xy.Lines[1].Vertices[1].X);
            // The projection file reported is the data file itself.
            Assert.Equal(path, xy.ProjectionFile);
        }

        [Fact]
        public void ShapeFileProvider_ReadsAPolygonWrittenThroughShapeLib()
        {
            string path = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            System.IntPtr hSHP = ShapeLib.SHPCreate(path, ShapeLib.ShapeType.Polygon);
            double[] x = { 0, 0, 4, 4, 0 }, y = { 0, 3, 3, 0, 0 };
            // One part starting at vertex 0, with five vertices whose last repeats the first,
            // describes a 4 by 3 rectangle. Passing -1 as the shape id, and again to
            // SHPWriteObject, asks ShapeLib for a new record.
            System.IntPtr shape = ShapeLib.SHPCreateObject(ShapeLib.ShapeType.Polygon, -1, 1, new[] { 0 }, null, 5, x, y, null, null);
            ShapeLib.SHPWriteObject(hSHP, -1, shape);
            ShapeLib.SHPDestroyObject(shape);
            ShapeLib.SHPClose(hSHP);

            var provider = new ShapeFileProvider();
            provider.UpdateProviderSource(path + ".shp");
            Mesh square = provider.Polygons2D.Single();
            // The rectangle triangulates into two triangles, and a file holding only polygons
            // yields no lines.
            Assert.Equal(2, square.Triangles.Length);
            Assert.Equal(4, square.Vertices.Max(p => p.X));
            Assert.Empty(provider.Lines);
        }

        [Fact]
        public void StaticTopologyLayer_ConvertsLinesPolygonsAndPointsToMapMetres()
        {
            var kml = new KMLProvider();
            kml.UpdateProviderSource(write(".kml", Kml));
            var layer = new StaticTopologyLayer { Provider = kml };
            layer.UpdateProvider(kml.ProjectionFile);

            // Entities come out lines first, then polygon meshes, then points, even though the KML
            // lists the point first.
            Assert.Equal(3, layer.Entities.Count);
            var line = (LinearPath)layer.Entities[0];
            // Longitude -9 at about 111319.49 m per degree gives x = -1001875.4. The polygon's
            // east edge at longitude 2 gives 222639 the same way. The line's colour is left to its
            // layer.
            Assert.Equal(-1001875.4, line.Vertices[0].X, 1);
            Assert.Equal(colorMethodType.byLayer, line.ColorMethod);
            Assert.Equal(222639, ((Mesh)layer.Entities[1]).Vertices.Max(p => p.X), 0);
            var point = (devDept.Eyeshot.Entities.Point)layer.Entities[2];
            Assert.Equal(-1001875.4, point.Position.X, 1);
        }

        [Fact]
        public void PolygonBulder_TriangulatesAnNGonIntoNMinus2Triangles()
        {
            // Six vertices on the unit circle, one every 60 degrees, form a regular hexagon. Six
            // minus two gives four triangles, all kept in the z = 0 plane.
            var hexagon = Enumerable.Range(0, 6).Select(i => new Point3D(System.Math.Cos(i * System.Math.PI / 3), System.Math.Sin(i * System.Math.PI / 3), 0)).ToList();
            Mesh mesh = PolygonBulder.Current.BuildPolygon(new LinearPath(hexagon), new List<LinearPath>());
            Assert.Equal(4, mesh.Triangles.Length);
            Assert.All(mesh.Vertices, p => Assert.Equal(0, p.Z));
        }
    }
}
