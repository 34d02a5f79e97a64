/*
 * Parses SWMM input text each time a method is called and keeps no state between calls. Every
 * public method scans the text again through readLines, which pairs each data line with the name
 * of its section. Nodes are built from four sections in file order, and their geometry comes from
 * [COORDINATES]. The link readers find their end nodes by name in a list given by the caller, so
 * ReadNodes must be run first and its result passed in. GetLinkCoordinates joins node coordinates
 * with [VERTICES] to build a flat polyline for each link.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;
using ValroDor.HydraulicStructures.Domain;

namespace ValroDor.ModelFiles.DAL.Models.SWMM
{
    /// <summary>
    /// Reads the elements of a SWMM 5 input (.inp) text. Each list keeps the order in which SWMM
    /// numbers the elements, which is their order in the binary results: nodes and links in the
    /// order they appear across their sections, the others in section order. Links refer to the
    /// Node objects of the list they are given.
    /// </summary>
    public class SwimImporter : IWaterDomainImport
    {
        /// <summary>
        /// Contains only tests whether a section is in this array. The order of the result follows
        /// the file, not the order of this array.
        /// </summary>
        private static readonly string[] nodeSections = { "JUNCTIONS", "OUTFALLS", "DIVIDERS", "STORAGE" };
        private static readonly string[] linkSections = { "CONDUITS", "PUMPS", "ORIFICES", "WEIRS", "OUTLETS" };

        public IList<string> ReadPollutantsNames(String fileText)
        {
            // Keeps the first token of each [POLLUTANTS] line, which is the pollutant's name.
            return readSection(fileText, "POLLUTANTS", t => t[0]);
        }

        public IList<Node> ReadNodes(String fileText)
        {
            Dictionary<string, double[]> coordinates = readCoordinates(fileText, "COORDINATES");
            IList<Node> nodes = new List<Node>();
            foreach (KeyValuePair<string, string[]> line in readLines(fileText).Where(l => nodeSections.Contains(l.Key)))
                nodes.Add(new Node(nodes.Count, line.Value[0], point(coordinates, line.Value[0])));
            return nodes;
        }

        public IList<Junction> ReadJunctions(String fileText)
        {
            // These section readers set only Description. The objects they return have no id or
            // geometry, unlike the nodes from ReadNodes.
            return readSection(fileText, "JUNCTIONS", t => new Junction { Description = t[0] });
        }

        public IList<OutFall> ReadOutFalls(String fileText)
        {
            return readSection(fileText, "OUTFALLS", t => new OutFall { Description = t[0] });
        }

        public IList<Divider> ReadDividers(String fileText)
        {
            return readSection(fileText, "DIVIDERS", t => new Divider { Description = t[0] });
        }

        public IList<StorageUnit> ReadStorageUnits(String fileText)
        {
            return readSection(fileText, "STORAGE", t => new StorageUnit { Description = t[0] });
        }

        public IList<Catchment> ReadSubcatchments(String fileText)
        {
            return readSection(fileText, "SUBCATCHMENTS", t => new Catchment { Description = t[0] });
        }

        public IList<Pipe> ReadConduits(String fileText, IList<Node> nodes)
        {
            // Token 0 is the link name, token 1 the inlet node and token 2 the outlet node. An end
            // whose name is not in the nodes list stays null.
            return readSection(fileText, "CONDUITS", t => link(t, nodes));
        }

        public IList<Pump> ReadPumps(String fileText, IList<Node> nodes)
        {
            // A SWMM pump is a link, so the Pump wraps a Pipe built the same way as a conduit.
            return readSection(fileText, "PUMPS", t => new Pump { Description = t[0], Pipe = link(t, nodes) });
        }

        public IList<Weir> ReadWeirs(String fileText, IList<Node> nodes)
        {
            return readSection(fileText, "WEIRS", t => new Weir { Description = t[0], Pipe = link(t, nodes) });
        }

        public IList<Outlet> ReadOutlets(String fileText, IList<Node> nodes)
        {
            return readSection(fileText, "OUTLETS", t => new Outlet { Description = t[0], Pipe = link(t, nodes) });
        }

        public IList<Orifice> ReadOrifices(String fileText, IList<Node> nodes)
        {
            return readSection(fileText, "ORIFICES", t => new Orifice { Description = t[0], Pipe = link(t, nodes) });
        }

        /// <summary>
        /// Per link name, its polyline flat as x0, y0, x1, y1, ...: the inlet node, the link's
        /// [VERTICES] and the outlet node. Nodes with no [COORDINATES] entry add no point.
        /// </summary>
        public Dictionary<string, List<double>> GetLinkCoordinates(String fileText)
        {
            Dictionary<string, double[]> nodes = readCoordinates(fileText, "COORDINATES");
            Dictionary<string, List<double>> vertices = new Dictionary<string, List<double>>();
            foreach (KeyValuePair<string, string[]> line in readLines(fileText).Where(l => l.Key == "VERTICES"))
            {
                // A link may have several [VERTICES] lines. Each line appends its point to the
                // link's list, in file order.
                if (!vertices.ContainsKey(line.Value[0]))
                    vertices.Add(line.Value[0], new List<double>());
                // Takes the x and y tokens and parses them with the invariant culture, so the
                // decimal point is always "."; a malformed number throws FormatException.
                vertices[line.Value[0]].AddRange(line.Value.Skip(1).Take(2).Select(v => double.Parse(v, CultureInfo.InvariantCulture)));
            }

            Dictionary<string, List<double>> links = new Dictionary<string, List<double>>();
            // The links dictionary uses its indexer, so a link name repeated in any link section
            // keeps only its last polyline.
            foreach (KeyValuePair<string, string[]> line in readLines(fileText).Where(l => linkSections.Contains(l.Key)))
            {
                string[] t = line.Value;
                List<double> points = new List<double>();
                // For example, a link C1 from J1 at (0,0) to J2 at (10,0) with one vertex at (5,2)
                // gives [0, 0, 5, 2, 10, 0].
                if (nodes.ContainsKey(t[1])) points.AddRange(nodes[t[1]]);
                if (vertices.ContainsKey(t[0])) points.AddRange(vertices[t[0]]);
                if (nodes.ContainsKey(t[2])) points.AddRange(nodes[t[2]]);
                links[t[0]] = points;
            }
            return links;
        }

        private static Pipe link(string[] t, IList<Node> nodes)
        {
            // Takes the first node whose Description matches the name. Each link end scans the
            // whole list, so the work grows with links times nodes.
            return new Pipe(t[0], nodes.FirstOrDefault(n => n.Description == t[1]), nodes.FirstOrDefault(n => n.Description == t[2]));
        }

        private static IPoint point(Dictionary<string, double[]> coordinates, string name)
        {
            // A null geometry here marks a node that has no [COORDINATES] entry.
            return coordinates.ContainsKey(name) ? new Point(coordinates[name][0], coordinates[name][1]) : null;
        }

        private static Dictionary<string, double[]> readCoordinates(string fileText, string section)
        {
            Dictionary<string, double[]> coordinates = new Dictionary<string, double[]>();
            foreach (KeyValuePair<string, string[]> line in readLines(fileText).Where(l => l.Key == section))
                coordinates[line.Value[0]] = new[] { double.Parse(line.Value[1], CultureInfo.InvariantCulture), double.Parse(line.Value[2], CultureInfo.InvariantCulture) };
            return coordinates;
        }

        private static IList<T> readSection<T>(string fileText, string section, Func<string[], T> create)
        {
            // ToList runs the scan at once, so the result does not depend on later use of the
            // text.
            return readLines(fileText).Where(l => l.Key == section).Select(l => create(l.Value)).ToList();
        }

        /// <summary>
        /// The data lines of the text with their section name in upper case, comments (";" to the
        /// end of the line) and blank lines left out, each split into its tokens.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string[]>> readLines(string fileText)
        {
            // Lines that come before the first header get an empty section name, and no reader
            // asks for that name.
            string section = string.Empty;
            // A "\r" left by Windows line endings is removed by the Trim below.
            foreach (string rawLine in fileText.Split('\n'))
            {
                string line = rawLine;
                if (line.IndexOf(';') >= 0)
                    line = line.Substring(0, line.IndexOf(';'));
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                if (line.StartsWith("["))
                    section = line.Trim('[', ']').Trim().ToUpperInvariant();
                else
                    yield return new KeyValuePair<string, string[]>(section, line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }
    }
}
