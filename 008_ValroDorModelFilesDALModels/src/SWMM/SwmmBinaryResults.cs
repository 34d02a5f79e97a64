/*
 * Turns a binary results file and its matching text input file into named time series. The
 * constructor validates the results file through SWMBinaryReader, reads its header and builds a
 * map from element description to record index for subcatchments, nodes and links. The indices
 * come from the order in which SwimImporter returns the elements of the input file. Lookups then
 * convert a variable name into a slot number inside an element's block: a fixed slot for the
 * standard variables, or a fixed base plus the pollutant position for pollutants. Each series is
 * sampled over every reporting period, stamped from the report start and advanced by the report
 * step. The reader stays open until CloseSWMResults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValroDor.HydraulicStructures.Domain;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.ModelFiles.DAL.Models.SWMM
{
    public class SwmmBinaryResults
    {
        /// <summary>
        /// One reader serves the object's whole lifetime; every lookup seeks in its open file, so
        /// CloseSWMResults must come after the last lookup.
        /// </summary>
        SWMBinaryReader reader;

        public enum StructureTypes
        {
            Subcatchment,
            Link,
            Node
        }
        
        /// <summary>
        /// Enum values are slot positions within one node's block of each period, not declaration
        /// order; pollutant slots for nodes start at 6.
        /// </summary>
        public enum NodeVariables
        {
            Inflow = 4,
            Flooding = 5,
            Depth = 0,
            Head = 1,
            LateralInflow = 3

        }
        
        /// <summary>
        /// Slot positions within one link's block; pollutant slots for links start at 5.
        /// </summary>
        public enum LinkVariables
        {
            Flow = 0,
            Velocity = 2,
            Depth = 1,
            Percent = 4
        }
        
        /// <summary>
        /// Slot positions within one subcatchment's block; pollutant slots for subcatchments start
        /// at 6.
        /// </summary>
        public enum SubcatchmentVariables
        {
            Precipitation = 0, 
            Losses = 2, 
            Runoff = 3
        }
        
        /// <summary>
        /// For each category, maps an element description to its index in the output records; it is
        /// filled once by the constructor.
        /// </summary>
        private Dictionary<StructureTypes, Dictionary<string, int>> stucturemap;

        private string OutputFile { get; set; }
        private string InputFile { get; set; }
        /// <summary>
        /// Scratch value set by determinePollutantName and read immediately afterwards to name the
        /// series being built.
        /// </summary>
        private string PoluttantName { get; set; }
        
        public IList<string> PollutantsNames { get; set; } 

        /// <summary>
        /// Empty when the results file passed every check; otherwise it holds the first failing
        /// check's message.
        /// </summary>
        public string RunStatus { get; private set; }
        
        
        System.Globalization.CultureInfo swimCulture = new System.Globalization.CultureInfo("en-US");
        
        /// <summary>
        /// GetBasicOutput runs whatever status CheckRunStatus returns, so callers have to inspect
        /// RunStatus themselves.
        /// </summary>
        public SwmmBinaryResults(string outputFile, string inputFile)
        {
            reader = new SWMBinaryReader();
            OutputFile = outputFile;
            InputFile = inputFile;
            RunStatus = reader.CheckRunStatus(OutputFile);
            reader.GetBasicOutput();

            buildStructureMapping();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if two elements of one category share a
        /// description, so duplicate names in the input file make the constructor fail.
        /// </summary>
        private void buildStructureMapping()
        {
            this.stucturemap = new Dictionary<StructureTypes, Dictionary<string, int>>();
            this.stucturemap.Add(StructureTypes.Link, new Dictionary<string, int>());
            this.stucturemap.Add(StructureTypes.Node, new Dictionary<string, int>());
            this.stucturemap.Add(StructureTypes.Subcatchment, new Dictionary<string, int>());

            // catchments
            var inputContent = File.ReadAllText(InputFile);
            var swim = new SwimImporter();
            // An element's position in the imported list is taken as its index in the output
            // records, so both files must list elements in the same order.
            IList<Catchment> catchments = swim.ReadSubcatchments(inputContent);
            for (int i = 0; i < catchments.Count; i++)
                this.stucturemap[StructureTypes.Subcatchment].Add(catchments[i].Description, i);

            IList<ValroDor.HydraulicStructures.Domain.Node> nodes = swim.ReadNodes(inputContent);
            for (int i = 0; i < nodes.Count; i++)
                this.stucturemap[StructureTypes.Node].Add(nodes[i].Description, i);

            // Conduits occupy link indices from 0 upward, before the pumps and other link kinds
            // that follow.
            IList<Pipe> conduits = swim.ReadConduits(inputContent, nodes);
            for (int i = 0; i < conduits.Count; i++)
                this.stucturemap[StructureTypes.Link].Add(conduits[i].Description, i);

            // Conduits, pumps, orifices, weirs and outlets share one link index space in that order. Example:
            // 10 conduits, 3 pumps and 2 orifices put the first weir at index 15.
            var pipeCounter = this.stucturemap[StructureTypes.Link].Count;
            IList<Pump> pumps = swim.ReadPumps(inputContent, nodes);
            for (int i = 0; i < pumps.Count; i++)
                this.stucturemap[StructureTypes.Link].Add(pumps[i].Description, pipeCounter + i);

            pipeCounter = this.stucturemap[StructureTypes.Link].Count;
            IList<Orifice> orifices = swim.ReadOrifices(inputContent, nodes);
            for (int i = 0; i < orifices.Count; i++)
                this.stucturemap[StructureTypes.Link].Add(orifices[i].Description, pipeCounter + i);

            pipeCounter = this.stucturemap[StructureTypes.Link].Count;
            IList<Weir> weirs = swim.ReadWeirs(inputContent, nodes);
            for (int i = 0; i < weirs.Count; i++)
                this.stucturemap[StructureTypes.Link].Add(weirs[i].Description, pipeCounter + i);

            pipeCounter = this.stucturemap[StructureTypes.Link].Count;
            IList<Outlet> outlets = swim.ReadOutlets(inputContent, nodes);
            for (int i = 0; i < outlets.Count; i++)
                this.stucturemap[StructureTypes.Link].Add(outlets[i].Description, pipeCounter + i);

            // Kept for callers; the private helpers below re-read the input file instead of using
            // this list.
            this.PollutantsNames = swim.ReadPollutantsNames(inputContent);
        }

        /// <summary>
        /// Closes the reader's stream; every later lookup depends on that stream.
        /// </summary>
        public void CloseSWMResults()
        {
            reader.CloseOutputFile();
        }
        
        /// <summary>
        /// These getters return values that GetBasicOutput computed during construction.
        /// </summary>
        public DateTime GetReportStartDate()
        {
            DateTime dt = new DateTime();
            dt = reader.ReportStartDate;
            return dt;
        }

        public DateTime GetReportEndDate()
        {
            DateTime dt = new DateTime();
            dt = reader.ReportEndDate;
            return dt;
        }
        
        public TimeSpan GetReportStep()
        {
            TimeSpan ts = new TimeSpan();
            ts = reader.ReportStep;
            return ts;
        }


        /// <summary>
        /// Gets the specific time serie.
        /// </summary>
        /// <param name="elementIndex">Index of the element.</param>
        /// <param name="category">The category.</param>
        /// <param name="variable">The variable. i.e.: Depth; Flow; Rain;...</param>
        /// <returns>The time serie for the selected structure</returns>
        public TimeSerie GetSpecificTimeSerie(int elementIndex, StructureTypes category, string variable)
        {
            TimeSerie ts = new TimeSerie();
            try
            {
                // Any failure, including an unknown variable name or a read past the end of the
                // file, is turned into a null return by the catch below.
                ts = SpecificTimeSerie(elementIndex, variable, category);
                ts.Name = variable;
            }
            catch (Exception)
            {
                return null;
            }
            return ts;
        }

        public TimeSerie GetSpecificTimeSerie(string elementName, string variable)
        {
            // The name is looked up in each category in turn; if it appears in more than one
            // category, the first match is used.
            foreach (StructureTypes type in this.stucturemap.Keys)
            {
                if (this.stucturemap[type].Keys.Contains(elementName))
                    return this.GetSpecificTimeSerie(this.stucturemap[type][elementName], type, variable);
            }
            throw new Exception("Error mapping swmm output cannot find element: " + elementName);
        }


        /// <summary>
        /// Gets all time series for the selected structure.
        /// </summary>
        /// <param name="elementIndex">Index of the element.</param>
        /// <param name="category">The category.</param>
        /// <returns>
        ///   <returns>A list with multiple time series</returns>
        /// </returns>
        public List<TimeSerie> GetAllTimeSeries(int elementIndex, StructureTypes category)
        {
            // A category outside the three handled cases returns an empty list.
            List<TimeSerie> ts = new List<TimeSerie>();
            switch (category)
            {
                case StructureTypes.Subcatchment:
                    ts = SubcatchmentResults(elementIndex);
                    break;
                case StructureTypes.Link:
                    ts = LinkResults(elementIndex);
                    break;
                case StructureTypes.Node:
                    ts = NodeResults(elementIndex);
                    break;
            }
            return ts;
        }

        /// <summary>
        /// Reads one value at one reporting period. A name that is neither a standard variable nor
        /// a pollutant throws an ArgumentException.
        /// </summary>
        public float GetTimeSerieValue(int elementIndex, string variable, StructureTypes category, int timeIndex)
        {
            int varType = -1;
            // A standard name is tried first; only when it returns -1 is the name treated as a
            // pollutant, which throws if that lookup also fails.
            varType = determineVariableType(category, variable);
            if (varType == -1)
                varType = determinaVariablePollutantType(category, variable);
            
            switch (category)
            {
                case StructureTypes.Subcatchment:
                    return reader.GetSubcatchOutVal(varType, timeIndex, elementIndex);
                case StructureTypes.Link:
                    return reader.GetLinkOutVal(varType, timeIndex, elementIndex);
                case StructureTypes.Node:
                    return reader.GetNodeOutVal(varType, timeIndex, elementIndex);
                default:
                    // Reached only for a category value outside the enum.
                    return 0;
            }
        }

        #region internal Methods

        /// <summary>
        /// Returns Precipitation, Losses and Runoff, then one series per pollutant, in that order.
        /// Every series has NPeriods values sharing the same timestamps.
        /// </summary>
        private List<TimeSerie> SubcatchmentResults(int elementIndex)
        {
            List<TimeSerie> ts = new List<TimeSerie>();

            TimeSerie tsPrec = new TimeSerie() { Name = "Precipitation" };
            TimeSerie tsLoss = new TimeSerie() { Name = "Losses" };
            TimeSerie tsRunof = new TimeSerie() { Name = "Runoff" };

            // Timestamps are generated here from start and step rather than read from the file's
            // per-period dates.
            DateTime date = reader.ReportStartDate;
            for (int j = 0; j < reader.NPeriods; j++)
            {
                TimeSerieValue tsV = new TimeSerieValue();
                TimeSerieValue tsV2 = new TimeSerieValue();
                TimeSerieValue tsV3 = new TimeSerieValue();

                tsV.DateTime = date;
                tsV.Value = reader.GetSubcatchOutVal((int)SubcatchmentVariables.Precipitation, //0
                                                     j, elementIndex);
                tsV2.DateTime = date;
                tsV2.Value = reader.GetSubcatchOutVal((int)SubcatchmentVariables.Losses, // 2
                                                      j, elementIndex);

                tsV3.DateTime = date;
                tsV3.Value = reader.GetSubcatchOutVal((int)SubcatchmentVariables.Runoff, //3
                                                      j, elementIndex);

                tsPrec.AddSeriesValue(tsV);
                tsLoss.AddSeriesValue(tsV2);
                tsRunof.AddSeriesValue(tsV3);

                date += reader.ReportStep;
            }

            #region addingResults

            ts.Add(tsPrec);
            ts.Add(tsLoss);
            ts.Add(tsRunof);

            ////Get Pollutants
            if (reader.NPolluts > 0)
            {
                //pollutant concentration
                int variable = 6;
                // Subcatchment pollutant slots start at 6 and advance one per pollutant, matching
                // determinaVariablePollutantType; with 2 pollutants the series read slots 6 and 7.
                for (int pollutantIndex = 0; pollutantIndex < reader.NPolluts; pollutantIndex++)
                {
                    // The date is reset so each pollutant series gets the same timestamps as the
                    // standard ones.
                    date = reader.ReportStartDate;
                    // Each call re-reads and re-parses the whole input file to get the name for
                    // this index.
                    this.determinePollutantName(pollutantIndex);
                    TimeSerie tsPoll = new TimeSerie() { Name = this.PoluttantName};
                    for (int j = 0; j < reader.NPeriods; j++)
                    {
                        TimeSerieValue tsPollutVal = new TimeSerieValue();
                        tsPollutVal.DateTime = date;
                        tsPollutVal.Value = reader.GetSubcatchOutVal(variable, j, elementIndex);
                        tsPoll.AddSeriesValue(tsPollutVal);
                        date += reader.ReportStep;
                    }
                    ts.Add(tsPoll);
                    variable++;
                }
            }

            #endregion

            return ts;
        }

        /// <summary>
        /// Returns Flow, Velocity, Depth and Percent, then one series per pollutant. The slot at
        /// index 3 is not read here.
        /// </summary>
        private List<TimeSerie> LinkResults(int elementIndex)
        {
            List<TimeSerie> ts = new List<TimeSerie>();

            TimeSerie tsFlow = new TimeSerie() { Name = "Flow" };
            TimeSerie tsVelocity = new TimeSerie() { Name = "Velocity" };
            TimeSerie tsDepth = new TimeSerie() { Name = "Depth" };
            TimeSerie tsPercent = new TimeSerie() { Name = "Percent" };

            DateTime date = reader.ReportStartDate;

            for (int j = 0; j < reader.NPeriods; j++)
            {
                TimeSerieValue tsV = new TimeSerieValue();
                TimeSerieValue tsV2 = new TimeSerieValue();
                TimeSerieValue tsV3 = new TimeSerieValue();
                TimeSerieValue tsV4 = new TimeSerieValue();

                tsV.DateTime = date;
                tsV.Value = reader.GetLinkOutVal((int)LinkVariables.Flow, j, elementIndex);

                tsV2.DateTime = date;
                tsV2.Value = reader.GetLinkOutVal((int)LinkVariables.Velocity, j, elementIndex);

                tsV3.DateTime = date;
                tsV3.Value = reader.GetLinkOutVal((int)LinkVariables.Depth, j, elementIndex);

                tsV4.DateTime = date;
                tsV4.Value = reader.GetLinkOutVal((int)LinkVariables.Percent, j, elementIndex);

                tsFlow.AddSeriesValue(tsV);
                tsVelocity.AddSeriesValue(tsV2);
                tsDepth.AddSeriesValue(tsV3);
                tsPercent.AddSeriesValue(tsV4);

                date += reader.ReportStep;
            }

            #region addingResults

            ts.Add(tsFlow);
            ts.Add(tsVelocity);
            ts.Add(tsDepth);
            ts.Add(tsPercent);

            ////Get Pollutants
            if (reader.NPolluts > 0)
            {
                //pollutant concentration
                int variable = 5;
                // Link pollutant slots start at 5, one below nodes and subcatchments; the second
                // pollutant of a link reads slot 6.
                for (int pollutantIndex = 0; pollutantIndex < reader.NPolluts; pollutantIndex++)
                {
                    this.determinePollutantName(pollutantIndex);
                    date = reader.ReportStartDate;

                    TimeSerie ts2 = new TimeSerie() { Name = this.PoluttantName };
                    for (int j = 0; j < reader.NPeriods; j++)
                    {
                        TimeSerieValue tsValue = new TimeSerieValue();
                        tsValue.DateTime = date;
                        tsValue.Value = reader.GetLinkOutVal(variable, j, elementIndex);
                        ts2.AddSeriesValue(tsValue);

                        date += reader.ReportStep;
                    }
                    ts.Add(ts2);
                    variable++;
                }
            }

            #endregion

            return ts;
        }

        /// <summary>
        /// Returns Inflow, Flooding, Depth and Head, then one series per pollutant; LateralInflow
        /// (slot 3) and slot 2 are not included.
        /// </summary>
        private List<TimeSerie> NodeResults(int elementIndex)
        {
            List<TimeSerie> ts = new List<TimeSerie>();
            TimeSerie tsInflo = new TimeSerie() { Name = "Inflow" };
            TimeSerie tsFlood = new TimeSerie() { Name = "Flooding" };
            TimeSerie tsDepth = new TimeSerie() { Name = "Depth" };
            TimeSerie tsHead = new TimeSerie() { Name = "Head" };
            DateTime date = reader.ReportStartDate;

            for (int j = 0; j < reader.NPeriods; j++)
            {
                TimeSerieValue tsV = new TimeSerieValue();
                TimeSerieValue tsV2 = new TimeSerieValue();
                TimeSerieValue tsV3 = new TimeSerieValue();
                TimeSerieValue tsV4 = new TimeSerieValue();

                tsV.DateTime = date;
                tsV.Value = reader.GetNodeOutVal((int)NodeVariables.Inflow, j, elementIndex);

                tsV2.DateTime = date;
                tsV2.Value = reader.GetNodeOutVal((int)NodeVariables.Flooding, j, elementIndex);

                tsV3.DateTime = date;
                tsV3.Value = reader.GetNodeOutVal((int)NodeVariables.Depth, j, elementIndex);

                tsV4.DateTime = date;
                tsV4.Value = reader.GetNodeOutVal((int)NodeVariables.Head, j, elementIndex);

                tsInflo.AddSeriesValue(tsV);
                tsFlood.AddSeriesValue(tsV2);
                tsDepth.AddSeriesValue(tsV3);
                tsHead.AddSeriesValue(tsV4);

                date += reader.ReportStep;
            }

            #region addingResults

            ts.Add(tsInflo);
            ts.Add(tsFlood);
            ts.Add(tsDepth);
            ts.Add(tsHead);

            ////Get Pollutants
            if (reader.NPolluts > 0)
            {
                //pollutant concentration
                int variable = 6;
                // Node pollutant slots start at 6, the same base that
                // determinaVariablePollutantType uses for nodes.
                for (int pollutantIndex = 0; pollutantIndex < reader.NPolluts; pollutantIndex++)
                {
                    this.determinePollutantName(pollutantIndex);
                    date = reader.ReportStartDate;

                    TimeSerie ts2 = new TimeSerie() { Name = this.PoluttantName };
                    for (int j = 0; j < reader.NPeriods; j++)
                    {
                        TimeSerieValue tsValue = new TimeSerieValue();
                        tsValue.DateTime = date;
                        tsValue.Value = reader.GetNodeOutVal(variable, j, elementIndex);
                        ts2.AddSeriesValue(tsValue);

                        date += reader.ReportStep;
                    }
                    ts.Add(ts2);
                    variable++;
                }
            }

            #endregion

            return ts;
        }

        /// <summary>
        /// Builds one series for one variable name; a category outside the three cases yields an
        /// empty series.
        /// </summary>
        private TimeSerie SpecificTimeSerie(int elementIndex, string variable, StructureTypes category)
        {
            TimeSerie ts = new TimeSerie();
            int varType = -1;
            // Names are matched exactly and case-sensitively; anything unmatched falls through to
            // the pollutant lookup.
            varType = determineVariableType(category, variable);
            if (varType == -1)
                varType = determinaVariablePollutantType(category, variable);

            DateTime date = reader.ReportStartDate;

            switch (category)
            {
                case StructureTypes.Subcatchment:
                    for (int j = 0; j < reader.NPeriods; j++)
                    {
                        TimeSerieValue tsValue = new TimeSerieValue();
                        tsValue.DateTime = date;
                        tsValue.Value = reader.GetSubcatchOutVal(varType, j, elementIndex);
                        ts.AddSeriesValue(tsValue);
                        date += reader.ReportStep;
                    }
                    break;
                case StructureTypes.Link:
                    for (int j = 0; j < reader.NPeriods; j++)
                    {
                        TimeSerieValue tsValue = new TimeSerieValue();
                        tsValue.DateTime = date;
                        tsValue.Value = reader.GetLinkOutVal(varType, j, elementIndex);
                        ts.AddSeriesValue(tsValue);
                        date += reader.ReportStep;
                    }
                    break;
                case StructureTypes.Node:
                    for (int j = 0; j < reader.NPeriods; j++)
                    {
                        TimeSerieValue tsValue = new TimeSerieValue();
                        tsValue.DateTime = date;
                        tsValue.Value = reader.GetNodeOutVal(varType, j, elementIndex);
                        ts.AddSeriesValue(tsValue);
                        date += reader.ReportStep;
                    }
                    break;
            }
            return ts;
        }

        /// <summary>
        /// Returns -1 when the name matches nothing for the category. Depth is requested as
        /// "DepthLink" or "DepthNode", so the plain name "Depth" is not matched here.
        /// </summary>
        private int determineVariableType(StructureTypes category, string var)
        {
            int varType = -1;
            switch (category)
            {
                
                case StructureTypes.Subcatchment:
                    if (var.Equals("Precipitation"))
                        varType = (int)SubcatchmentVariables.Precipitation;//0
                    if (var.Equals("Losses"))
                        varType = (int)SubcatchmentVariables.Losses;//2
                    if (var.Equals("Runoff"))
                        varType = (int)SubcatchmentVariables.Runoff;//3

                    break;
                case StructureTypes.Link:
                    if (var.Equals("Flow"))
                        varType = (int)LinkVariables.Flow;
                    // For links, "Inflow" is accepted as a second name for slot 0, the same slot
                    // as Flow.
                    if (var.Equals("Inflow"))
                        varType = (int)LinkVariables.Flow;
                    if (var.Equals("Velocity"))
                        varType = (int)LinkVariables.Velocity;// 2;
                    if (var.Equals("DepthLink"))
                        varType = (int)LinkVariables.Depth;
                    if (var.Equals("Percent"))
                        varType = (int)LinkVariables.Percent;// 4;
                    break;
                case StructureTypes.Node:
                    if (var.Equals("Inflow"))
                        varType = (int)NodeVariables.Inflow;
                    if (var.Equals("Flooding"))
                        varType = (int)NodeVariables.Flooding;
                    if (var.Equals("DepthNode"))
                        varType = (int)NodeVariables.Depth;// 0;
                    if (var.Equals("Head"))
                        varType = (int)NodeVariables.Head;
                    if (var.Equals("LateralInflow"))
                        varType = (int)NodeVariables.LateralInflow;// 3;
                    break;
            }
            return varType;
        }

        /// <summary>
        /// Maps a pollutant name to its slot by its position in the input file's pollutant list
        /// plus the category base. Example: the third pollutant of a node gives 2 + 6 = 8.
        /// </summary>
        private int determinaVariablePollutantType(StructureTypes category, string var)
        {
            int varType = -1;
            // check variable
            var inputContent = File.ReadAllText(InputFile);
            var swim = new SwimImporter();
            IList<string> pollutName = swim.ReadPollutantsNames(inputContent);

            if (category == StructureTypes.Node || category == StructureTypes.Subcatchment)
            {
                // Only the requested name is trimmed; the names read from the input file are
                // compared as returned.
                var position = pollutName.IndexOf(var.Trim());
                // An unknown name gives IndexOf -1 and is rejected rather than mapped to a
                // non-pollutant variable slot.
                if (position == -1)
                    throw new ArgumentException("Unknown variable: " + var);
                return position + 6; //offset for others variables
            }
            else if (category == StructureTypes.Link)
            {
                var position = pollutName.IndexOf(var.Trim());
                if (position == -1)
                    throw new ArgumentException("Unknown variable: " + var);
                return position + 5;
            }

            // Reached only for a category other than the three handled above.
            return varType;
        }

        /// <summary>
        /// Sets PoluttantName from the input file's pollutant list at the given position; the
        /// pollutant loops pass 0 up to NPolluts − 1.
        /// </summary>
        private void determinePollutantName(int index)
        {
            
            var inputContent = File.ReadAllText(InputFile);
            var swim = new SwimImporter();
            IList<string> pollutName = swim.ReadPollutantsNames(inputContent);
            this.PoluttantName = pollutName[index];
            return;
        }

        #endregion
    }
}
