/*
 * Reads a KML file and turns its placemarks into drawable map geometry. UpdateProviderSource first
 * collects every Style and StyleMap, because each placemark's colour is looked up in those lists
 * while its geometry is read. Each Point, LineString and outer boundary is stored as its raw
 * coordinate text with a colour. Those texts are then parsed into Points, coloured LinearPaths and
 * triangulated, coloured meshes. Elements are matched by local name only and searched at any
 * depth, so nested folders and MultiGeometry parts are all found.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using Galretor.Maps.Base.Geometries;

namespace Galretor.Maps.Base.Providers.TopologyProviders
{
    /// <summary>
    /// Reads the Placemarks of a KML file: Point, LineString and Polygon (outer boundary), also inside MultiGeometry, each
    /// with the colour of its Style (through a StyleMap's "normal" pair when its styleUrl names a map).
    /// </summary>
    public class KMLProvider : ITopologyProvider
    {
        public IList<Mesh> Polygons2D { get; private set; }
        public IList<LinearPath> Lines { get; private set; }
        public IList<Point3D> Points { get; private set; }
        /// <summary>
        /// Holds the file name last loaded, not a separate projection file.
        /// </summary>
        public string ProjectionFile { get; private set; }

        /// <summary>
        /// The raw coordinate text and resolved colour of each geometry; the drawable lists below
        /// are built from these.
        /// </summary>
        public IList<KmlPoint> KmlPoints { get; private set; }
        public IList<KmlLine> KmlLines { get; private set; }
        public IList<KmlPolygon> KmlPolygons { get; private set; }
        public IList<KMLStyle> Styles { get; private set; }
        public IList<KMLStyleMap> StyleMaps { get; private set; }

        public KMLProvider()
        {
            Polygons2D = new List<Mesh>();
            Lines = new List<LinearPath>();
            Points = new List<Point3D>();
            KmlPoints = new List<KmlPoint>();
            KmlLines = new List<KmlLine>();
            KmlPolygons = new List<KmlPolygon>();
            Styles = new List<KMLStyle>();
            StyleMaps = new List<KMLStyleMap>();
        }

        /// <summary>
        /// Lists are appended to, not replaced. Styles must be read before the placemarks, since
        /// colorOf only sees styles already collected.
        /// </summary>
        public void UpdateProviderSource(string fileName)
        {
            ProjectionFile = fileName;
            XDocument doc = XDocument.Load(fileName);
            readStyles(doc);
            // Descendants, not children, so placemarks inside Folders and Documents at any depth
            // are included.
            foreach (XElement placemark in named(doc.Root, "Placemark"))
            {
                string styleUrl = child(placemark, "styleUrl");
                // Searching descendants of the placemark picks up every Point inside a
                // MultiGeometry, each as its own entry with the placemark's colour.
                foreach (XElement point in named(placemark, "Point"))
                    KmlPoints.Add(new KmlPoint { point = child(point, "coordinates"), color = colorOf(styleUrl, KMLStyleType.Point) });
                foreach (XElement line in named(placemark, "LineString"))
                    KmlLines.Add(new KmlLine { line = child(line, "coordinates"), color = colorOf(styleUrl, KMLStyleType.Line) });
                // Only outer boundaries are read; innerBoundaryIs rings are never looked at, so
                // each polygon is triangulated without holes.
                foreach (XElement outer in named(placemark, "outerBoundaryIs"))
                    KmlPolygons.Add(new KmlPolygon { polygon = named(outer, "coordinates").First().Value, color = colorOf(styleUrl, KMLStyleType.Polygon) });
            }

            // Point colours are resolved but not carried over, since Points holds bare
            // coordinates.
            foreach (KmlPoint p in KmlPoints)
                foreach (Point3D point in coordinates(p.point))
                    Points.Add(point);
            foreach (KmlLine l in KmlLines)
                Lines.Add(new LinearPath(coordinates(l.line)) { Color = l.color });
            foreach (KmlPolygon p in KmlPolygons)
            {
                // A ring repeats its first point at the end; the triangulation takes each corner once.
                var ring = coordinates(p.polygon);
                if (ring.Count > 1 && ring[0].X == ring[ring.Count - 1].X && ring[0].Y == ring[ring.Count - 1].Y)
                    ring.RemoveAt(ring.Count - 1);
                Mesh mesh = PolygonBulder.Current.BuildPolygon(new LinearPath(ring), new List<LinearPath>());
                // A ring the triangulation cannot build yields null and is dropped, so Polygons2D
                // can be shorter than KmlPolygons.
                if (mesh == null)
                    continue;
                mesh.Color = p.color;
                Polygons2D.Add(mesh);
            }
        }

        private void readStyles(XDocument doc)
        {
            foreach (XElement style in named(doc.Root, "Style"))
            {
                // A Style without an id cannot be named by any styleUrl, so it is skipped.
                string id = (string)style.Attribute("id");
                if (id == null)
                    continue;
                // One Style can give up to three entries, one per sub-style that carries a colour,
                // told apart by styleType.
                addStyle(id, style, "IconStyle", KMLStyleType.Point);
                addStyle(id, style, "LineStyle", KMLStyleType.Line);
                addStyle(id, style, "PolyStyle", KMLStyleType.Polygon);
            }
            foreach (XElement map in named(doc.Root, "StyleMap"))
            {
                // Only the "normal" pair is kept; the "highlight" pair has no use in a static map.
                XElement normal = named(map, "Pair").FirstOrDefault(p => child(p, "key") == "normal");
                if (normal != null)
                    StyleMaps.Add(new KMLStyleMap { styleMapId = (string)map.Attribute("id"), styleName = child(normal, "styleUrl").TrimStart('#') });
            }
        }

        private void addStyle(string id, XElement style, string kind, KMLStyleType type)
        {
            XElement element = named(style, kind).FirstOrDefault();
            string color = element == null ? null : child(element, "color");
            if (color != null)
                Styles.Add(new KMLStyle { styleName = id, color = parseColor(color), styleType = type });
        }

        /// <summary>
        /// Resolves one level of StyleMap, then picks the style of the matching kind. Example:
        /// styleUrl "#m1", map m1 whose normal pair is "#s1", type Line: the LineStyle colour of
        /// s1. A missing or unknown styleUrl gives black.
        /// </summary>
        private Color colorOf(string styleUrl, KMLStyleType type)
        {
            string name = (styleUrl ?? "").TrimStart('#');
            KMLStyleMap map = StyleMaps.FirstOrDefault(m => m.styleMapId == name);
            if (map != null)
                name = map.styleName;
            KMLStyle style = Styles.FirstOrDefault(s => s.styleName == name && s.styleType == type);
            return style == null ? Color.Black : style.color;
        }

        /// <summary>KML colours are aabbggrr in hexadecimal.</summary>
        private static Color parseColor(string text)
        {
            // The hex text is read as one 32-bit value and split by byte. Example: "7f00ff00"
            // gives alpha 0x7f = 127, blue 0x00, green 0xff, red 0x00, a half-transparent green.
            uint v = uint.Parse(text.Trim(), NumberStyles.HexNumber);
            return Color.FromArgb((int)(v >> 24), (int)(v & 0xFF), (int)((v >> 8) & 0xFF), (int)((v >> 16) & 0xFF));
        }

        /// <summary>"lon,lat[,alt]" tuples separated by white space.</summary>
        private static List<Point3D> coordinates(string text)
        {
            // Example: "10.5,45.2,0 11,46" gives (10.5, 45.2, 0) and (11, 46, 0). Any altitude is
            // dropped and Z is always 0. InvariantCulture makes '.' the decimal separator whatever
            // the machine's culture. Null or blank text gives an empty list.
            return (text ?? "").Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(t => t.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray())
                .Select(v => new Point3D(v[0], v[1], 0)).ToList();
        }

        private static IEnumerable<XElement> named(XElement parent, string name)
        {
            // Comparing LocalName ignores the KML namespace, so files with or without a namespace
            // both match.
            return parent.Descendants().Where(e => e.Name.LocalName == name);
        }

        private static string child(XElement parent, string name)
        {
            // Looks at direct children only and trims the text; null when there is no such child.
            XElement e = parent.Elements().FirstOrDefault(c => c.Name.LocalName == name);
            return e == null ? null : e.Value.Trim();
        }
    }
}
