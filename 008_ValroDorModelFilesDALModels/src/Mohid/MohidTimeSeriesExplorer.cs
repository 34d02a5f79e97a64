using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.ModelFiles.DAL.Models.Mohid
{
    /// <summary>
    /// Reads MOHID time-series text files: keyword lines, then the column title line, then the
    /// rows between &lt;BeginTimeSerie&gt; and &lt;EndTimeSerie&gt;. The first seven columns are the
    /// time (elapsed time, YY MM DD hh mm ss); each later column is one property.
    /// </summary>
    public class MohidTimeSeriesExplorer
    {
        private const int timeColumns = 7;
        IFormatProvider invariant = CultureInfo.InvariantCulture;

        /// <summary>
        /// The files of the directory (HDF files left out) that hold a time series.
        /// </summary>
        public IList<string> FindTimeSeries(string workingDirectory)
        {
            return Directory.GetFiles(workingDirectory).OrderBy(f => f)
                .Where(f => !f.EndsWith(".hdf5", StringComparison.OrdinalIgnoreCase) && GetTimeSeriesProperties(f).Count > 0).ToList();
        }

        /// <summary>
        /// Property names in column order; empty when the file holds no time series.
        /// </summary>
        public IList<string> GetTimeSeriesProperties(string file)
        {
            string title = null;
            foreach (string line in File.ReadLines(file))
            {
                if (line.Trim().StartsWith("<BeginTimeSerie>", StringComparison.OrdinalIgnoreCase))
                    return title == null ? new List<string>() : split(title).Skip(timeColumns).ToList();
                if (line.Trim().Length > 0)
                    title = line;
            }
            return new List<string>();
        }

        /// <summary>
        /// One series per property, named after it, in the order of GetTimeSeriesProperties.
        /// </summary>
        public IList<TimeSerie> GetTimeSeries(string file)
        {
            List<TimeSerie> series = GetTimeSeriesProperties(file).Select(p => new TimeSerie { Name = p }).ToList();
            bool inSerie = false;
            foreach (string line in File.ReadLines(file))
            {
                string row = line.Trim();
                if (row.StartsWith("<EndTimeSerie>", StringComparison.OrdinalIgnoreCase))
                    break;
                if (inSerie && row.Length > 0)
                {
                    double[] values = split(row).Select(v => double.Parse(v, NumberStyles.Float, invariant)).ToArray();
                    DateTime date = new DateTime((int)values[1], (int)values[2], (int)values[3], (int)values[4], (int)values[5], 0).AddSeconds(values[6]);
                    for (int j = 0; j < series.Count; j++)
                        series[j].AddSeriesValue(new TimeSerieValue(date, values[j + timeColumns]));
                }
                inSerie = inSerie || row.StartsWith("<BeginTimeSerie>", StringComparison.OrdinalIgnoreCase);
            }
            return series;
        }

        private static string[] split(string line)
        {
            return line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
