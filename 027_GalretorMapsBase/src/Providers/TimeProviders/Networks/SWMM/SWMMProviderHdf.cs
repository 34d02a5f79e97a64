/*
 * Loads a SWMM network from an HDF file into node and link lists, then on each LoadData call reads
 * one result array for the kind in DisplayStructure. UpdateProviderSource must run first: it fills
 * the lists and, through record, the rows map that ties each listed structure to its index in the
 * result arrays. LoadData builds the dataset path from the date's step, reads the whole array and
 * picks out the values at the recorded rows in list order. Subclasses change how node type codes
 * map to classes and whether pumps are nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galretor.HDF5Helper;
using GisSharpBlog.NetTopologySuite.Geometries;
using ValroDor.HidraulicStructures.Domain;
using ValroDor.HydraulicStructures.Domain;

namespace Galretor.Maps.Base.Providers.TimeProviders.Networks.SWMM
{
    /// <summary>
    /// A SWMM network HDF file as 008 HDFFileHandler writes it: the nodes (Nodes/ID, X, Y, Type: 0 junction,
    /// 1 outfall, 2 divider, 3 storage unit), the links (Links/Conduits|Pumps|Orifices|Weirs|Outlets/ID, Up,
    /// Down, with their results stored one after another in that order), the instants (Time/Time_NNNNN) and the
    /// results "ResultsNodes|ResultsLinks/property/property_NNNNN", one value a node or link.
    /// </summary>
    public class SWMMProviderHdf : ISWMMProvider
    {
        /// <summary>
        /// Order matters: link results are stored family after family in this order, so the running
        /// row counter in UpdateProviderSource follows it.
        /// </summary>
        private static readonly string[] linkFamilies = { "Conduits", "Pumps", "Orifices", "Weirs", "Outlets" };
        /// <summary>For each structure kind, the row of each of its structures (list order) in the results.</summary>
        private readonly Dictionary<SWMMStructures, List<int>> rows = new Dictionary<SWMMStructures, List<int>>();

        public string FileName { get; private set; }
        public SWMMStructures DisplayStructure { get; set; }
        public IList<DateTime> Dates { get; private set; }
        public IList<Junction> Junctions { get; private set; }
        public IList<OutFall> Outfals { get; private set; }
        public IList<StorageUnit> StorageUnits { get; private set; }
        public IList<Pipe> Pipes { get; private set; }
        public IList<Pump> Pumps { get; private set; }
        public IList<Weir> Weirs { get; private set; }
        public double[] Data { get; private set; }

        public void UpdateProviderSource(string fileName)
        {
            FileName = fileName;
            Junctions = new List<Junction>();
            Outfals = new List<OutFall>();
            StorageUnits = new List<StorageUnit>();
            Pipes = new List<Pipe>();
            Pumps = new List<Pump>();
            Weirs = new List<Weir>();
            // Cleared with the lists, so a reloaded file keeps no rows that point into the
            // previous network.
            rows.Clear();
            // Locking on the HDFIO type serialises every HDFIO use in the process that locks the
            // same way, the other HDF providers included.
            lock (typeof(HDFIO))
            {
                using (HDFIO io = new HDFIO(fileName))
                {
                    Dates = io.GetInstantsInFile();
                    int[] ids = io.LoadDataSetInt1D("Nodes/ID");
                    double[] x = io.LoadDataSetDouble1D("Nodes/X");
                    double[] y = io.LoadDataSetDouble1D("Nodes/Y");
                    int[] types = io.LoadDataSetInt1D("Nodes/Type");
                    var nodes = new Dictionary<int, Node>();
                    // ID, X, Y and Type are read as parallel arrays, and a node's row is its index
                    // i, which the ResultsNodes arrays share.
                    for (int i = 0; i < ids.Length; i++)
                    {
                        Node node = CreateNode(types[i]);
                        node.ElementId = ids[i];
                        node.Description = ids[i].ToString();
                        // 008 writes longitude/latitude degrees; the map draws in metres.
                        var m = CoordTrans.coordtrans.Convert(x[i], y[i], CoordTrans.Conversions.Geographical, CoordTrans.Conversions.Rectangular).rect;
                        node.Geometry = new Point(m.x, m.y);
                        // Kept by ID so links can find their end nodes; a repeated ID keeps the
                        // last node.
                        nodes[ids[i]] = node;
                        add(node, i);
                    }

                    IList<string> families = io.GetChildGroupNames("Links").ToList();
                    // row runs across families: with 3 conduits and 2 pumps, conduits take rows 0
                    // to 2 and pumps 3 and 4. Skipped families take no rows, while orifices and
                    // outlets still advance row though no list keeps them.
                    int row = 0;
                    // 008 creates the group of every family but writes ID, Up and Down only for the kinds the network has.
                    foreach (string family in linkFamilies.Where(f => families.Contains(f) && io.ChildNames("Links/" + f).Contains("ID")))
                    {
                        int[] linkIds = io.LoadDataSetInt1D("Links/" + family + "/ID");
                        int[] up = io.LoadDataSetInt1D("Links/" + family + "/Up");
                        int[] down = io.LoadDataSetInt1D("Links/" + family + "/Down");
                        for (int k = 0; k < linkIds.Length; k++, row++)
                            addLink(family, new Pipe(linkIds[k].ToString(), find(nodes, up[k]), find(nodes, down[k])) { ElementId = linkIds[k] }, row);
                    }
                }
            }
        }

        /// <summary>The values of property at the first instant at or after date (the first instant for null), one per structure of DisplayStructure.</summary>
        public void LoadData(DateTime? date, string property)
        {
            // Steps are numbered from 1 to match the _NNNNN suffixes, so a null date reads step 1.
            int step = date.HasValue ? new MohidHdfHelper().GetDateIndex(date.Value, Dates) : 1;
            // Pumps read node results only where NodePumps is true; otherwise they read link
            // results.
            bool isNode = DisplayStructure == SWMMStructures.JUNCTION || DisplayStructure == SWMMStructures.OUTFALL
                || DisplayStructure == SWMMStructures.DIVIDER || DisplayStructure == SWMMStructures.STORAGE || (DisplayStructure == SWMMStructures.PUMP && NodePumps);
            // For example, property Depth at step 12 on a node kind gives
            // ResultsNodes/Depth/Depth_00012.
            string path = (isNode ? "ResultsNodes/" : "ResultsLinks/") + property + "/" + property + "_" + step.ToString("00000");
            double[] values;
            lock (typeof(HDFIO))
            {
                using (HDFIO io = new HDFIO(FileName))
                {
                    values = io.LoadDataSetDouble1D(path);
                }
            }
            List<int> structureRows;
            // Data[k] belongs to the k-th structure of the chosen list; a kind with no recorded
            // structures gives an empty array.
            Data = rows.TryGetValue(kind(DisplayStructure), out structureRows) ? structureRows.Select(r => values[r]).ToArray() : new double[0];
        }

        /// <summary>The node of a Nodes/Type code.</summary>
        protected virtual Node CreateNode(int type)
        {
            // Type 2 and unknown codes give a plain Node, which add leaves out of every list and
            // of rows.
            switch (type)
            {
                case 0: return new Junction();
                case 1: return new OutFall();
                case 3: return new StorageUnit();
                default: return new Node();
            }
        }

        /// <summary>True where the pumps are nodes, with node results (SewerGEMS), rather than links.</summary>
        protected virtual bool NodePumps
        {
            get { return false; }
        }

        private void add(Node node, int row)
        {
            if (node is Junction) record(SWMMStructures.JUNCTION, row, () => Junctions.Add((Junction)node));
            else if (node is OutFall) record(SWMMStructures.OUTFALL, row, () => Outfals.Add((OutFall)node));
            else if (node is StorageUnit) record(SWMMStructures.STORAGE, row, () => StorageUnits.Add((StorageUnit)node));
            else if (node is Pump) record(SWMMStructures.PUMP, row, () => Pumps.Add((Pump)node));
        }

        private void addLink(string family, Pipe pipe, int row)
        {
            // Pumps and weirs are drawn at the midpoint of their end nodes; with either end
            // missing the geometry stays null.
            var middle = pipe.StartNode == null || pipe.EndNode == null ? null
                : new Point((pipe.StartNode.Geometry.X + pipe.EndNode.Geometry.X) / 2, (pipe.StartNode.Geometry.Y + pipe.EndNode.Geometry.Y) / 2);
            if (family == "Conduits")
                record(SWMMStructures.PIPE, row, () => Pipes.Add(pipe));
            else if (family == "Pumps" && !NodePumps)
                record(SWMMStructures.PUMP, row, () => Pumps.Add(new Pump { ElementId = pipe.ElementId, Description = pipe.Description, Pipe = pipe, Geometry = middle }));
            else if (family == "Weirs")
                record(SWMMStructures.WEIR, row, () => Weirs.Add(new Weir { ElementId = pipe.ElementId, Description = pipe.Description, Pipe = pipe, Geometry = middle }));
        }

        /// <summary>
        /// Adding the row and the list entry together keeps rows[structure][k] the row of the k-th
        /// item in that list.
        /// </summary>
        private void record(SWMMStructures structure, int row, Action addToList)
        {
            if (!rows.ContainsKey(structure))
                rows[structure] = new List<int>();
            rows[structure].Add(row);
            addToList();
        }

        /// <summary>VIRTUAL shows the pipes, as SWMMLayer loads them.</summary>
        private static SWMMStructures kind(SWMMStructures structure)
        {
            return structure == SWMMStructures.VIRTUAL ? SWMMStructures.PIPE : structure;
        }

        private static Node find(Dictionary<int, Node> nodes, int id)
        {
            Node node;
            // Unknown IDs give null instead of throwing, so a link to a missing node still loads.
            return nodes.TryGetValue(id, out node) ? node : null;
        }
    }
}
