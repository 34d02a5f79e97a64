/*
 * Reads a WaterGEMS network results file into typed structure lists and pipes, and serves the
 * result values of one chosen node type. UpdateProviderSource creates one structure per node row
 * from its type code, converts its coordinates and remembers its row; pipes link Node-type
 * structures found by id. LoadData and LoadIntervals read whole result arrays per instant and keep
 * only the rows of the active type, so Data lines up index for index with ActiveStructures. Every
 * file access opens its own HDFIO under a lock on the HDFIO type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galretor.HDF5Helper;
using GisSharpBlog.NetTopologySuite.Geometries;
using ValroDor.HidraulicStructures.Domain;
using ValroDor.HydraulicStructures.Domain;
using ValroDor.Operational.Domain;

namespace Galretor.Maps.Base.Providers.TimeProviders.Networks.WaterGems
{
    /// <summary>
    /// A WaterGEMS network HDF file as 008 HDFFileHandler.CreateNetworkBasedHDFFile_WaterCad writes it: the nodes
    /// (Nodes/ID, X, Y, Type, the type codes 0-22 in the order of WaterGemsNodeTypes, 23 isolation valve, 24 spot
    /// elevation), the pipes (Links/Conduits/ID, Up, Down), the instants and the results
    /// "ResultsNodes/property/property_NNNNN", one value a node. The active structures are the nodes of one type;
    /// Data holds their values at a date or, with a Max or Min operator, their maximum or minimum over all dates.
    /// </summary>
    public class WaterGemsProviderHDF : IWaterGemsProvider
    {
        /// <summary>
        /// There are 25 type codes, 0 to 24; creators, structures and rows are all indexed by code.
        /// </summary>
        private const int typeCount = 25;
        /// <summary>
        /// The position of each factory is its type code; a code outside 0-24 in Nodes/Type throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static readonly Func<WaterStructure>[] creators =
        {
            () => new Pump(), () => new VaribleSpeedPump(), () => new Turbine(), () => new PRV(), () => new PSV(),
            () => new PBV(), () => new FCV(), () => new TCV(), () => new GPV(), () => new LACValve(),
            () => new CheckValve(), () => new AirValve(), () => new SurgeValve(), () => new Orifice(), () => new Node(),
            () => new Hydrant(), () => new Tank(), () => new Reservoir(), () => new PeriodicHeadFlow(), () => new RuptureDisk(),
            () => new DischargeToATM(), () => new SurgeTank(), () => new HydroTank(), () => new IsolationValve(), () => new SpotElevation()
        };
        private List<WaterStructure>[] structures;
        /// <summary>For each type, the row of each of its structures in the node results.</summary>
        private List<int>[] rows;
        private WaterGemsNodeTypes activeStructure;
        private RenderingStatisticOperator statisticOperator;

        public string FileName { get; private set; }
        public IList<DateTime> Dates { get; private set; }
        public IList<Pipe> Pipes { get; private set; }
        public double[] Data { get; private set; }
        public double MaxValue { get; private set; }
        public double MinValue { get; private set; }

        /// <summary>
        /// Indexes by the enum's numeric value, which must equal the file's type code.
        /// </summary>
        public IList<WaterStructure> ActiveStructures { get { return structures[(int)activeStructure]; } }
        /// <summary>
        /// Each typed list is a new list over the same structure objects, so a change made to a
        /// structure through it, such as its Color, is seen everywhere.
        /// </summary>
        public IList<Pump> Pumps { get { return of<Pump>(0); } }
        public IList<VaribleSpeedPump> VaribleSpeedPumps { get { return of<VaribleSpeedPump>(1); } }
        public IList<Turbine> Turbines { get { return of<Turbine>(2); } }
        public IList<PRV> PRValves { get { return of<PRV>(3); } }
        public IList<PSV> PSValves { get { return of<PSV>(4); } }
        public IList<PBV> PBValves { get { return of<PBV>(5); } }
        public IList<FCV> FCValves { get { return of<FCV>(6); } }
        public IList<TCV> TCValves { get { return of<TCV>(7); } }
        public IList<GPV> GPValves { get { return of<GPV>(8); } }
        public IList<LACValve> LACValves { get { return of<LACValve>(9); } }
        public IList<CheckValve> CheckValves { get { return of<CheckValve>(10); } }
        public IList<AirValve> AirValves { get { return of<AirValve>(11); } }
        public IList<SurgeValve> SurgeValves { get { return of<SurgeValve>(12); } }
        public IList<Orifice> Orifices { get { return of<Orifice>(13); } }
        public IList<Node> Nodes { get { return of<Node>(14); } }
        public IList<Hydrant> Hydrants { get { return of<Hydrant>(15); } }
        public IList<Tank> Tanks { get { return of<Tank>(16); } }
        public IList<Reservoir> Reservoirs { get { return of<Reservoir>(17); } }
        public IList<PeriodicHeadFlow> PeriodicHeadFlows { get { return of<PeriodicHeadFlow>(18); } }
        public IList<RuptureDisk> RuptureDisks { get { return of<RuptureDisk>(19); } }
        public IList<DischargeToATM> DischargesToATM { get { return of<DischargeToATM>(20); } }
        public IList<SurgeTank> SurgeTanks { get { return of<SurgeTank>(21); } }
        public IList<HydroTank> HydroTanks { get { return of<HydroTank>(22); } }
        public IList<IsolationValve> IsolationValves { get { return of<IsolationValve>(23); } }
        public IList<SpotElevation> SpotElevations { get { return of<SpotElevation>(24); } }

        public void UpdateProviderSource(string filename, WaterGemsNodeTypes activeStructure, RenderingStatisticOperator statoperator)
        {
            this.activeStructure = activeStructure;
            statisticOperator = statoperator;
            // The type and operator are stored before loading; read and LoadData use them on every
            // later call.
            UpdateProviderSource(filename);
        }

        public void UpdateProviderSource(string fileName)
        {
            FileName = fileName;
            // Every call starts from empty lists, dropping the structures of any earlier file.
            structures = Enumerable.Range(0, typeCount).Select(t => new List<WaterStructure>()).ToArray();
            rows = Enumerable.Range(0, typeCount).Select(t => new List<int>()).ToArray();
            Pipes = new List<Pipe>();
            // Locking on the HDFIO type serialises file access across all code in the process that
            // takes the same lock.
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
                    for (int i = 0; i < ids.Length; i++)
                    {
                        // creators[14] builds a Node, for example; X, Y and Type must be at least
                        // as long as ID.
                        WaterStructure structure = creators[types[i]]();
                        structure.ElementId = ids[i];
                        structure.Description = ids[i].ToString();
                        // 008 writes longitude/latitude degrees; the map draws in metres.
                        var m = CoordTrans.coordtrans.Convert(x[i], y[i], CoordTrans.Conversions.Geographical, CoordTrans.Conversions.Rectangular).rect;
                        structure.Geometry = new Point(m.x, m.y);
                        structures[types[i]].Add(structure);
                        // Storing row i lets read pick this structure's value out of each results
                        // array: types [14, 3, 14] give rows[14] = [0, 2] and rows[3] = [1].
                        rows[types[i]].Add(i);
                        // Only Node-type structures can be pipe ends, because find looks ids up in
                        // this dictionary alone.
                        if (structure is Node)
                            nodes[ids[i]] = (Node)structure;
                    }
                    int[] pipeIds = io.LoadDataSetInt1D("Links/Conduits/ID");
                    int[] up = io.LoadDataSetInt1D("Links/Conduits/Up");
                    int[] down = io.LoadDataSetInt1D("Links/Conduits/Down");
                    for (int k = 0; k < pipeIds.Length; k++)
                        Pipes.Add(new Pipe(pipeIds[k].ToString(), find(nodes, up[k]), find(nodes, down[k])) { ElementId = pipeIds[k] });
                }
            }
        }

        /// <summary>
        /// The values of the active structures at the first instant at or after date (the first for null); with a
        /// Max or Min operator, their maximum or minimum over all instants (LoadIntervals).
        /// </summary>
        public void LoadData(DateTime? date, string property)
        {
            // With Max or Min the date is ignored and Data comes from all instants.
            if (statisticOperator != RenderingStatisticOperator.None)
            {
                LoadIntervals(property);
                return;
            }
            // Steps are numbered from 1, as in LoadIntervals, so a null date reads step 1, the
            // first instant.
            int step = date.HasValue ? new MohidHdfHelper().GetDateIndex(date.Value, Dates) : 1;
            // Reading one step gives one array, holding the active structures' values.
            Data = read(new[] { step }, property)[0];
        }

        /// <summary>MinValue and MaxValue over every instant of the active structures; Data their statistic when the operator asks one.</summary>
        public void LoadIntervals(string propertyPath)
        {
            // Reads steps 1 to Dates.Count: 3 dates give datasets _00001, _00002 and _00003.
            IList<double[]> steps = read(Enumerable.Range(1, Dates.Count), propertyPath);
            // DefaultIfEmpty makes an empty file or an empty type give 0 for both bounds instead
            // of an exception.
            MinValue = steps.SelectMany(s => s).DefaultIfEmpty().Min();
            MaxValue = steps.SelectMany(s => s).DefaultIfEmpty().Max();
            if (statisticOperator != RenderingStatisticOperator.None)
                Data = Enumerable.Range(0, ActiveStructures.Count)
                    .Select(s => statisticOperator == RenderingStatisticOperator.Max ? steps.Max(v => v[s]) : steps.Min(v => v[s]))
                    .ToArray();
        }

        private IList<double[]> read(IEnumerable<int> steps, string property)
        {
            // The rows of the active type, in the same order as ActiveStructures.
            List<int> activeRows = rows[(int)activeStructure];
            var values = new List<double[]>();
            lock (typeof(HDFIO))
            {
                using (HDFIO io = new HDFIO(FileName))
                {
                    foreach (int step in steps)
                    {
                        // Step 7 of property P reads ResultsNodes/P/P_00007, one value per node
                        // row of the file.
                        double[] all = io.LoadDataSetDouble1D("ResultsNodes/" + property + "/" + property + "_" + step.ToString("00000"));
                        values.Add(activeRows.Select(r => all[r]).ToArray());
                    }
                }
            }
            return values;
        }

        private IList<T> of<T>(int type)
        {
            // The list at index type holds only what creators[type] builds, so the cast to the
            // matching T succeeds.
            return structures[type].Cast<T>().ToList();
        }

        private static Node find(Dictionary<int, Node> nodes, int id)
        {
            Node node;
            return nodes.TryGetValue(id, out node) ? node : null;
        }
    }
}
