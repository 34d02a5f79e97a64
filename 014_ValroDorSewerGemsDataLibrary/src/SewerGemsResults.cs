/*
 * Reads time series from a sewer model's results file through one SewerResultsReader, which is
 * opened in the constructor and closed in Dispose. Each series pairs the reader's TimeSteps,
 * counted in seconds, with the values of one element variable, and each step is stamped as
 * StartDate plus that offset. The bulk methods build one series for each link or node id that the
 * reader reports. ReadResultLinkTimeSerie can also write its series with BinaryFormatter into the
 * temp folder shared with SewerGemsImporter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Haestad.SewerGEMS.Calculations;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.SewerGems.DataLibrary
{
    /// <summary>
    /// Reads the results of a sewer model run, the in-process twin of WaterCadResults. The results are the
    /// engine's output file beside the model (same name, ".out"); their time steps count in seconds from
    /// startDate. Series come in the order of the results' link or node ids.
    /// </summary>
    public class SewerGemsResults : IDisposable
    {
        private SewerResultsReader resultsReader;

        private string TempPath { get; set; }
        private DateTime StartDate { get; set; }

        public SewerGemsResults(string filePath, DateTime startDate)
        {
            StartDate = startDate;
            TempPath = Path.Combine(Path.GetTempPath(), "ValroDor.SewerGems.DataLibrary");
            resultsReader = new SewerResultsReader();
            // The results file is the model path with its extension replaced, so "C:\m\model.stsw"
            // opens "C:\m\model.out".
            resultsReader.Open(Path.ChangeExtension(filePath, ".out"));
        }

        /// <summary>
        /// One variable of one link; with toFile true it is also written to ResultLinkTimeSerie.dat.
        /// </summary>
        public TimeSerie ReadResultLinkTimeSerie(int linkId, string variable, bool toFile)
        {
            TimeSerie serie = readTimeSerie(linkId, variable, "Link");
            // The file is overwritten on every call, so only the last series read remains in it.
            if (toFile) serializeToStream("ResultLinkTimeSerie.dat", serie);
            return serie;
        }

        /// <summary>
        /// The non-SWMM Flow and Velocity methods read the same variables as their SWMM-named twins
        /// and return identical series.
        /// </summary>
        public List<TimeSerie> GetAllLinkFlowResults() { return readAll(resultsReader.LinkIDs, "Flow", "Link"); }
        public List<TimeSerie> GetAllLinkVelocityResults() { return readAll(resultsReader.LinkIDs, "Velocity", "Link"); }
        public List<TimeSerie> GetSWMMAllLinkFlowResults() { return readAll(resultsReader.LinkIDs, "Flow", "Link"); }
        public List<TimeSerie> GetSWMMAllLinkVelocityResults() { return readAll(resultsReader.LinkIDs, "Velocity", "Link"); }
        public List<TimeSerie> GetSWMMAllLinkDepthResults() { return readAll(resultsReader.LinkIDs, "Depth", "Link"); }
        public List<TimeSerie> GetSWMMAllLinkFroudeNumberResults() { return readAll(resultsReader.LinkIDs, "FroudeNumber", "Link"); }
        public List<TimeSerie> GetSWMMAllLinkCapacityResults() { return readAll(resultsReader.LinkIDs, "Capacity", "Link"); }
        public List<TimeSerie> GetSWMMAllNodeDepthResults() { return readAll(resultsReader.NodeIDs, "Depth", "Node"); }
        public List<TimeSerie> GetSWMMAllNodeHeadResults() { return readAll(resultsReader.NodeIDs, "Head", "Node"); }
        public List<TimeSerie> GetSWMMAllNodeVolumeResults() { return readAll(resultsReader.NodeIDs, "Volume", "Node"); }
        public List<TimeSerie> GetSWMMAllNodeInflowResults() { return readAll(resultsReader.NodeIDs, "Inflow", "Node"); }
        public List<TimeSerie> GetSWMMAllNodeFloodingResults() { return readAll(resultsReader.NodeIDs, "Flooding", "Node"); }

        public void Dispose()
        {
            if (resultsReader != null)
            {
                resultsReader.Close();
                // Only Close is called on the reader. After this the field is null, and any
                // further read fails.
                resultsReader = null;
            }
        }

        private List<TimeSerie> readAll(IList<int> ids, string variable, string elementKind)
        {
            var timeSeries = new List<TimeSerie>();
            foreach (int id in ids)
                timeSeries.Add(readTimeSerie(id, variable, elementKind));
            return timeSeries;
        }

        private TimeSerie readTimeSerie(int id, string variable, string elementKind)
        {
            var timeSerie = new TimeSerie();
            // The name is built from the arguments, for example "Flow of Link 12".
            timeSerie.Name = variable + " of " + elementKind + " " + id;
            double[] times = resultsReader.TimeSteps;
            double[] values = resultsReader.GetValuesForAllTimeSteps(id, variable);
            for (int i = 0; i < times.Length; i++)
                timeSerie.AddSeriesValue(new TimeSerieValue(StartDate + TimeSpan.FromSeconds(times[i]), values[i]));
            return timeSerie;
        }

        private void serializeToStream(string fileName, object obj)
        {
            if (!Directory.Exists(TempPath)) Directory.CreateDirectory(TempPath);
            using (Stream stream = File.Open(Path.Combine(TempPath, fileName), FileMode.Create))
                new BinaryFormatter().Serialize(stream, obj);
        }
    }
}
