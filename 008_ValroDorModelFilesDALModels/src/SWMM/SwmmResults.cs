/*
 * Reads simulation results from a SWMM text report and turns the table for one subcatchment, link
 * or node into TimeSerie objects. Both public methods read the whole file, cut out the table whose
 * heading names the category and element, and flatten it into whitespace-separated tokens. They
 * then pass those tokens to a parser chosen by category. Every parser finds rows by locating date
 * tokens with rowStarts, then reads fixed offsets after each date: the time at +1 and the values
 * from +2 on. The enum values are those offsets, so GetSpecificTimeSerie can pick one column
 * through determineVariableType while GetAllTimeSeries reads every column of the category.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.IO;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.ModelFiles.DAL.Models.SWMM
{
    public class SwmmResults
    {
        /// <summary>
        /// Each value is a column's offset from the row's date token: the date is at 0 and the time
        /// at 1, so Precipitation at 2 is the first value column. The member names double as the
        /// strings callers pass as variable.
        /// </summary>
        public enum SubcatchmentVariables
        {
            Precipitation = 2,
            Losses = 3,
            Runoff = 4
        }

        /// <summary>
        /// Offsets of a link row's columns from its date token; for a row tokenised as date, time,
        /// 0.12, 0.45, 1.20, 35.0, Depth (4) selects 1.20.
        /// </summary>
        public enum LinkVariables
        {
            Flow = 2,
            Velocity = 3,
            Depth = 4,
            Percent = 5
        }

        /// <summary>
        /// Offsets of a node row's columns from its date token, matched by name in
        /// determineVariableType; Depth shares its name with LinkVariables.Depth, but the category
        /// decides which enum is consulted.
        /// </summary>
        public enum NodeVariables
        {
            Inflow = 2,
            Flooding = 3,
            Depth = 4,
            Head = 5
        }

        /// <summary>
        /// Fixed en-US culture, so a period is the decimal separator and month abbreviations are
        /// read in English, whatever the thread's culture; "0.45" becomes 0.45 even where a comma
        /// is the local decimal mark.
        /// </summary>
        private CultureInfo swimCulture = new CultureInfo("en-US");

        /// <summary>
        /// Returns one series per column of the category, named as in the enums, or an empty list
        /// when category is not exactly "Subcatchment", "Link" or "Node" (compared
        /// case-sensitively). Nothing is caught here, so a missing file, an unparsable number or a
        /// short last row throws to the caller. An element with no table yields series with no
        /// values.
        /// </summary>
        public List<TimeSerie> GetAllTimeSeries(string pathToFile, string elementID, string category)
        {
            List<TimeSerie> finalTS = new List<TimeSerie>();
            string fileText = File.ReadAllText(pathToFile);

            // The heading is matched as category, one space, then elementID, so "Link" and "C1"
            // look for "<<< Link C1 >>>"; this lookup ignores case, unlike the category checks
            // below.
            string currentBlock = this.getSwimBlock(fileText, category + " " + elementID);
            string[] blockValues = this.splitValues(currentBlock);
            if (category.Equals("Subcatchment"))
            {
                finalTS = this.subcatchmentResults(blockValues);
            }
            else if (category.Equals("Link"))
            {
                finalTS = this.linkResults(blockValues);
            }
            else if (category.Equals("Node"))
            {
                finalTS = this.nodeResults(blockValues);
            }
            return finalTS;
        }

        /// <summary>
        /// Returns a single series named after variable, holding that column's values for the
        /// element. With an unrecognised category the empty, unnamed TimeSerie created below is
        /// returned as is. With no matching table the loop finds no rows, and the result is an
        /// empty series named after variable.
        /// </summary>
        public TimeSerie GetSpecificTimeSerie(string pathToFile, string elementID, string category, string variable)
        {
            TimeSerie finalTS = new TimeSerie();
            // Any failure, including a missing file, a parse error, or an unknown variable, gives
            // null, as SwmmBinaryResults does for an unknown variable.
            try
            {
                string fileText = File.ReadAllText(pathToFile);
                string currentBlock = this.getSwimBlock(fileText, category + " " + elementID);
                string[] blockValues = this.splitValues(currentBlock);
                if (category.Equals("Subcatchment"))
                {
                    // The three branches make the same call; the category check only keeps unknown
                    // categories from reaching specificTimeSerie, which uses category to choose
                    // the enum for the column offset.
                    finalTS = this.specificTimeSerie(blockValues, variable, category);
                    finalTS.Name = variable;
                }
                else if (category.Equals("Link"))
                {
                    finalTS = this.specificTimeSerie(blockValues, variable, category);
                    finalTS.Name = variable;
                }
                else if (category.Equals("Node"))
                {
                    finalTS = this.specificTimeSerie(blockValues, variable, category);
                    finalTS.Name = variable;
                }
            }
            catch (Exception)
            {
                finalTS = null;
            }
            return finalTS;
        }

        /// <summary>
        /// Processes the results for subcatchments: Precipitation, Runnoff and Losses
        /// </summary>
        /// <param name="results"></param>
        /// <returns></returns>
        private List<TimeSerie> subcatchmentResults(string[] results)
        {
            List<TimeSerie> finalTSList = new List<TimeSerie>();
            TimeSerie timeSeriesPrecipitation = new TimeSerie() { Name = "Precipitation" };
            TimeSerie timeSeriesLosses = new TimeSerie() { Name = "Losses" };
            TimeSerie timeSeriesRunoff = new TimeSerie() { Name = "Runoff" };
            string currentDate = string.Empty;
            string precipitation = string.Empty;
            string losses = string.Empty;
            string runoff = string.Empty;
            // Each row starts at its date; columns after the first three (snow, groundwater,
            // pollutants) are passed over.
            //The first four ararys match date, time, rainfall and snowdepth
            foreach (int i in this.rowStarts(results))
            {
                TimeSerieValue precitationValue = new TimeSerieValue();
                TimeSerieValue lossesValue = new TimeSerieValue();
                TimeSerieValue runoffValue = new TimeSerieValue();
                // A row's date and time are separate tokens, so they are rejoined with a space for
                // toDate to split again.
                currentDate = results[i] + " " + results[i + 1];
                precipitation = results[i + 2];
                losses = results[i + 3];
                runoff = results[i + 4];
                DateTime TSdate = this.toDate(currentDate);
                precitationValue.DateTime = TSdate;
                // Numbers, like the dates, are read with swimCulture, leaving the thread's culture as it is.
                precitationValue.Value = Convert.ToDouble(precipitation, this.swimCulture);
                lossesValue.DateTime = TSdate;
                lossesValue.Value = Convert.ToDouble(losses, this.swimCulture);
                runoffValue.DateTime = TSdate;
                runoffValue.Value = Convert.ToDouble(runoff, this.swimCulture);
                timeSeriesPrecipitation.AddSeriesValue(precitationValue);
                timeSeriesLosses.AddSeriesValue(lossesValue);
                timeSeriesRunoff.AddSeriesValue(runoffValue);
            }
            // The list order, Precipitation, Losses, Runoff, follows the enum's column order.
            finalTSList.Add(timeSeriesPrecipitation);
            finalTSList.Add(timeSeriesLosses);
            finalTSList.Add(timeSeriesRunoff);
            return finalTSList;
        }

        /// <summary>
        /// Processes the results for links
        /// </summary>
        /// <param name="results"></param>
        /// <returns></returns>
        private List<TimeSerie> linkResults(string[] results)
        {
            List<TimeSerie> finalTSList = new List<TimeSerie>();
            TimeSerie timeSeriesFlow = new TimeSerie() { Name = "Flow" };
            TimeSerie timeSeriesVelocity = new TimeSerie() { Name = "Velocity" };
            TimeSerie timeSeriesDepth = new TimeSerie() { Name = "Depth" };
            TimeSerie timeSeriesPercent = new TimeSerie() { Name = "Percent" };
            string currentDate = string.Empty;
            string flow = string.Empty;
            string velocity = string.Empty;
            string depth = string.Empty;
            string percent = string.Empty;
            foreach (int i in this.rowStarts(results))
            {
                TimeSerieValue flowValue = new TimeSerieValue();
                TimeSerieValue velocityValue = new TimeSerieValue();
                TimeSerieValue depthValue = new TimeSerieValue();
                TimeSerieValue percentValue = new TimeSerieValue();
                // Reading up to i + 5 needs every row, including the last, to have four values
                // after its time; a shorter final row throws IndexOutOfRangeException.
                currentDate = results[i] + " " + results[i + 1];
                flow = results[i + 2];
                velocity = results[i + 3];
                depth = results[i + 4];
                percent = results[i + 5];
                DateTime TSdate = this.toDate(currentDate);
                flowValue.DateTime = TSdate;
                flowValue.Value = Convert.ToDouble(flow, this.swimCulture);
                velocityValue.DateTime = TSdate;
                velocityValue.Value = Convert.ToDouble(velocity, this.swimCulture);
                depthValue.DateTime = TSdate;
                depthValue.Value = Convert.ToDouble(depth, this.swimCulture);
                percentValue.DateTime = TSdate;
                percentValue.Value = Convert.ToDouble(percent, this.swimCulture);
                timeSeriesFlow.AddSeriesValue(flowValue);
                timeSeriesVelocity.AddSeriesValue(velocityValue);
                timeSeriesDepth.AddSeriesValue(depthValue);
                timeSeriesPercent.AddSeriesValue(percentValue);
            }
            finalTSList.Add(timeSeriesFlow);
            finalTSList.Add(timeSeriesVelocity);
            finalTSList.Add(timeSeriesDepth);
            finalTSList.Add(timeSeriesPercent);
            return finalTSList;
        }

        /// <summary>
        /// Processes results for nodes
        /// </summary>
        /// <param name="results"></param>
        /// <returns></returns>
        private List<TimeSerie> nodeResults(string[] results)
        {
            List<TimeSerie> finalTSList = new List<TimeSerie>();
            TimeSerie timeSeriesInflow = new TimeSerie() { Name = "Inflow" };
            TimeSerie timeSeriesFlood = new TimeSerie() { Name = "Flooding" };
            TimeSerie timeSeriesDepth = new TimeSerie() { Name = "Depth" };
            TimeSerie timeSeriesHead = new TimeSerie() { Name = "Head" };
            string currentDate = string.Empty;
            string inflow = string.Empty;
            string flood = string.Empty;
            string depth = string.Empty;
            string hydaulic = string.Empty;
            foreach (int i in this.rowStarts(results))
            {
                TimeSerieValue inflowValue = new TimeSerieValue();
                TimeSerieValue floodValue = new TimeSerieValue();
                TimeSerieValue depthValue = new TimeSerieValue();
                TimeSerieValue headValue = new TimeSerieValue();
                // Head is the fourth value column (offset 5), after inflow, flooding and depth.
                currentDate = results[i] + " " + results[i + 1];
                inflow = results[i + 2];
                flood = results[i + 3];
                depth = results[i + 4];
                hydaulic = results[i + 5];
                DateTime TSdate = this.toDate(currentDate);
                inflowValue.DateTime = TSdate;
                inflowValue.Value = Convert.ToDouble(inflow, this.swimCulture);
                floodValue.DateTime = TSdate;
                floodValue.Value = Convert.ToDouble(flood, this.swimCulture);
                depthValue.DateTime = TSdate;
                depthValue.Value = Convert.ToDouble(depth, this.swimCulture);
                headValue.DateTime = TSdate;
                headValue.Value = Convert.ToDouble(hydaulic, this.swimCulture);
                timeSeriesInflow.AddSeriesValue(inflowValue);
                timeSeriesFlood.AddSeriesValue(floodValue);
                timeSeriesDepth.AddSeriesValue(depthValue);
                timeSeriesHead.AddSeriesValue(headValue);
            }
            // List order is Inflow, Flooding, Depth, Head, as in NodeVariables.
            finalTSList.Add(timeSeriesInflow);
            finalTSList.Add(timeSeriesFlood);
            finalTSList.Add(timeSeriesDepth);
            finalTSList.Add(timeSeriesHead);
            return finalTSList;
        }

        /// <summary>
        /// Reads one column: for each row start i, it takes the token at i plus the offset from
        /// determineVariableType. With Runoff (4) on a subcatchment row tokenised as date, time,
        /// 0.50, 0.10, 0.40, the value taken is 0.40.
        /// </summary>
        private TimeSerie specificTimeSerie(string[] results, string variable, string category)
        {
            TimeSerie finalTS = new TimeSerie();
            // Computed once before the loop, since the offset is the same for every row of the
            // table.
            int variableType = this.determineVariableType(category, variable);
            string currentDate = string.Empty;
            string currentVariable = string.Empty;
            foreach (int i in this.rowStarts(results))
            {
                TimeSerieValue currentTSval = new TimeSerieValue();
                currentDate = results[i] + " " + results[i + 1];
                currentVariable = results[i + variableType];
                DateTime TSdate = this.toDate(currentDate);
                currentTSval.DateTime = TSdate;
                currentTSval.Value = Convert.ToDouble(currentVariable, this.swimCulture);
                finalTS.AddSeriesValue(currentTSval);
            }
            return finalTS;
        }

        /// <summary>
        /// Get the array of results (as string) within the time window for a key word
        /// </summary>
        /// <param name="fileText"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        private string getSwimBlock(string fileText, string keyword)
        {
            // The block is the table headed "<<< keyword >>>" (not a warning line that names the
            // element), up to the blank line that closes it.
            string fileBlock = Regex.Match(fileText, @"(?<=<<<\s)" + Regex.Escape(keyword) +
                                                  @"\s>>>[^\<*]*?(?=\n\s*\n|\s*$)", RegexOptions.IgnoreCase).Value.Trim();
            // The body may contain neither '<' nor '*', so the match cannot run into the next
            // table's heading. When nothing matches, Value is empty, splitting gives a single
            // empty token, and the caller finds no rows.
            return fileBlock;
        }

        /// <summary>
        /// Positions of the rows' dates in the block's tokens: the first follows the heading, and a
        /// row runs on to the next date.
        /// </summary>
        private IEnumerable<int> rowStarts(string[] results)
        {
            // Scans every token and yields the index of each one that parses fully in one of
            // dateFormats. Heading words, times such as 00:05:00 and numbers such as 1.20 fail
            // those formats, so only the rows' first tokens are yielded. The indices are produced
            // lazily as the caller's foreach asks for them.
            DateTime date;
            for (int i = 0; i < results.Length; i++)
                if (DateTime.TryParseExact(results[i], dateFormats, this.swimCulture, DateTimeStyles.None, out date))
                    yield return i;
        }

        /// <summary>
        /// SWMM writes a report's dates with the month's abbreviation, in the order of its DATE_FORMAT option
        /// (M/D/Y, Y/M/D or D/M/Y); a date in numbers is read as month/day/year.
        /// </summary>
        private static readonly string[] dateFormats = { "MMM-dd-yyyy", "yyyy-MMM-dd", "dd-MMM-yyyy", "M/d/yyyy" };

        /// <summary>A row's date and time (HH:mm:ss), joined by a space.</summary>
        private DateTime toDate(string dateAndTime)
        {
            // Split on the single space added by the caller: index 0 is the date, index 1 the
            // time.
            string[] date = dateAndTime.Split(' ');
            // The time is parsed as a TimeSpan and added to midnight of the parsed date, so
            // "00:05:00" adds five minutes.
            return DateTime.ParseExact(date[0], dateFormats, this.swimCulture, DateTimeStyles.None).Add(TimeSpan.Parse(date[1], this.swimCulture));
        }

        /// <summary>
        /// Line breaks become spaces and runs of whitespace collapse to one, so the whole table
        /// turns into one flat token array in reading order. getSwimBlock trims its result, so no
        /// empty token is left at either end.
        /// </summary>
        private string[] splitValues(string input) 
        {   
            // Substitute breaks by spaces
            input = Regex.Replace(input, @"(\r?\n)", " "); 
            // Get rid of some spaces
            input = Regex.Replace(input, @"\s+", " ");
            // From now splitting should be as usual
            return input.Split(' '); 
        }

        /// <summary>
        /// Maps a variable name to its column offset by comparing it with the enum member's
        /// ToString, so the name must match exactly, including case: "Flow" works for a link,
        /// "flow" does not.
        /// </summary>
        private int determineVariableType(string category, string var)
        {
            if(category.Equals("Link"))
            {
                if(var.Equals(LinkVariables.Flow.ToString()))
                    return (int)LinkVariables.Flow;
                if(var.Equals(LinkVariables.Velocity.ToString()))
                    return (int)LinkVariables.Velocity;
                if(var.Equals(LinkVariables.Depth.ToString()))
                    return (int)LinkVariables.Depth;
                if(var.Equals(LinkVariables.Percent.ToString()))
                    return (int)LinkVariables.Percent;
            }
            if(category.Equals("Subcatchment"))
            {
                if(var.Equals(SubcatchmentVariables.Precipitation.ToString()))
                    return (int)SubcatchmentVariables.Precipitation;
                if(var.Equals(SubcatchmentVariables.Losses.ToString()))
                    return (int)SubcatchmentVariables.Losses;
                if(var.Equals(SubcatchmentVariables.Runoff.ToString()))
                    return (int)SubcatchmentVariables.Runoff;
            }
            if(category.Equals("Node"))
            {
                if(var.Equals(NodeVariables.Inflow.ToString()))
                    return (int)NodeVariables.Inflow;
                if(var.Equals(NodeVariables.Flooding.ToString()))
                    return (int)NodeVariables.Flooding;
                if(var.Equals(NodeVariables.Depth.ToString()))
                    return (int)NodeVariables.Depth;
                if(var.Equals(NodeVariables.Head.ToString()))
                    return (int)NodeVariables.Head;
            }
            // An unknown category, or a variable not in that category's enum, gives -1.
            return -1;
        }
    }
}
