/*
 * Writes a spill event's geometry as KML files in the directory of a given path, taking the base
 * file name from that path. The polygon methods turn each outline's WKT POLYGON text into a KML
 * LinearRing. The point methods read space-separated "x,y" pairs in meters, convert each pair to
 * degrees with coordtrans, and write one Placemark per pair. The Single methods put every
 * observation into one file, while the Multi methods write a separate file for each observation,
 * named by its time. The constructor switches the thread to en-US so that numbers parse and print
 * with a dot decimal separator.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows;
using WFSBrowser;
using CoordTrans;
using System.Threading;
using System.Globalization;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public class KMLCreator
    {
        private string KmlFile { get; set; }

        private SpillEventBinder CurrentSpillEvent;

        public KMLCreator(string kmlFile, SpillEventBinder currentSpill)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            KmlFile = kmlFile;
            CurrentSpillEvent = currentSpill;
        }


        public void CreatePolygonKmlSingle()
        {
            // Example: for kmlFile C:\out\spill.kml this writes C:\out\spillPolygon.kml.
            string name = Path.GetFileNameWithoutExtension(KmlFile) + "Polygon";
            string fileName = Path.Combine(Path.GetDirectoryName(KmlFile), name + ".kml");

            // This constructor creates the file, or truncates and overwrites it if it already
            // exists.
            XmlTextWriter writer = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            writer.Formatting = System.Xml.Formatting.Indented;


            writer.WriteStartDocument();
            writer.WriteStartElement("kml");
            writer.WriteStartElement("Document");

            writer.WriteElementString("name", Path.GetFileName(fileName));

            // The explicitly typed foreach casts each item of Spills to SpillEventPolygon.
            foreach (SpillEventPolygon p in CurrentSpillEvent.Spills)
            {
                writer.WriteStartElement("Placemark");
                writer.WriteElementString("tessellate", "1");
                writer.WriteElementString("name", p.ObservationTimeSTring);
                writer.WriteStartElement("Polygon");
                writer.WriteStartElement("outerBoundaryIs");
                writer.WriteStartElement("LinearRing");
                System.Text.StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(p.Geometry))
                {
                    string s = p.Geometry;

                    // Trace: "POLYGON ((10 20, 30 40, 10 20))" becomes "10 20, 30 40, 10 20" after
                    // the replacements and trim. Splitting on commas gives three "x y" pairs,
                    // which are written as "10,20,0 30,40,0 10,20,0 ".
                    s = s.Replace("POLYGON ((", "");
                    s = s.Replace("))", "");
                    s = s.Trim();
                    var ss = s.Split(',');
                    for (int i = 0; i < ss.Count(); i++)
                    {
                        string[] s2 = ss[i].Trim().Split(' ');
                        // A KML coordinates element expects space-separated x,y,z tuples. The
                        // first WKT number is written as x and the second as y, with the altitude
                        // fixed at 0.
                        sb.Append(s2[0] + "," + s2[1] + ",0 ");
                    }
                    writer.WriteElementString("coordinates", sb.ToString());
                }

                // These four calls close LinearRing, outerBoundaryIs, Polygon and Placemark,
                // innermost first.
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            // This closes Document, then kml with an explicit end tag. Close flushes the output
            // and releases the file.
            writer.WriteEndElement();
            writer.WriteFullEndElement();
            writer.Close();
        }

        public void CreatePolygonKmlMulti()
        {
            foreach (SpillEventPolygon p in CurrentSpillEvent.Spills)
            {
                // The suffix has minute resolution, so two observations in the same minute get the
                // same file name and the later write replaces the earlier file.
                string name = Path.GetFileNameWithoutExtension(KmlFile) + "Polygon_" + p.ObservationTime.ToString("yyyyMMdd_HHmm");
                string fileName = Path.Combine(Path.GetDirectoryName(KmlFile), name + ".kml");

                XmlTextWriter writer = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
                writer.Formatting = System.Xml.Formatting.Indented;

                writer.WriteStartDocument();
                writer.WriteStartElement("kml");
                writer.WriteStartElement("Document");

                writer.WriteElementString("name", Path.GetFileName(fileName));

                writer.WriteStartElement("Placemark");
                writer.WriteElementString("tessellate", "1");
                writer.WriteElementString("name", p.ObservationTimeSTring);
                writer.WriteStartElement("Polygon");
                writer.WriteStartElement("outerBoundaryIs");
                writer.WriteStartElement("LinearRing");
                System.Text.StringBuilder sb = new StringBuilder();
                // Same WKT-to-KML coordinate conversion as in CreatePolygonKmlSingle, which also
                // writes no coordinates element for an outline without geometry.
                if (!string.IsNullOrEmpty(p.Geometry))
                {
                    string s = p.Geometry;

                    s = s.Replace("POLYGON ((", "");
                    s = s.Replace("))", "");
                    s = s.Trim();
                    var ss = s.Split(',');
                    for (int i = 0; i < ss.Count(); i++)
                    {
                        string[] s2 = ss[i].Trim().Split(' ');
                        sb.Append(s2[0] + "," + s2[1] + ",0 ");
                    }
                    writer.WriteElementString("coordinates", sb.ToString());
                }

                // These five calls close LinearRing, outerBoundaryIs, Polygon, Placemark and
                // Document. The full end element that follows closes kml.
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteFullEndElement();
                writer.Close();
            }
        }

        public void CreatePointKmlSingle()
        {
            // Example: spill.kml yields spillPoint.kml in the same directory.
            string name = Path.GetFileNameWithoutExtension(KmlFile)+"Point";
            string fileName = Path.Combine(Path.GetDirectoryName(KmlFile), name + ".kml");

            XmlTextWriter writer = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            writer.Formatting = System.Xml.Formatting.Indented;


            writer.WriteStartDocument();
            writer.WriteStartElement("kml");
            writer.WriteStartElement("Document");

            writer.WriteElementString("name", Path.GetFileName(fileName));

            // Each item's Points is a single string of "x,y" tokens separated by spaces.
            foreach (SpillEventPoint p in CurrentSpillEvent.SpillsPoints)
            {
                string s = p.Points;
                // Runs of spaces produce empty tokens, which the check below skips.
                var ss = s.Trim().Split(' ');

                foreach (string t in ss)
                {
                    if (!string.IsNullOrEmpty(t))
                    {
                        writer.WriteStartElement("Placemark");
                        writer.WriteElementString("name", p.ObservationTime.ToString("dd-MM-yyyy HH:mm"));
                        writer.WriteElementString("altitudeMode", "clampToGround");
                        writer.WriteStartElement("Point");
                        System.Text.StringBuilder sb = new StringBuilder();
                        var s2 = t.Trim().Split(',');
                        // Example: the token "155000,463000" splits into two strings, which are
                        // parsed as doubles and converted from meters (Conversions.M) to degrees
                        // (Conversions.Deg).
                        point newPoint = coordtrans.Convert(Convert.ToDouble(s2[0]), Convert.ToDouble(s2[1]), Conversions.M, Conversions.Deg);
                        // KML puts longitude before latitude. The altitude is left out here,
                        // unlike the polygon tuples.
                        sb.Append(newPoint.geo.LongitudeDouble.ToString()+","+newPoint.geo.LatitudeDouble.ToString());
                        writer.WriteElementString("coordinates", sb.ToString());
                        // These close Point and then Placemark, so each token gets its own
                        // Placemark.
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                }
            }
            // This closes Document and kml only after the placemarks of every observation have
            // been written.
            writer.WriteEndElement();
            writer.WriteFullEndElement();
            writer.Close();
        }

        public void CreatePointKmlMulti()
        {
            foreach (SpillEventPoint p in CurrentSpillEvent.SpillsPoints)
            {
                // Each observation gets its own file. Observations in the same minute share a file
                // name, so the later one overwrites the earlier.
                string name = Path.GetFileNameWithoutExtension(KmlFile)+"Point_"+p.ObservationTime.ToString("yyyyMMdd_HHmm");
                string fileName = Path.Combine(Path.GetDirectoryName(KmlFile), name + ".kml");

                XmlTextWriter writer = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
                writer.Formatting = System.Xml.Formatting.Indented;


                writer.WriteStartDocument();
                writer.WriteStartElement("kml");
                writer.WriteStartElement("Document");

                writer.WriteElementString("name", Path.GetFileName(fileName));

                string s = p.Points;
                var ss = s.Trim().Split(' ');

                foreach (string t in ss)
                {
                    // Empty tokens are skipped with continue, the same filter the Single variant
                    // applies with an if.
                    if (string.IsNullOrEmpty(t))
                        continue;

                    writer.WriteStartElement("Placemark");
                    writer.WriteElementString("name", p.ObservationTime.ToString("dd-MM-yyyy HH:mm"));
                    writer.WriteElementString("altitudeMode", "clampToGround");
                    writer.WriteStartElement("Point");
                    System.Text.StringBuilder sb = new StringBuilder();
                    var s2 = t.Trim().Split(',');
                    point newPoint = coordtrans.Convert(Convert.ToDouble(s2[0]), Convert.ToDouble(s2[1]), Conversions.M, Conversions.Deg);
                    sb.Append(newPoint.geo.LongitudeDouble.ToString() + "," + newPoint.geo.LatitudeDouble.ToString());
                    writer.WriteElementString("coordinates", sb.ToString());
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                
                // Document and kml are closed once all of this observation's points are written,
                // before moving on to the next file.
                writer.WriteEndElement();
                writer.WriteFullEndElement();
                writer.Close();
            }
        }
    }
}
