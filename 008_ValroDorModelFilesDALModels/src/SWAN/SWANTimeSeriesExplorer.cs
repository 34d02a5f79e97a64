/*
 * Turns a SWAN table output text file into ValroDor time series. Both GetTimeSeries overloads
 * first find the title line, the first one matching '%' then 'Time'. A createTimeSeries overload
 * then builds series from the title columns, mapping SWAN names through ModelParameterManager.
 * Each line from three below the title is parsed as a timestamp followed by numbers, and columns
 * with no mapped parameter are dropped. Failures are not thrown: the message goes to Errors, an
 * empty list is returned, and Errors is never cleared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.ModelFiles.DAL.Models.SWAN
{
    public class SWANTimeSeriesExplorer
    {
        /// <summary>
        /// Used for every value parse, so '.' is the decimal separator whatever the machine
        /// culture.
        /// </summary>
        IFormatProvider USFormat = new System.Globalization.CultureInfo("en-US", true);
        IFormatProvider invariant = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// Holds the last exception message; the named-parameter overload also appends notes about
        /// names that are absent or untranslatable. It stays null until something sets it.
        /// </summary>
        public string Errors { get; private set; }

        /// <summary>
        /// Builds a list of timeseries from a simulated timeseries file.
        /// The series built are complete series wiht no value , uom or quality,
        /// and ignore record columns for which valrodor does not have a match
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public IList<TimeSerie> GetTimeSeries(string file)
        {
            IList<TimeSerie> list;
            try
            {
                string[] lines = File.ReadAllLines(file);
                // If no line matches, line ends at lines.Length and lines[line] throws, which the
                // catch turns into an Errors message and an empty list.
                int line = 0;
                foreach (string str in lines)
                {
                    string title = Regex.Match(str, @"^%\s*Time", RegexOptions.IgnoreCase | RegexOptions.Multiline).Value;
                    if (title != string.Empty)
                    {
                        break;
                    }
                    line++;
                }
                List<TimeSerie> seriesList = createTimeSeries(lines[line]);

                // Skips the title line and the two lines after it, because data rows start three
                // lines below the title.
                line = line + 3;
                for (int i = line; i < lines.Count(); i++)
                {
                    // Rows are normalised like the title (leading '%' removed, whitespace runs
                    // collapsed, split on single spaces). values[0] is then the timestamp and
                    // values[j + 1] belongs to series j, so '20200101.000000  1.25  180.0' gives
                    // 1.25 to the first series.
                    string currentLine = Regex.Replace(lines[i].TrimStart('%'), @"\s+", " ").Trim();
                    string[] values = currentLine.Split(' ');
                    // A single malformed row aborts the whole file through the catch.
                    DateTime date = DateTime.ParseExact(values[0], @"yyyyMMdd.HHmmss", null);
                    for (int j = 0; j < seriesList.Count; j++)
                    {
                        if (seriesList[j].Parameter != null)
                            seriesList[j].AddSeriesValue(new TimeSerieValue(date,
                                                                 double.Parse(values[j + 1], USFormat)));
                    }

                }

                list = seriesList.Where(p => p.Parameter != null).ToList<TimeSerie>();
            }
            catch (Exception ex)
            {
                Errors = ex.Message;
                list = new List<TimeSerie>();
            }

            return list;
        }

        /// <summary>
        /// Reads only the columns named in modelParameterNames. The dictionary key is the column's
        /// position in the split title, where 0 is Time, and rows split the same way, so values[j]
        /// is read directly: with title '% Time Hsig Dir' and 'dir' requested, key 2 reads the
        /// third field.
        /// </summary>
        public IList<TimeSerie> GetTimeSeries(string file,
                                              List<string> modelParameterNames)
        {
            IList<TimeSerie> list;
            try
            {
                string[] lines = File.ReadAllLines(file);
                int line = 0;
                foreach (string str in lines)
                {
                    string title = Regex.Match(str, @"^%\s*Time", RegexOptions.IgnoreCase | RegexOptions.Multiline).Value;
                    if (title != string.Empty)
                    {
                        break;
                    }
                    line++;
                }
                Dictionary<int, TimeSerie> seriesDict = createTimeSeries(lines[line], modelParameterNames);

                line = line + 3;
                for (int i = line; i < lines.Count(); i++)
                {
                    string currentLine = Regex.Replace(lines[i].TrimStart('%'), @"\s+", " ").Trim();
                    string[] values = currentLine.Split(' ');
                    DateTime date = DateTime.ParseExact(values[0], @"yyyyMMdd.HHmmss", null);
                    foreach (int j in seriesDict.Keys)
                    {
                        if ((seriesDict[j]).Parameter != null)
                            seriesDict[j].AddSeriesValue(new TimeSerieValue(date,
                                                                 double.Parse(values[j], USFormat)));
                    }

                }


                list = seriesDict.Where(p => p.Value.Parameter != null).Select(p => p.Value).ToList<TimeSerie>();
            }
            catch (Exception ex)
            {
                Errors = ex.Message;
                list = new List<TimeSerie>();
            }

            return list;
        }

        /// <summary>
        /// Builds one series per title column after the Time label, in column order, so list index
        /// i matches column i + 1. Series whose Parameter comes back null stay in the list to keep
        /// those positions aligned.
        /// </summary>
        private List<TimeSerie> createTimeSeries(string parameterLine)
        {
            string originalParametersLine = parameterLine.Trim();
            string adjustedParametersLine = Regex.Replace(originalParametersLine.TrimStart('%'), @"\s+", " ").Trim();
            string[] parameters = adjustedParametersLine.Split(' ');

            List<TimeSerie> seriesList = new List<TimeSerie>();

            for (int i = 1; i < parameters.Count(); i++)
            {
                seriesList.Add(new TimeSerie()
                {
                    Parameter = ModelParameterManager.Current.FromModelToValroDor(Operational.Domain.Models.ModelTypes.Swan.ToString(), parameters[i])
                });
            }


            return seriesList;
        }

        /// <summary>
        /// Each requested name is compared, ignoring case, with every title column, so a name found
        /// in several columns adds each of them. A name requested twice that translates makes
        /// Dictionary.Add throw on the repeated key, and GetTimeSeries turns that into an empty
        /// result. Absent or untranslatable names only append a note to Errors.
        /// </summary>
        private Dictionary<int, TimeSerie> createTimeSeries(string parameterLine,
                                                            List<string> modelParameterNames)
        {
            string originalParametersLine = parameterLine.Trim();
            string adjustedParametersLine = Regex.Replace(originalParametersLine.TrimStart('%'), @"\s+", " ").Trim();
            string[] parameters = adjustedParametersLine.Split(' ');

            Dictionary<int, TimeSerie> seriesDict = new Dictionary<int, TimeSerie>();
             
            foreach (string param in modelParameterNames)
            {
                bool found = false;
                for (int i = 1; i < parameters.Count(); i++)
                {
                    if (parameters[i].Equals(param, StringComparison.InvariantCultureIgnoreCase))
                    {
                        found = true;
                        ParameterUnits asParameter =  ModelParameterManager.Current.FromModelToValroDor(Operational.Domain.Models.ModelTypes.Swan.ToString(), parameters[i]);
                        if (asParameter == null)
                            Errors += "Can't translate model parameter " + param;
                        else
                            seriesDict.Add(i, new TimeSerie() { Parameter = asParameter });
                    }
                }  
                if(!found) Errors += "Parameter " + param + " not found in file";  
            }
            // This second pass uses a case-sensitive Contains and skips columns already keyed. Its
            // only additions are exact matches whose translation came back null above;
            // GetTimeSeries skips those series and filters them out. Any title column that wasn't
            // requested turns a null Errors into an empty string.
            for (int i = 1; i < parameters.Count(); i++)

                if (modelParameterNames.Contains(parameters[i]))
                {
                    if (!seriesDict.ContainsKey(i))
                        seriesDict.Add(i, new TimeSerie() { Parameter = ModelParameterManager.Current.FromModelToValroDor(Operational.Domain.Models.ModelTypes.Swan.ToString(), parameters[i]) });
                }
                else
                    Errors = Errors ?? "";
             
            return seriesDict;
        }

    }
}
