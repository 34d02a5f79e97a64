/*
 * Reads hydraulic and water-quality results from a simulation output file and turns them into
 * TimeSerie objects for nodes, links or the whole system, converting most values to metric units.
 * The constructor picks an output file and copies it under a "Temp" prefix into the model's
 * folder, and every reader opens that copy. Each public method first opens the model data source,
 * which happens once per instance, and then opens and closes its own PressureResultsReader. Each
 * step's offset in seconds is added to a start time: methods that write a .dat file take it from
 * Dates.txt, and methods that return a value take it from the model's analysis start time option.
 * Results are either returned or written with BinaryFormatter to a fixed file name under TempPath.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using ValroDor.TimeSeries.Domain;
using Haestad.Calculations.Pressure.ResultsReader;
using Haestad.Domain;
using Haestad.Domain.ModelingObjects;
using Haestad.Domain.ModelingObjects.Water;
using Haestad.Support.Units;
using System.Collections.Generic;
 using System.Linq;
 using Haestad.Support.Support;



namespace ValroDor.WaterGems.DataLib
{
    /// <summary>
    /// Keeps one model data source open across calls, while every result method opens a fresh
    /// reader on OutputFilePath. Methods can therefore run in any order after construction. Each
    /// file-writing method always writes the same .dat name, so its next call replaces what the
    /// previous one wrote.
    /// </summary>
    public class WaterCadResults : IDisposable
    {
       #region fields
        /// <summary>
        /// Set by OpenDataSource and cleared by CloseDataSource. While it is true, OpenDataSource
        /// does nothing, so one data source serves every call until the instance is disposed.
        /// </summary>
        bool IsOpened;
        /// <summary>
        /// Model data source owned by this instance. It is created in OpenDataSource and is closed,
        /// disposed and set to null in CloseDataSource, the only places in the class that assign
        /// it.
        /// </summary>
        private IdahoDataSource m_idahodatasource;
         #endregion
      #region properties

        /// <summary>
        /// Folder that serializeToStream writes its .dat files into. It is assigned last in the
        /// constructor, after the output file has been copied.
        /// </summary>
        private string TempPath { get; set; }

        /// <summary>
        /// Model file given to the constructor. The data source connects to it, the .out copies and
        /// Dates.txt are looked up in its folder, and the level methods import nodes from it.
        /// </summary>
        private string InputFilePath { get; set; }
        /// <summary>
        /// Path of the Temp-prefixed copy that every reader opens. It stays null when no output
        /// name is given and the model folder holds no .out file whose name lacks "Temp".
        /// </summary>
        private string OutputFilePath { get; set; }
        /// <summary>
        /// Null before OpenDataSource has run and again after CloseDataSource. Every result method
        /// calls OpenDataSource first, because a null here makes the next member access throw
        /// NullReferenceException.
        /// </summary>
        private IDomainDataSet DomainDataSet
        {
            get { return IdahoDataSource == null ? null : IdahoDataSource.IdahoDomainDataSet; }

        }

        /// <summary>
        /// Getter-only view of m_idahodatasource. Replacing the source happens only through the
        /// field inside OpenDataSource and CloseDataSource.
        /// </summary>
        private IdahoDataSource IdahoDataSource
        {
            get { return m_idahodatasource; }
        }
#endregion

        /// <summary>
        /// Chooses the results file and copies it into the model's folder, adding "Temp" in front
        /// of its file name. For a model in folder M and an output named run.out anywhere, the copy
        /// is M\Temprun.out. An existing copy of that name is overwritten.
        /// </summary>
        public WaterCadResults(string filePath, string outputFileName)
        {
            InputFilePath = filePath;

            

            // With no output name, every .out file in the model folder is a candidate. Files whose
            // name contains "Temp" (checked case-sensitively) are dropped, so copies written by an
            // earlier construction are not copied again into names such as TempTemprun.out.
            if (string.IsNullOrEmpty(outputFileName))
            {
                var outputFiles = Directory.GetFiles(Path.GetDirectoryName(InputFilePath), "*.out").ToList();
                // Walks backwards so that RemoveAt does not shift the entries still to be visited.
                for (var i = outputFiles.Count - 1; i >= 0; i--)
                {
                    if (Path.GetFileName(outputFiles[i]).Contains("Temp"))
                    {
                        // ignore temporary files
                        outputFiles.RemoveAt(i);
                    }
                }

                // Every remaining .out file is copied, but OutputFilePath keeps only the last one
                // copied. That is the last entry in the order Directory.GetFiles returned, which
                // the platform does not fix, so with several .out files the chosen one can vary.
                // With none, OutputFilePath stays null.
                foreach (var f in outputFiles)
                {
                    var tempFile = Path.Combine(Path.GetDirectoryName(InputFilePath), "Temp" + Path.GetFileName(f));
                    // FileMode.Create truncates an existing copy. The source is opened with
                    // FileMode.Open, which throws FileNotFoundException if it is missing. This
                    // constructor overload requests read and write access to the source.
                    using (var fsDest = new FileStream(tempFile, FileMode.Create))
                    using (var fsSource = new FileStream(f, FileMode.Open))
                    {
                        fsSource.CopyTo(fsDest);
                    }
                    OutputFilePath = tempFile;
                }
            }
            else
            {
                // A given output file may sit in any folder, but its copy still lands in the model
                // folder, named from the output's file name only.
                var tempFile = Path.Combine(Path.GetDirectoryName(InputFilePath), "Temp" + Path.GetFileName(outputFileName));
                using (var fsDest = new FileStream(tempFile, FileMode.Create))
                using (var fsSource = new FileStream(outputFileName, FileMode.Open))
                {
                    fsSource.CopyTo(fsDest);
                }
                OutputFilePath = tempFile;
            }

            // A fixed folder under the user's temp path. serializeToStream creates it when missing.
            TempPath = Path.Combine(Path.GetTempPath(), "ValroDor.WaterGems.DataLib");

        }

        #region Public Methods

     

        /// <summary>
        /// Gets all node pressure
        /// </summary>
        public void GetAllNodePressureResults()
        {
            // Ensures the model source is open, because DomainDataSet is dereferenced a few lines
            // further on and is null until OpenDataSource has run.
            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            // The reader is opened on the Temp copy, never on the original output file, and is
            // closed before the results are serialized.
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            // Debug.Assert is compiled only into debug builds, so a release build does not check
            // IsValid here before reading.
            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            // The start time comes from Dates.txt: the first line for output paths containing
            // "Before", the second line for all others. Contains is case-sensitive and searches
            // the whole path, folders included. Dates.txt needs one line, or two in the second
            // case; otherwise indexing the returned list throws ArgumentOutOfRangeException.
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];

            // The same reader object is cast to each result interface in turn. TimeSteps supplies
            // one offset per reported step, which the loop below treats as seconds from the start
            // time.
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeAttributes = (INodeAttributes)pressureResultsReader;
            // Node IDs come from the results file as strings, and each one produces one series, in
            // the order the reader lists them.
            var nodeIds = nodeAttributes.NodeIDs;

            var nodeRanges = (INodeRanges)pressureResultsReader;

            var nodeResults = (INodeResults)pressureResultsReader;

            foreach (var nodeID in nodeIds)
            {
                var serie = new TimeSerie();
                // The series name is a fixed prefix plus the raw ID, so node 12 gives "Pressure of
                // Node 12".
                serie.Name = "Pressure of Node " + nodeID;

                // The reader returns one pressure per step, paired with times by index. An array
                // longer than TimeSteps would throw IndexOutOfRangeException at times[i].
                var pressure = nodeResults.GetPressuresForAllTimeSteps(nodeID);
                for (var i = 0; i < pressure.Length; i++)
                {
                    // Worked example: with start time S, a step value of 3600 stamps the point at
                    // S plus one hour, and a step value of 0 stamps it at S itself.
                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    // Reader pressures are passed as PSI and converted to kilopascals. At about
                    // 6.895 kPa per psi, 50 becomes about 344.7. GetTSAllNodePressureResults
                    // converts to meters of water instead.
                    var p = Unit.KiloPascals.ConvertFrom(pressure[i], Unit.PSI);

                    tsv.Value = p;


                    serie.AddSeriesValue(tsv);
                }

                timeSeries.Add(serie);
            }

            var listTimeseries = timeSeries;


            pressureResultsReader.Close();
            // Writes the whole List<TimeSerie> to AllNodePressureResults.dat under TempPath,
            // replacing the file from any earlier call.
            serializeToStream("AllNodePressureResults.dat", listTimeseries);
        }

        /// <summary>
        /// Builds the same per-node pressure series but returns them instead of writing a file. The
        /// start time is the model's analysis start time option rather than Dates.txt, and values
        /// are in meters of water rather than kilopascals.
        /// </summary>
        public List<TimeSerie> GetTSAllNodePressureResults()
        {

            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            // The start time is the EpaNetEngine_AnalysisStartTime option read for the first
            // calculation options element. Elements() must not be empty. The unboxing cast throws
            // InvalidCastException for a non-DateTime value and NullReferenceException for null.
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);

            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeAttributes = (INodeAttributes)pressureResultsReader;
            var nodeIds = nodeAttributes.NodeIDs;

            var nodeRanges = (INodeRanges)pressureResultsReader;

            var nodeResults = (INodeResults)pressureResultsReader;

            foreach (var nodeID in nodeIds)
            {
                var serie = new TimeSerie();
                serie.Name = "Pressure of Node " + nodeID;

                var pressure = nodeResults.GetPressuresForAllTimeSteps(nodeID);
                for (var i = 0; i < pressure.Length; i++)
                {
                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    // Converted from PSI to meters of water. At about 0.7031 m per psi, 50 becomes
                    // about 35.15.
                    var p = Unit.MetersOfH2O.ConvertFrom(pressure[i], Unit.PSI);

                    tsv.Value = p;


                    serie.AddSeriesValue(tsv);
                }

                timeSeries.Add(serie);
            }


            pressureResultsReader.Close();
            // The list holds one series per ID in NodeIDs. It is empty when the file lists no
            // nodes.
            return timeSeries;
        }
        /// <summary>
        /// Gets specific node pressure results and serializes to stream
        /// </summary>
        public void GetNodePressureResults(string nodeID)
        {
            // Single-node version of GetAllNodePressureResults. It calls GetPressure once for each
            // step instead of reading an all-steps array, so one point is added for every entry in
            // TimeSteps.
            OpenDataSource();
            var timeSerie = new TimeSerie();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            // Same Dates.txt rule as the other file-writing methods: "Before" anywhere in the
            // output path selects the first line, otherwise the second line is used.
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeResults = (INodeResults)pressureResultsReader;
            // nodeID is used exactly as given, both in the series name and as the reader key. It
            // is not checked against NodeIDs before the lookups.
            timeSerie.Name = "Pressure of Node " + nodeID;

            for (var i = 0; i < times.Length; i++)
            {
                // times[i] is passed as the step key, so each lookup is by step value rather than
                // by position.
                var pressure = nodeResults.GetPressure(nodeID, times[i]);

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                // PSI to kilopascals, as in GetAllNodePressureResults; 10 psi becomes about 68.95.
                var p = Unit.KiloPascals.ConvertFrom(pressure, Unit.PSI);

                tsv.Value = p;

                timeSerie.AddSeriesValue(tsv);

            }
            var returnSerie = timeSerie;

            pressureResultsReader.Close();
            // Writes a single TimeSerie to NodePressureResults.dat, so calls for different nodes
            // overwrite each other's file.
            serializeToStream("NodePressureResults.dat", returnSerie);
        }

        /// <summary>
        /// Returns one node's pressure series in meters of water, with times counted from the
        /// model's analysis start time rather than Dates.txt.
        /// </summary>
        public TimeSerie GetTSNodePressureResults(string nodeID)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            // The same unboxing rule as GetTSAllNodePressureResults applies: a missing element or
            // a non-DateTime value throws here, before any results are read.
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeResults = (INodeResults)pressureResultsReader;
            timeSerie.Name = "Pressure of Node " + nodeID;

            for (var i = 0; i < times.Length; i++)
            {
                var pressure = nodeResults.GetPressure(nodeID, times[i]);

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                // PSI to meters of water; 10 psi becomes about 7.03 m.
                var p = Unit.MetersOfH2O.ConvertFrom(pressure, Unit.PSI);

                tsv.Value = p;

                timeSerie.AddSeriesValue(tsv);

            }


            pressureResultsReader.Close();
            return timeSerie;
        }

        /// <summary>
        /// Get demand results for all nodes and serializes them to stream
        /// </summary>
        public void GetAllNodeDemandResults()
        {
            // Builds one demand series per node from the target demands for every step and writes
            // the list to AllNodeDemandResults.dat. It follows the flow of
            // GetAllNodePressureResults, with a different reader call and unit.
            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];

            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeAttributes = (INodeAttributes)pressureResultsReader;
            var nodeIds = nodeAttributes.NodeIDs;

            var nodeRanges = (INodeRanges)pressureResultsReader;

            var nodeResults = (INodeResults)pressureResultsReader;

            foreach (var nodeID in nodeIds)
            {
                var serie = new TimeSerie();
                serie.Name = "Demand of Node " + nodeID;

                // This reads target demands for all steps, while GetNodeDemandResults calls
                // GetDemand per step. The all-node and single-node demand outputs therefore come
                // from different reader calls.
                var pressure = nodeResults.GetTargetDemandsForAllTimeSteps(nodeID);
                for (var i = 0; i < pressure.Length; i++)
                {
                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    // Demands are passed as gallons per minute and converted to liters per second.
                    // At about 0.06309 L/s per gpm, 100 becomes about 6.309.
                    var p = Unit.LitersPerSecond.ConvertFrom(pressure[i], Unit.GallonsPerMinute);


                    tsv.Value = p;


                    serie.AddSeriesValue(tsv);
                }

                timeSeries.Add(serie);
            }

            var listTimeseries = timeSeries;
            pressureResultsReader.Close();
            // Replaces AllNodeDemandResults.dat under TempPath with this call's list.
            serializeToStream("AllNodeDemandResults.dat", listTimeseries);

        }
        /// <summary>
        /// Returns the per-node target demand series in liters per second, timed from the model's
        /// analysis start time instead of Dates.txt.
        /// </summary>
        public List<TimeSerie> GetTSAllNodeDemandResults()
        {

            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            // Needs a DateTime in the first options element's EpaNetEngine_AnalysisStartTime
            // field, or the cast throws.
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);

            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeAttributes = (INodeAttributes)pressureResultsReader;
            var nodeIds = nodeAttributes.NodeIDs;

            var nodeRanges = (INodeRanges)pressureResultsReader;

            var nodeResults = (INodeResults)pressureResultsReader;

            foreach (var nodeID in nodeIds)
            {
                var serie = new TimeSerie();
                serie.Name = "Demand of Node " + nodeID;

                // Each series gets exactly as many points as this array has entries, and the array
                // is matched to TimeSteps by index.
                var pressure = nodeResults.GetTargetDemandsForAllTimeSteps(nodeID);
                for (var i = 0; i < pressure.Length; i++)
                {
                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    // Same gpm to L/s conversion as the file-writing twin, so both outputs share
                    // units.
                    var p = Unit.LitersPerSecond.ConvertFrom(pressure[i], Unit.GallonsPerMinute);


                    tsv.Value = p;


                    serie.AddSeriesValue(tsv);
                }

                timeSeries.Add(serie);
            }


            pressureResultsReader.Close();
            return timeSeries;
        }

        /// <summary>
        /// Builds one system-wide series of demanded flow across all steps and writes it to
        /// FlowDemandedForAllTimeSteps.dat. No node or link IDs are involved.
        /// </summary>
        public void GetFlowDemandedForAllTimeSteps()
        {
            OpenDataSource();
            var serie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];

            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;

            var systemFlowResults = (ISystemFlowResults)pressureResultsReader;
            // One system total per step, indexed like TimeSteps.
            var flowDemanded = systemFlowResults.FlowDemandedForAllTimeSteps;

            for (var i = 0; i < flowDemanded.Length; i++)
            {
                // The name is assigned on every pass. With zero steps the loop never runs and the
                // series keeps whatever name a new TimeSerie starts with.
                serie.Name = "Flow Demanded";
                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                // Converted from gallons per minute to liters per second, as for node demands.
                var p = Unit.LitersPerSecond.ConvertFrom(flowDemanded[i], Unit.GallonsPerMinute);
                tsv.Value = p;

                serie.AddSeriesValue(tsv);
            }

            var returnSerie = serie;
            pressureResultsReader.Close();
            // Writes the single series to FlowDemandedForAllTimeSteps.dat, replacing any earlier
            // copy.
            serializeToStream("FlowDemandedForAllTimeSteps.dat", returnSerie);
        }

        /// <summary>
        /// Same pattern as GetFlowDemandedForAllTimeSteps, for stored flow, written to
        /// FlowStoredForAllTimeSteps.dat.
        /// </summary>
        public void GetFlowStoredForAllTimeSteps()
        {
            OpenDataSource();
            var serie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;

            var systemFlowResults = (ISystemFlowResults)pressureResultsReader;
            // System-wide stored flow per step, paired with TimeSteps by index.
            var flowStored = systemFlowResults.FlowStoredForAllTimeSteps;

            for (var i = 0; i < flowStored.Length; i++)
            {
                serie.Name = "Flow Stored";
                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                // The conversion is a pure scale, so the sign is kept: -20 gpm becomes about
                // -1.262 L/s.
                var p = Unit.LitersPerSecond.ConvertFrom(flowStored[i], Unit.GallonsPerMinute);
                tsv.Value = p;

                serie.AddSeriesValue(tsv);
            }

            var returnSerie = serie;
            pressureResultsReader.Close();
            // Replaces FlowStoredForAllTimeSteps.dat under TempPath.
            serializeToStream("FlowStoredForAllTimeSteps.dat", returnSerie);
        }

        /// <summary>
        /// Same pattern again, for supplied flow, written to FlowSuppliedForAllTimeSteps.dat.
        /// </summary>
        public void GetFlowSuppliedForAllTimeSteps()
        {
            OpenDataSource();
            var serie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);

            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];

            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;

            var systemFlowResults = (ISystemFlowResults)pressureResultsReader;
            // System-wide supplied flow per step, one entry per reported step.
            var flowSupplied = systemFlowResults.FlowSuppliedForAllTimeSteps;

            for (var i = 0; i < flowSupplied.Length; i++)
            {
                serie.Name = "Flow Supplied";
                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                // 100 gpm becomes about 6.309 L/s.
                var p = Unit.LitersPerSecond.ConvertFrom(flowSupplied[i], Unit.GallonsPerMinute);
                tsv.Value = p;

                serie.AddSeriesValue(tsv);
            }

            var returnSerie = serie;
            pressureResultsReader.Close();
            // Replaces FlowSuppliedForAllTimeSteps.dat under TempPath.
            serializeToStream("FlowSuppliedForAllTimeSteps.dat", returnSerie);
        }

        /// <summary>
        /// Gets all node hydraulic grade results
        /// </summary>
        public void GetAllNodeHydraulicGradeResults()
        {
            // Builds the hydraulic grade of every node at every step, in meters, and writes the
            // list to AllNodeHydraulicGradeResults.dat.
            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];

            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeAttributes = (INodeAttributes)pressureResultsReader;
            var nodeIds = nodeAttributes.NodeIDs;

            var nodeRanges = (INodeRanges)pressureResultsReader;

            var nodeResults = (INodeResults)pressureResultsReader;

            foreach (var nodeID in nodeIds)
            {
                var serie = new TimeSerie();
                serie.Name = "Hydraulic Grade of Node " + nodeID;

                // Grades for all steps of this node, matched to TimeSteps by index.
                var pressure = nodeResults.GetHydraulicGradesForAllTimeSteps(nodeID);
                for (var i = 0; i < pressure.Length; i++)
                {
                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    // Grades are passed as feet and converted to meters at 0.3048 m per foot, so
                    // 328.084 becomes 100.
                    var p = Unit.Meters.ConvertFrom(pressure[i], Unit.Feet);


                    tsv.Value = p;



                    serie.AddSeriesValue(tsv);
                }

                timeSeries.Add(serie);
            }
            var listTimeseries = timeSeries;
            pressureResultsReader.Close();
            // Replaces AllNodeHydraulicGradeResults.dat under TempPath.
            serializeToStream("AllNodeHydraulicGradeResults.dat", listTimeseries);
        }

        /// <summary>
        /// Returns the same meter grades for all nodes, timed from the model's analysis start time
        /// rather than Dates.txt.
        /// </summary>
        public List<TimeSerie> GetTSAllNodeHydraulicGradeResults()
        {
            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            // The options element must carry a DateTime start time, as in the other returning
            // methods.
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);

            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeAttributes = (INodeAttributes)pressureResultsReader;
            var nodeIds = nodeAttributes.NodeIDs;

            var nodeRanges = (INodeRanges)pressureResultsReader;

            var nodeResults = (INodeResults)pressureResultsReader;

            foreach (var nodeID in nodeIds)
            {
                var serie = new TimeSerie();
                serie.Name = "Hydraulic Grade of Node " + nodeID;

                var pressure = nodeResults.GetHydraulicGradesForAllTimeSteps(nodeID);
                for (var i = 0; i < pressure.Length; i++)
                {
                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    // Feet to meters; 10 ft becomes 3.048 m.
                    var p = Unit.Meters.ConvertFrom(pressure[i], Unit.Feet);


                    tsv.Value = p;



                    serie.AddSeriesValue(tsv);
                }


                timeSeries.Add(serie);
            }

            pressureResultsReader.Close();
            return timeSeries;
        }

        /// <summary>
        /// Gets node demand results and serializes them to stream
        /// </summary>
        public void GetNodeDemandResults(string nodeID)
        {
            // Builds one node's demand series with one GetDemand call per step, in liters per
            // second, and writes it to NodeDemandResults.dat.
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];

            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeResults = (INodeResults)pressureResultsReader;
            // nodeID is used as given for the name and for every lookup.
            timeSerie.Name = "Demand of Node " + nodeID;

            for (var i = 0; i < times.Length; i++)
            {
                // GetDemand per step, where the all-node demand methods read target demands
                // instead.
                var pressure = nodeResults.GetDemand(nodeID, times[i]);

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                // gpm to L/s; 50 gpm becomes about 3.155.
                var p = Unit.LitersPerSecond.ConvertFrom(pressure, Unit.GallonsPerMinute);

                tsv.Value = p;

                timeSerie.AddSeriesValue(tsv);

            }
            var returnSerie = timeSerie;
            pressureResultsReader.Close();
            // Replaces NodeDemandResults.dat, so only the last node requested is kept on disk.
            serializeToStream("NodeDemandResults.dat", returnSerie);
        }

        /// <summary>
        /// Returns one node's GetDemand series in liters per second, timed from the model's
        /// analysis start time.
        /// </summary>
        public TimeSerie GetTSNodeDemandResults(string nodeID)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            // The unboxing cast throws for a missing or non-DateTime start time, before the reader
            // is queried.
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);

            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeResults = (INodeResults)pressureResultsReader;
            timeSerie.Name = "Demand of Node " + nodeID;

            for (var i = 0; i < times.Length; i++)
            {
                // One lookup per entry in TimeSteps, so the series length always equals
                // TimeSteps.Length.
                var pressure = nodeResults.GetDemand(nodeID, times[i]);

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                var p = Unit.LitersPerSecond.ConvertFrom(pressure, Unit.GallonsPerMinute);

                tsv.Value = p;

                timeSerie.AddSeriesValue(tsv);

            }


            pressureResultsReader.Close();
            return timeSerie;
        }
        /// <summary>
        /// Gets specific node hydraulic grade results and serializes to stream
        /// </summary>
        public void GetNodeHydraulicGradeResults(string nodeID)
        {
            // Builds one node's hydraulic grade series in meters, with one lookup per step, and
            // writes it to NodeHydraulicGradeResults.dat.
            OpenDataSource();
            var timeSerie = new TimeSerie();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];

            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeResults = (INodeResults)pressureResultsReader;
            timeSerie.Name = "Hydraulic Grade of Node " + nodeID;

            for (var i = 0; i < times.Length; i++)
            {
                // Looked up by the caller's ID and the step value.
                var pressure = nodeResults.GetHydraulicGrade(nodeID, times[i]);

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                // Feet to meters; 328.084 ft becomes 100 m.
                var p = Unit.Meters.ConvertFrom(pressure, Unit.Feet);

                tsv.Value = p;

                timeSerie.AddSeriesValue(tsv);

            }
            var returnSerie = timeSerie;
            pressureResultsReader.Close();
            // Replaces NodeHydraulicGradeResults.dat under TempPath.
            serializeToStream("NodeHydraulicGradeResults.dat", returnSerie);



        }

        /// <summary>
        /// Returns one node's hydraulic grade series in meters, timed from the model's analysis
        /// start time.
        /// </summary>
        public TimeSerie GetTSNodeHydraulicGradeResults(string nodeID)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);


            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeResults = (INodeResults)pressureResultsReader;
            timeSerie.Name = "Hydraulic Grade of Node " + nodeID;

            for (var i = 0; i < times.Length; i++)
            {
                // One grade per step, keyed by the given nodeID.
                var pressure = nodeResults.GetHydraulicGrade(nodeID, times[i]);

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                // Feet to meters, as in the file-writing twin.
                var p = Unit.Meters.ConvertFrom(pressure, Unit.Feet);

                tsv.Value = p;

                timeSerie.AddSeriesValue(tsv);

            }


            pressureResultsReader.Close();
            return timeSerie;
        }
        /// <summary>
        /// Computes one node's level as its hydraulic grade in meters minus the node's elevation
        /// from the model, and writes the series to NodeLevelResults.dat. The start time is chosen
        /// before the reader opens, which does not change the result.
        /// </summary>
        public void GetNodeLevelResults(string nodeID)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);



            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeResults = (INodeResults)pressureResultsReader;
            timeSerie.Name = "Level of Node " + nodeID;
            // The node is loaded from the model file through WaterCadImporter. The importer is
            // disposed before any results are read, and only the returned Node is kept.
            ValroDor.HydraulicStructures.Domain.Node node = null;
            using (var gemsImporter = new WaterCadImporter(InputFilePath))
            {
                // nodeID must be an integer string. Convert.ToInt32 throws FormatException for
                // text such as "12a" and OverflowException for values above Int32.MaxValue. By
                // Convert's rules, a null nodeID becomes 0.
                int key = Convert.ToInt32(nodeID);
                node = gemsImporter.GetNode(key);
            }

            // When no node is found, the loop is skipped and an empty but named series is still
            // written.
            if (node != null)
            {


                for (var i = 0; i < times.Length; i++)
                {
                    // Results are keyed by node.ElementId as a string, not by the caller's text,
                    // so the key is whatever the importer reports for that number.
                    var hydraulicGrade = nodeResults.GetHydraulicGrade(node.ElementId.ToString(), times[i]);
                    var hydraulicGradeM = Unit.Meters.ConvertFrom(hydraulicGrade, Unit.Feet);
                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;

                    // node.Elevation is subtracted with no conversion here, so it must already be
                    // in meters. For example, a grade of 328.084 ft is 100 m, and with an
                    // elevation of 95 the level is 5.
                    tsv.Value = hydraulicGradeM - node.Elevation;
                    timeSerie.AddSeriesValue(tsv);

                }
            }
            pressureResultsReader.Close();

            var returnSerie = timeSerie;
            // Replaces NodeLevelResults.dat under TempPath.
            serializeToStream("NodeLevelResults.dat", returnSerie);
        }

        /// <summary>
        /// Returns one node's level series in meters above its elevation, timed from the model's
        /// analysis start time.
        /// </summary>
        public TimeSerie GetTSNodeLevelResults(string nodeID)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);



            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeResults = (INodeResults)pressureResultsReader;
            timeSerie.Name = "Level of Node " + nodeID;
            ValroDor.HydraulicStructures.Domain.Node node = null;
            using (var gemsImporter = new WaterCadImporter(InputFilePath))
            {
                int key = Convert.ToInt32(nodeID);
                // Same integer parsing rule as GetNodeLevelResults; a non-numeric ID throws before
                // any results are read.
                node = gemsImporter.GetNode(key);
            }

            // A missing node gives back an empty series with its name set, rather than null.
            if (node != null)
            {


                for (var i = 0; i < times.Length; i++)
                {
                    var hydraulicGrade = nodeResults.GetHydraulicGrade(node.ElementId.ToString(), times[i]);
                    var hydraulicGradeM = Unit.Meters.ConvertFrom(hydraulicGrade, Unit.Feet);
                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;

                    // Grade in meters minus elevation; a grade of 100 m over an elevation of 98.5
                    // gives 1.5.
                    tsv.Value = hydraulicGradeM - node.Elevation;
                    timeSerie.AddSeriesValue(tsv);

                }
            }
            pressureResultsReader.Close();



            return timeSerie;
        }

        /// <summary>
        /// Expresses one node's level at each step as a percentage of its own minimum-to-maximum
        /// range over the run, and writes it to NodePercentFullResults.dat. The first pass collects
        /// every level and the second scales them, because the scaling needs the full range.
        /// </summary>
        public void GetNodePercentFullResults(string nodeID)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var header = (IHeaderSection)pressureResultsReader;
            var nodeResults = (INodeResults)pressureResultsReader;
            timeSerie.Name = "PercentFull of Node " + nodeID;

            ValroDor.HydraulicStructures.Domain.Node node = null;
            using (var gemsImporter = new WaterCadImporter(InputFilePath))
            {
                // The node must be found. A null result throws NullReferenceException at
                // node.Elevation in the first loop, and a non-numeric ID throws FormatException
                // here.
                node = gemsImporter.GetNode(Convert.ToInt32(nodeID));
            }

            // Levels in meters above the node's elevation, one per step, in TimeSteps order.
            var results = new List<double>();

            for (var i = 0; i < times.Length; i++)
            {
                // Here the caller's nodeID is the reader key, while the elevation comes from the
                // importer's node for the same number.
                var hydraulicGrade = nodeResults.GetHydraulicGrade(nodeID, times[i]);

                var hydraulicGradeM = Unit.Meters.ConvertFrom(hydraulicGrade, Unit.Feet);
                results.Add(hydraulicGradeM - node.Elevation);

            }


            for (var i = 0; i < times.Length; i++)
            {
                // Each level's height above the lowest is divided by the spread between the largest and
                // smallest level of the whole run. Example: levels 2, 5 and 8 give a spread of 6, and 5
                // maps to 50. A level that never changes makes the divisor zero. Double division
                // then yields NaN or infinity rather than throwing. No steps at all makes Max
                // throw InvalidOperationException.
                double p = 100 * (results[i] - results.Min()) / (results.Max() - results.Min());
                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                tsv.Value = p;

                timeSerie.AddSeriesValue(tsv);

            }
            var returnSerie = timeSerie;
            pressureResultsReader.Close();
            // Replaces NodePercentFullResults.dat under TempPath.
            serializeToStream("NodePercentFullResults.dat", returnSerie);
        }


        /// <summary>
        /// Builds one node's water-quality series, storing each value exactly as the reader returns
        /// it with no unit conversion, and writes it to NodeWaterQualityResults.dat.
        /// </summary>
        public void GetNodeWaterQualityResults(string nodeID)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeResults = (INodeResults)pressureResultsReader;
            timeSerie.Name = "WaterQuality of Node " + nodeID;

            for (var i = 0; i < times.Length; i++)
            {
                // Looked up per step by the given nodeID and the step value.
                var waterQuality = nodeResults.GetWaterQuality(nodeID, times[i]);

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;

                tsv.Value = waterQuality;
                timeSerie.AddSeriesValue(tsv);

            }
            var returnSerie = timeSerie;
            pressureResultsReader.Close();
            // Replaces NodeWaterQualityResults.dat under TempPath.
            serializeToStream("NodeWaterQualityResults.dat", returnSerie);
        }

        /// <summary>
        /// Returns one node's unconverted water-quality series, timed from the model's analysis
        /// start time.
        /// </summary>
        public TimeSerie GetTSNodeWaterQualityResults(string nodeID)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var nodeResults = (INodeResults)pressureResultsReader;
            timeSerie.Name = "WaterQuality of Node " + nodeID;

            for (var i = 0; i < times.Length; i++)
            {
                // One value per entry in TimeSteps, stored as read.
                var waterQuality = nodeResults.GetWaterQuality(nodeID, times[i]);

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;

                tsv.Value = waterQuality;
                timeSerie.AddSeriesValue(tsv);

            }


            pressureResultsReader.Close();
            return timeSerie;
        }
        /// <summary>
        /// Builds the unconverted water-quality series of every node across all steps and writes
        /// the list to AllNodeWaterQualityResults.dat.
        /// </summary>
        public void GetAllNodeWaterQualityResults()
        {
            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];

            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;

            var nodeAttributes = (INodeAttributes)pressureResultsReader;
            var nodeIds = nodeAttributes.NodeIDs;

            var nodeRanges = (INodeRanges)pressureResultsReader;

            var nodeResults = (INodeResults)pressureResultsReader;

            foreach (var nodeID in nodeIds)
            {
                var serie = new TimeSerie();
                serie.Name = "WaterQuality of Node " + nodeID;

                // Qualities for all steps of this node, paired with TimeSteps by index.
                var pressure = nodeResults.GetWaterQualitiesForAllTimeSteps(nodeID);
                for (var i = 0; i < pressure.Length; i++)
                {
                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    var p = pressure[i];


                    tsv.Value = p;



                    serie.AddSeriesValue(tsv);
                }

                timeSeries.Add(serie);
            }

            var listTimeseries = timeSeries;
            pressureResultsReader.Close();
            // Replaces AllNodeWaterQualityResults.dat under TempPath.
            serializeToStream("AllNodeWaterQualityResults.dat", listTimeseries);
        }

        /// <summary>
        /// Returns every node's unconverted water-quality series, timed from the model's analysis
        /// start time.
        /// </summary>
        public List<TimeSerie> GetTSAllNodeWaterQualityResults()
        {
            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);

            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;

            var nodeAttributes = (INodeAttributes)pressureResultsReader;
            var nodeIds = nodeAttributes.NodeIDs;

            var nodeRanges = (INodeRanges)pressureResultsReader;

            var nodeResults = (INodeResults)pressureResultsReader;

            foreach (var nodeID in nodeIds)
            {
                var serie = new TimeSerie();
                serie.Name = "WaterQuality of Node " + nodeID;

                // The array length sets the number of points, and times[i] must exist for each
                // entry.
                var pressure = nodeResults.GetWaterQualitiesForAllTimeSteps(nodeID);
                for (var i = 0; i < pressure.Length; i++)
                {
                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    var p = pressure[i];


                    tsv.Value = p;



                    serie.AddSeriesValue(tsv);
                }


                timeSeries.Add(serie);
            }


            pressureResultsReader.Close();
            return timeSeries;
        }

        /// <summary>
        /// Builds one flow series per link, in liters per second, and writes the list to
        /// AllLinkFlowResults.dat. Link IDs come from the reader's link attributes.
        /// </summary>
        public void GetAllLinkFlowResults()
        {
            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);


            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];


            var header = (IHeaderSection)pressureResultsReader;
            var numLinks = header.NumberOfLinks;
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var linkAttributes = (ILinkAttributes)pressureResultsReader;
            // Link IDs as strings; each produces one series named "Flow of Link " plus the ID.
            var linkIds = linkAttributes.LinkIDs;
            var linkRanges = (ILinkRanges)pressureResultsReader;
            var linkResults = (ILinkResults)pressureResultsReader;

            foreach (var linkId in linkIds)
            {
                var serie = new TimeSerie();
                serie.Name = "Flow of Link " + linkId;
                // Flows for all steps of this link, matched to TimeSteps by index.
                var flow = linkResults.GetFlowsForAllTimeSteps(linkId);
                for (var i = 0; i < flow.Length; i++)
                {

                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    // gpm to L/s; the sign of the flow value is kept, so -100 becomes about
                    // -6.309.
                    var p = Unit.LitersPerSecond.ConvertFrom(flow[i], Unit.GallonsPerMinute);


                    tsv.Value = p;



                    serie.AddSeriesValue(tsv);
                }

                timeSeries.Add(serie);
            }

            var listTimeseries = timeSeries;
            pressureResultsReader.Close();
            // Replaces AllLinkFlowResults.dat under TempPath.
            serializeToStream("AllLinkFlowResults.dat", listTimeseries);
        }

        /// <summary>
        /// Returns every link's flow series in liters per second, timed from the model's analysis
        /// start time rather than Dates.txt.
        /// </summary>
        public List<TimeSerie> GetAllLinkTSFlowResults()
        {
            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);


            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);

            var header = (IHeaderSection)pressureResultsReader;
            var numLinks = header.NumberOfLinks;
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var linkAttributes = (ILinkAttributes)pressureResultsReader;
            var linkIds = linkAttributes.LinkIDs;
            var linkRanges = (ILinkRanges)pressureResultsReader;
            var linkResults = (ILinkResults)pressureResultsReader;
            foreach (var linkId in linkIds)
            {
                var serie = new TimeSerie();
                serie.Name = "Flow of Link " + linkId;
                var flow = linkResults.GetFlowsForAllTimeSteps(linkId);
                for (var i = 0; i < flow.Length; i++)
                {

                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    // Same gpm to L/s conversion as the file-writing twin.
                    var p = Unit.LitersPerSecond.ConvertFrom(flow[i], Unit.GallonsPerMinute);


                    tsv.Value = p;



                    serie.AddSeriesValue(tsv);

                }

                timeSeries.Add(serie);
            }


            pressureResultsReader.Close();
            return timeSeries;
        }

        /// <summary>
        /// Builds one headloss series per link and writes the list to AllLinkHeadlossResults.dat.
        /// Values are stored exactly as read, with no unit conversion.
        /// </summary>
        public void GetAllLinkHeadlossResults()
        {

            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];

            var header = (IHeaderSection)pressureResultsReader;
            var numLinks = header.NumberOfLinks;
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var linkAttributes = (ILinkAttributes)pressureResultsReader;
            var linkIds = linkAttributes.LinkIDs;
            var linkRanges = (ILinkRanges)pressureResultsReader;
            var linkResults = (ILinkResults)pressureResultsReader;

            foreach (var linkId in linkIds)
            {
                var serie = new TimeSerie();
                serie.Name = "Headloss of Link " + linkId;

                // Headlosses for all steps of this link, paired with TimeSteps by index.
                var headloss = linkResults.GetHeadlossesForAllTimeSteps(linkId);
                for (var i = 0; i < headloss.Length; i++)
                {

                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    var p = headloss[i];


                    tsv.Value = p;



                    serie.AddSeriesValue(tsv);

                }

                timeSeries.Add(serie);
            }

            var listTimeseries = timeSeries;
            pressureResultsReader.Close();
            // Replaces AllLinkHeadlossResults.dat under TempPath.
            serializeToStream("AllLinkHeadlossResults.dat", listTimeseries);
        }

        /// <summary>
        /// Returns every link's unconverted headloss series, timed from the model's analysis start
        /// time.
        /// </summary>
        public List<TimeSerie> GetAllTSLinkHeadlossResults()
        {

            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);

            var header = (IHeaderSection)pressureResultsReader;
            var numLinks = header.NumberOfLinks;
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var linkAttributes = (ILinkAttributes)pressureResultsReader;
            var linkIds = linkAttributes.LinkIDs;
            var linkRanges = (ILinkRanges)pressureResultsReader;
            var linkResults = (ILinkResults)pressureResultsReader;

            foreach (var linkId in linkIds)
            {
                var serie = new TimeSerie();
                serie.Name = "Headloss of Link " + linkId;

                var headloss = linkResults.GetHeadlossesForAllTimeSteps(linkId);
                for (var i = 0; i < headloss.Length; i++)
                {

                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    // Stored without conversion, so units match whatever the reader reports.
                    var p = headloss[i];


                    tsv.Value = p;



                    serie.AddSeriesValue(tsv);

                }


                timeSeries.Add(serie);
            }


            pressureResultsReader.Close();
            return timeSeries;
        }
        /// <summary>
        /// Builds one link's flow series in liters per second, with one GetFlow call per step, and
        /// writes it to LinkFlowResults.dat.
        /// </summary>
        public void GetLinkFlowResults(string linkId)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);
            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;

            var linkResults = (ILinkResults)pressureResultsReader;
            timeSerie.Name = "Flow of Link " + linkId;

            for (var i = 0; i < times.Length; i++)
            {
                // Starts at 0 so that a step whose lookup throws still yields a point: the message
                // goes to the console and the step is recorded as 0 L/s. If every lookup throws,
                // the series is all zeros rather than an exception.
                double flow = 0;
                try
                {
                    flow = linkResults.GetFlow(linkId, times[i]);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception: " + e.Message);
                }

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                // gpm to L/s; a failed step stays 0 after conversion.
                var p = Unit.LitersPerSecond.ConvertFrom(flow, Unit.GallonsPerMinute);

                tsv.Value = p;
                timeSerie.AddSeriesValue(tsv);
            }
            var returnSerie = timeSerie;
            pressureResultsReader.Close();
            // Replaces LinkFlowResults.dat under TempPath.
            serializeToStream("LinkFlowResults.dat", returnSerie);
        }

        /// <summary>
        /// Returns one link's flow series with the same zero-on-failure handling, timed from the
        /// model's analysis start time.
        /// </summary>
        public TimeSerie GetTSLinkFlowResults(string linkId)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);
            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;


            var linkResults = (ILinkResults)pressureResultsReader;
            timeSerie.Name = "Flow of Link " + linkId;

            for (var i = 0; i < times.Length; i++)
            {
                double flow = 0;
                try
                {
                    // A throwing lookup is reported on the console and leaves flow at 0 for this
                    // step.
                    flow = linkResults.GetFlow(linkId, times[i]);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception: " + e.Message);
                }

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                var p = Unit.LitersPerSecond.ConvertFrom(flow, Unit.GallonsPerMinute);

                tsv.Value = p;
                timeSerie.AddSeriesValue(tsv);
            }


            pressureResultsReader.Close();
            return timeSerie;
        }

        /// <summary>
        /// Builds one velocity series per link, in meters per second, and writes the list to
        /// AllLinkVelocityResults.dat.
        /// </summary>
        public void GetAllLinkVelocityResults()
        {
            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);



            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);

            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];

            var header = (IHeaderSection)pressureResultsReader;
            var numLinks = header.NumberOfLinks;
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var linkAttributes = (ILinkAttributes)pressureResultsReader;
            var linkIds = linkAttributes.LinkIDs;
            var linkRanges = (ILinkRanges)pressureResultsReader;
            var linkResults = (ILinkResults)pressureResultsReader;

            foreach (var linkId in linkIds)
            {
                var serie = new TimeSerie();
                serie.Name = "Velocity of Link " + linkId;


                // Velocities for all steps of this link, matched to TimeSteps by index.
                var flow = linkResults.GetVelocitiesForAllTimeSteps(linkId);
                for (var i = 0; i < flow.Length; i++)
                {

                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    // Velocities are passed as feet per second and converted at 0.3048, so 5 ft/s
                    // becomes 1.524 m/s.
                    var p = Unit.MetersPerSecond.ConvertFrom(flow[i], Unit.FeetPerSecond);


                    tsv.Value = p;



                    serie.AddSeriesValue(tsv);

                }

                timeSeries.Add(serie);
            }

            var listTimeseries = timeSeries;
            pressureResultsReader.Close();
            // Replaces AllLinkVelocityResults.dat under TempPath.
            serializeToStream("AllLinkVelocityResults.dat", listTimeseries);
        }

        /// <summary>
        /// Returns every link's velocity series in meters per second, timed from the model's
        /// analysis start time.
        /// </summary>
        public List<TimeSerie> GetTSAllLinkVelocityResults()
        {
            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);



            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);

            var header = (IHeaderSection)pressureResultsReader;
            var numLinks = header.NumberOfLinks;
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;

            var linkAttributes = (ILinkAttributes)pressureResultsReader;
            var linkIds = linkAttributes.LinkIDs;
            var linkRanges = (ILinkRanges)pressureResultsReader;
            var linkResults = (ILinkResults)pressureResultsReader;


            foreach (var linkId in linkIds)
            {
                var serie = new TimeSerie();
                serie.Name = "Velocity of Link " + linkId;


                var flow = linkResults.GetVelocitiesForAllTimeSteps(linkId);
                for (var i = 0; i < flow.Length; i++)
                {

                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    // Same ft/s to m/s conversion as the file-writing twin.
                    var p = Unit.MetersPerSecond.ConvertFrom(flow[i], Unit.FeetPerSecond);


                    tsv.Value = p;



                    serie.AddSeriesValue(tsv);

                }


                timeSeries.Add(serie);
            }


            pressureResultsReader.Close();
            return timeSeries;
        }

        /// <summary>
        /// Builds one link's velocity series in meters per second and writes it to
        /// LinkVelocityResults.dat. Unlike the flow methods, a failing lookup is not caught, so it
        /// propagates to the caller.
        /// </summary>
        public void GetLinkVelocityResults(string linkId)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];
            var linkResults = (ILinkResults)pressureResultsReader;
            timeSerie.Name = "Velocity of Link " + linkId;

            for (var i = 0; i < times.Length; i++)
            {

                // One lookup per step, keyed by the given linkId and the step value.
                var velocity = linkResults.GetVelocity(linkId, times[i]);
                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                // ft/s to m/s; 10 ft/s becomes 3.048 m/s.
                var p = Unit.MetersPerSecond.ConvertFrom(velocity, Unit.FeetPerSecond);

                tsv.Value = p;
                timeSerie.AddSeriesValue(tsv);
            }
            var returnSerie = timeSerie;
            pressureResultsReader.Close();
            // Replaces LinkVelocityResults.dat under TempPath.
            serializeToStream("LinkVelocityResults.dat", returnSerie);
        }

        /// <summary>
        /// Returns one link's velocity series in meters per second, timed from the model's analysis
        /// start time.
        /// </summary>
        public TimeSerie GetLinkTSVelocityResults(string linkId)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);
            var linkResults = (ILinkResults)pressureResultsReader;
            timeSerie.Name = "Velocity of Link " + linkId;

            for (var i = 0; i < times.Length; i++)
            {

                // A lookup failure propagates out of this method.
                var velocity = linkResults.GetVelocity(linkId, times[i]);
                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;
                var p = Unit.MetersPerSecond.ConvertFrom(velocity, Unit.FeetPerSecond);

                tsv.Value = p;
                timeSerie.AddSeriesValue(tsv);
            }


            pressureResultsReader.Close();
            return timeSerie;
        }

        /// <summary>
        /// Builds one link's headloss series, stored as read with no conversion, and writes it to
        /// LinkHeadlossResults.dat.
        /// </summary>
        public void GetLinkHeadLossResults(string linkId)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];

            var linkResults = (ILinkResults)pressureResultsReader;
            timeSerie.Name = "Headloss of Link " + linkId;

            for (var i = 0; i < times.Length; i++)
            {

                // The local called velocity holds the headloss for this step.
                var velocity = linkResults.GetHeadloss(linkId, times[i]);

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;


                tsv.Value = velocity;
                timeSerie.AddSeriesValue(tsv);
            }
            var returnSerie = timeSerie;
            pressureResultsReader.Close();
            // Replaces LinkHeadlossResults.dat under TempPath.
            serializeToStream("LinkHeadlossResults.dat", returnSerie);
        }

        /// <summary>
        /// Returns one link's unconverted headloss series, timed from the model's analysis start
        /// time.
        /// </summary>
        public TimeSerie GetLinkTSHeadLossResults(string linkId)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);

            var linkResults = (ILinkResults)pressureResultsReader;
            timeSerie.Name = "Headloss of Link " + linkId;

            for (var i = 0; i < times.Length; i++)
            {

                // One headloss per entry in TimeSteps, keyed by the given linkId.
                var velocity = linkResults.GetHeadloss(linkId, times[i]);

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;


                tsv.Value = velocity;
                timeSerie.AddSeriesValue(tsv);
            }


            pressureResultsReader.Close();
            return timeSerie;
        }
        /// <summary>
        /// Builds one link's average water quality per step, stored as read, and writes it to
        /// LinkWaterQualityResults.dat.
        /// </summary>
        public void GetLinkWaterQualityResults(string linkId)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];

            var linkResults = (ILinkResults)pressureResultsReader;
            timeSerie.Name = "WaterQuality of Link " + linkId;

            for (var i = 0; i < times.Length; i++)
            {

                // Average quality along the link for this step; the local name does not match its
                // content.
                var velocity = linkResults.GetAverageWaterQuality(linkId, times[i]);

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;


                tsv.Value = velocity;
                timeSerie.AddSeriesValue(tsv);
            }
            var returnSerie = timeSerie;
            pressureResultsReader.Close();
            // Replaces LinkWaterQualityResults.dat under TempPath.
            serializeToStream("LinkWaterQualityResults.dat", returnSerie);
        }

        /// <summary>
        /// Returns one link's unconverted average water-quality series, timed from the model's
        /// analysis start time.
        /// </summary>
        public TimeSerie GetLinkTSWaterQualityResults(string linkId)
        {
            OpenDataSource();
            var timeSerie = new TimeSerie();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);

            var linkResults = (ILinkResults)pressureResultsReader;
            timeSerie.Name = "WaterQuality of Link " + linkId;

            for (var i = 0; i < times.Length; i++)
            {

                var velocity = linkResults.GetAverageWaterQuality(linkId, times[i]);

                var timeSpan = TimeSpan.FromSeconds(times[i]);

                var tsv = new TimeSerieValue();
                var dt = startTime + timeSpan;
                tsv.DateTime = dt;


                tsv.Value = velocity;
                timeSerie.AddSeriesValue(tsv);
            }


            pressureResultsReader.Close();
            return timeSerie;
        }
        /// <summary>
        /// Builds the average water-quality series of every link across all steps and writes the
        /// list to AllLinkWaterQualityResults.dat.
        /// </summary>
        public void GetAllLinkWaterQualityResults()
        {
            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var header = (IHeaderSection)pressureResultsReader;
            var numLinks = header.NumberOfLinks;
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var Dates = dateTimes();
            var startTime = new DateTime();
            if (OutputFilePath.Contains("Before"))
                startTime = Dates[0];
            else
                startTime = Dates[1];
            var linkAttributes = (ILinkAttributes)pressureResultsReader;
            var linkIds = linkAttributes.LinkIDs;
            var linkRanges = (ILinkRanges)pressureResultsReader;
            var linkResults = (ILinkResults)pressureResultsReader;

            foreach (var linkId in linkIds)
            {
                var serie = new TimeSerie();
                serie.Name = "WaterQuality of Link " + linkId;


                // Averages for all steps of this link, paired with TimeSteps by index.
                var waterQuality = linkResults.GetAverageWaterQualitiesForAllTimeSteps(linkId);

                for (var i = 0; i < waterQuality.Length; i++)
                {

                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    var p = waterQuality[i];


                    tsv.Value = p;



                    serie.AddSeriesValue(tsv);

                }

                timeSeries.Add(serie);
            }

            var listTimeseries = timeSeries;
            pressureResultsReader.Close();
            // Replaces AllLinkWaterQualityResults.dat under TempPath.
            serializeToStream("AllLinkWaterQualityResults.dat", listTimeseries);

        }

        /// <summary>
        /// Returns every link's unconverted average water-quality series, timed from the model's
        /// analysis start time.
        /// </summary>
        public List<TimeSerie> GetTSAllLinkWaterQualityResults()
        {
            OpenDataSource();
            var timeSeries = new List<TimeSerie>();

            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var header = (IHeaderSection)pressureResultsReader;
            var numLinks = header.NumberOfLinks;
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;
            var numericalEngine = DomainDataSet.NumericalEngine("EpaNetEngine");
            var curOpt = DomainDataSet.ScenarioManager.CalculationOptionsManager(numericalEngine.NumericalEngineTypeName);
            var startTimeField = curOpt.CalculationOptionsField("EpaNetEngine_AnalysisStartTime");
            var startTime = (DateTime)startTimeField.GetValue(curOpt.Elements()[0].Id);
            var linkAttributes = (ILinkAttributes)pressureResultsReader;
            var linkIds = linkAttributes.LinkIDs;
            var linkRanges = (ILinkRanges)pressureResultsReader;
            var linkResults = (ILinkResults)pressureResultsReader;

            foreach (var linkId in linkIds)
            {
                var serie = new TimeSerie();
                serie.Name = "WaterQuality of Link " + linkId;


                var waterQuality = linkResults.GetAverageWaterQualitiesForAllTimeSteps(linkId);

                for (var i = 0; i < waterQuality.Length; i++)
                {

                    var timeSpan = TimeSpan.FromSeconds(times[i]);

                    var tsv = new TimeSerieValue();
                    var dt = startTime + timeSpan;
                    tsv.DateTime = dt;
                    var p = waterQuality[i];


                    tsv.Value = p;



                    serie.AddSeriesValue(tsv);

                }

                timeSeries.Add(serie);
            }


            pressureResultsReader.Close();
            return timeSeries;
        }

        /// <summary>
        /// Copies the reader's link IDs into a List&lt;string&gt;, in reader order, and writes it
        /// to Links.dat.
        /// </summary>
        public void GetLinksIds()
        {
            OpenDataSource();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var header = (IHeaderSection)pressureResultsReader;
            var numLinks = header.NumberOfLinks;
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;

            var linkAttributes = (ILinkAttributes)pressureResultsReader;
            // The IDs are the same strings the link result methods use as reader keys.
            var linkIds = linkAttributes.LinkIDs;
            var linkIdList = new List<string>();
            foreach (var id in linkIds)
            {
                linkIdList.Add(id);
            }
            var returnSerie = linkIdList;
            pressureResultsReader.Close();
            // Replaces Links.dat under TempPath.
            serializeToStream("Links.dat", returnSerie);
        }
        /// <summary>
        /// Returns the reader's link IDs in reader order, as a new list that the caller owns.
        /// </summary>
        public IList<string> ListLinkIds()
        {
            OpenDataSource();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var header = (IHeaderSection)pressureResultsReader;
            var numLinks = header.NumberOfLinks;
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;

            var linkAttributes = (ILinkAttributes)pressureResultsReader;
            var linkIds = linkAttributes.LinkIDs;
            var linkIdList = new List<string>();
            foreach (var id in linkIds)
            {
                linkIdList.Add(id);
            }

            pressureResultsReader.Close();
            return linkIdList;
        }

        /// <summary>
        /// Collects node IDs followed by tank IDs into one list and writes it to Nodes.dat.
        /// </summary>
        public void GetNodesIds()
        {
            OpenDataSource();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var header = (IHeaderSection)pressureResultsReader;
            var numLinks = header.NumberOfNodes;
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;

            var nodeAttributes = (INodeAttributes)pressureResultsReader;
            var nodeIds = nodeAttributes.NodeIDs;
            // Tank IDs are appended after all node IDs with no de-duplication, so an ID present in
            // both lists appears twice.
            var tankIds = nodeAttributes.TankIDs;
            var nodeIdList = new List<string>();
            foreach (var id in nodeIds)
            {
                nodeIdList.Add(id);
            }
            foreach (var id in tankIds)
            {
                nodeIdList.Add(id);
            }
            var returnSerie = nodeIdList;
            pressureResultsReader.Close();
            // Replaces Nodes.dat under TempPath.
            serializeToStream("Nodes.dat", returnSerie);
        }
        /// <summary>
        /// Returns node IDs followed by tank IDs, in reader order, as a new list.
        /// </summary>
        public IList<string> ListNodesIds()
        {
            OpenDataSource();
            IPressureResultsReader pressureResultsReader = new PressureResultsReader();
            pressureResultsReader.Open(OutputFilePath);

            System.Diagnostics.Debug.Assert(pressureResultsReader.IsValid);

            var header = (IHeaderSection)pressureResultsReader;
            var numLinks = header.NumberOfNodes;
            var options = (IOptions)pressureResultsReader;
            var times = options.TimeSteps;

            var nodeAttributes = (INodeAttributes)pressureResultsReader;
            var nodeIds = nodeAttributes.NodeIDs;
            var tankIds = nodeAttributes.TankIDs;
            var nodeIdList = new List<string>();
            foreach (var id in nodeIds)
            {
                nodeIdList.Add(id);
            }
            foreach (var id in tankIds)
            {
                nodeIdList.Add(id);
            }

            pressureResultsReader.Close();
            return nodeIdList;
        }

        public void Teste(string id)
        {
            var teste = new PressureResultsReader();
            teste.Open(OutputFilePath);
            var times = teste.TimeSteps;
            var minQTimes = teste.TimesOfMinWaterQualityForAllNodes;
            double flow, velocity, headloss, waterQuality, status, setting, reaction, f;
            CalculationFlags calculationFlags;
            foreach (var time in times)
            {
                teste.GetAllLinkResults(id, time, out flow, out headloss, out velocity, out waterQuality, out status,
                    out setting, out reaction, out f, out calculationFlags);

            }
            teste.Close();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Releases only the model data source; the Temp copies of output files and the .dat files
        /// stay on disk. A second call does nothing because CloseDataSource checks for null, and
        /// any result method called afterwards reopens the source.
        /// </summary>
        public void Dispose()
        {
            CloseDataSource();
        }
        /// <summary>
        /// Writes obj with BinaryFormatter to fileName under TempPath, creating or truncating the
        /// file. Every caller passes a fixed name, so each write replaces the previous one of the
        /// same kind.
        /// </summary>
        private void serializeToStream(string fileName, object obj)
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(TempPath);
            // The file is opened before the try, so an open failure is not caught here.
            Stream stream = File.Open(Path.Combine(TempPath, fileName), FileMode.Create);
            // BinaryFormatter needs every object in the graph to be serializable. A type that is
            // not throws SerializationException, which the catch below handles.
            var bformatter = new BinaryFormatter();

            // A serialization failure is swallowed. Its message goes to Debug.WriteLine, which
            // writes only in debug builds, and the stream is closed, which can leave an empty or
            // partial file behind.
            try
            {
                bformatter.Serialize(stream, obj);
                stream.Close();
                stream.Dispose();

            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Error serializing to stream: " + e.Message);
                stream.Close();
                stream.Dispose();
            }

        }


        /// <summary>
        /// Closes and disposes the data source, then clears both the flag and the field, so the
        /// next OpenDataSource builds a new source. With no source it does nothing.
        /// </summary>
        private void CloseDataSource()
        {
            if (IdahoDataSource != null)
            {
                // Cleared first, so the flag already reads false while Close and Dispose run.
                IsOpened = false;
                IdahoDataSource.Close();
                IdahoDataSource.Dispose();
                m_idahodatasource = null;

            }
        }

        /// <summary>
        /// Opens the model file once per instance. Later calls return immediately until
        /// CloseDataSource clears IsOpened.
        /// </summary>
        private void OpenDataSource()
        {
            if (!IsOpened)
            {
                // The flag is set before Open runs. If Open throws, the flag stays true and
                // m_idahodatasource holds the unopened object until CloseDataSource clears both.
                IsOpened = true;

                m_idahodatasource = new IdahoDataSource();
                // Connects to InputFilePath as a file source, with the read-only property set to
                // false.
                IdahoDataSource.SetConnectionProperty(ConnectionProperty.ConnectionString, InputFilePath);
                IdahoDataSource.SetConnectionProperty(ConnectionProperty.ConnectionType, ConnectionType.File);
                IdahoDataSource.SetConnectionProperty(ConnectionProperty.ReadOnly, false);

                IdahoDataSource.Open();


            }
        }
        /// <summary>
        /// Reads start times from Dates.txt in the model folder, one per line, in file order.
        /// Callers use index 0 or 1 of the returned list.
        /// </summary>
        private List<DateTime> dateTimes()
        {
            var dates = new List<DateTime>();
            try
            {
                // A missing Dates.txt throws FileNotFoundException, which the catch below turns
                // into an empty list.
                using (var streamreader = new StreamReader(Path.Combine(Path.GetDirectoryName(InputFilePath), "Dates.txt")))
                {
                    string output;

                    while ((output = streamreader.ReadLine()) != null)
                    {
                        // Each line is parsed as a 64-bit tick count, so 864000000000 gives one
                        // day after DateTime.MinValue. Convert.ToInt64 accepts surrounding
                        // whitespace but throws FormatException on a blank or non-numeric line.
                        // The DateTime constructor throws ArgumentOutOfRangeException for negative
                        // counts or counts beyond DateTime.MaxValue.
                        var daysTicks = Convert.ToInt64(output);
                        DateTime date = new DateTime(daysTicks);
                        dates.Add(date);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure ends reading: the message goes to the console and the dates gathered
                // so far are returned. A bad third line still leaves the first two usable.
                Console.WriteLine(e.Message);
                return dates;
            }
            return dates;
        }
    #endregion
    }
}
