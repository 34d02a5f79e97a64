/*
 * Reads the SWAN command file named INPUT from a project folder, edits its text in memory and
 * writes it back. SetProjectDate rewrites the OUTPUT start time and the start and end fields of
 * the NONSTAT and COMPUTE commands, and SetHotStart adds or removes a "$" in front of the INIT
 * HOTS line. All edits act on the shared projectText field, so nothing reaches disk until
 * CloseInput is called. GetNumberOfOutputs reads the current text, finds the TABLE line for one
 * output file and counts its time steps up to the COMPUTE end time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using System.Globalization;

namespace ValroDor.ModelFiles.DAL.Models.SWAN
{
    public class SWANProjectHandler
    {
        private string projectText;
        private string fulltext;
        private string projectFile;
        private List<string> ouputFiles;
        /// <summary>
        /// Used to parse the TABLE step value with "." as the decimal separator, whatever the
        /// machine's culture.
        /// </summary>
        private CultureInfo usCUlture = new CultureInfo("en-US");


        public SWANProjectHandler(string projFile)
        {

            // projFile is a folder; the command file read and later overwritten is INPUT inside
            // it.
            projectFile = Path.Combine(projFile, "INPUT");
            projectText = File.ReadAllText(projectFile);
        }

        public void SetProjectDate(DateTime start, DateTime end)
        {
            // SWAN times are written as date, a dot, then time, e.g. 8:30:00 becomes the part
            // ".083000" after the date.
            string startSwan = start.ToString("yyyyMMdd.HHmmss");
            string endSwan = end.ToString("yyyyMMdd.HHmmss");

            // Every OUTPUT keyword followed by a number gets the new start time, not just the
            // first.
            projectText = Regex.Replace(projectText, @"OUTPUT\s+[0-9]+(\.[0-9]+)?",
               "OUTPUT " + startSwan);


            // Only the first NONSTAT match is edited; if none exists, the split below yields one
            // part and the index 1 assignment throws.
            string nonstat = Regex.Match(projectText, @"NONSTAT\s+[0-9]+(\.[0-9]+)?(.)*", RegexOptions.IgnoreCase).Value.Trim();

            // Runs of whitespace collapse to one space so token positions are fixed: token 1 is
            // the start, token 4 the end.
            string nonstat2 = Regex.Replace(nonstat, @"\s+", " ");
            string[] nonstatParts = nonstat2.Split(' ');
            nonstatParts[1] = startSwan;
            nonstatParts[4] = endSwan;

            string newNonStat = nonstatParts[0];
            for (int a = 1; a < nonstatParts.Count(); a++)
                newNonStat += " " + nonstatParts[a];



            // The old NONSTAT text is replaced as plain text, so a "$" comment or a path on the
            // line is not read as a pattern.
            projectText = projectText.Replace(nonstat, newNonStat);

            // COMPUTE must begin a line; here token 2 is the start and token 5 the end.
            string comp = Regex.Match(projectText, @"^(COMPUTE)(.)+", RegexOptions.IgnoreCase | RegexOptions.Multiline).Value.Trim();
            string comp2 = Regex.Replace(comp, @"\s+", " ");
            string[] compParts = comp2.Split(' ');
            compParts[2] = startSwan;
            compParts[5] = endSwan;

            string newComp = compParts[0];
            for (int a = 1; a < compParts.Count(); a++)
                newComp += " " + compParts[a];



            // The rebuilt line keeps single spaces, so the line's original spacing is lost.
            projectText = projectText.Replace(comp, newComp);

        }

        public void SetHotStart(bool useHotStart)
        {
            // init finds an active line, possibly indented; initUnused finds one starting with
            // "$".
            string init = Regex.Match(projectText, @"^(\s*INIT\s+HOTS)(.)+", RegexOptions.IgnoreCase | RegexOptions.Multiline).Value.Trim();
            string initUnused = Regex.Match(projectText, @"^(\$\s*INIT\s+HOTS)(.)+", RegexOptions.IgnoreCase | RegexOptions.Multiline).Value.Trim();



            if (!useHotStart)
            {
                // A "$" prefix turns the active line into a comment.
                if (init != string.Empty)
                    projectText = projectText.Replace(init, "$" + init);

            }
            else
            {
                // The commented line is restored only when no active line exists, so two never end
                // up active.
                if (init == string.Empty && initUnused != string.Empty)
                {
                    // Replaced as plain text, so the "$" and a path such as 'hotstart\swan.hot' are
                    // taken literally.
                    projectText = projectText.Replace(initUnused.Trim(), initUnused.Trim().TrimStart('$'));

                }
            }
        }

        /// <summary>
        /// Must be called after the setters, or their edits are lost.
        /// </summary>
        public void CloseInput()
        {
            File.WriteAllText(projectFile, projectText);
        }

        public int GetNumberOfOutputs(string outputFile)
        {
            string fileAndDir = Path.GetDirectoryName(outputFile);
            // Keeps the last folder and the file name: for "C:\run\out\wave.tab", "C:\run" is
            // removed from "C:\run\out", leaving "out\wave.tab".
            fileAndDir = fileAndDir.Replace(Path.GetDirectoryName(fileAndDir), "").Trim().TrimStart('\\').TrimStart('/') + @"\" + Path.GetFileName(outputFile).Trim();
            // Same key with "/" separators, tried when no TABLE line holds the backslash form.
            string fileAndDir2 = fileAndDir.Replace(@"\", "/");
            // TABLE lines are read from the current text, so dates set by SetProjectDate count.
            // A trailing "&" continues a line, so continued lines are joined first. Without this,
            // a TABLE command split across lines would be captured only in part.
            fulltext = Regex.Replace(projectText, @"&\s*\r\n", " ");
            MatchCollection outputFilesRegex = Regex.Matches(fulltext, @"^\s*TABLE(.)*", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            ouputFiles = new List<string>();
            foreach (Match ma in outputFilesRegex)
            {
                ouputFiles.Add(ma.Value);
            }

            string matchedTableLine = string.Empty;

            var matchedTable = ouputFiles.Where(p => p.Contains(fileAndDir));

            if (matchedTable.Count() == 0)
                matchedTable = ouputFiles.Where(p => p.Contains(fileAndDir2));

            if (matchedTable.Count() > 0)
                matchedTableLine = matchedTable.First();

            string comp = Regex.Match(projectText, @"^(COMPUTE)(.)+", RegexOptions.IgnoreCase | RegexOptions.Multiline).Value.Trim();
            string comp2 = Regex.Replace(comp, @"\s+", " ");
            string[] compParts = comp2.Split(' ');
            // The end time comes from COMPUTE token 5, the field SetProjectDate writes.
            DateTime endSwan = DateTime.ParseExact(compParts[5], "yyyyMMdd.HHmmss", null);

            if (!string.IsNullOrEmpty(matchedTableLine))
            {
                // The OUTPUT keyword is the one followed by the start date, not a folder named
                // "output" in the table's file path.
                matchedTableLine = Regex.Match(matchedTableLine, @"OUTPUT\s+[0-9](.)*", RegexOptions.IgnoreCase).Value;

                string matchedTableLine2 = Regex.Replace(matchedTableLine, @"\s+", " ");
                string[] sw_out = matchedTableLine2.Split(' ');
                DateTime startSwan = DateTime.ParseExact(sw_out[1], "yyyyMMdd.HHmmss", null);
                double stepSwan = double.Parse(sw_out[2], usCUlture);
                // Token 1 is the start, token 2 the step length, token 3 its unit.
                string stepType = sw_out[3].Trim();

                TimeSpan tsDuration = endSwan - startSwan;
                TimeSpan step = TimeSpan.MinValue;
                if (stepType == "HR")
                {
                    step = TimeSpan.FromHours(stepSwan);
                    // Both ends count: from 00:00 to 06:00 with a 1 HR step, 6 / 1 = 6, plus 1
                    // gives 7 outputs.
                    return Convert.ToInt32(Math.Floor(tsDuration.TotalHours / step.TotalHours)) + 1;
                }
                else if (stepType == "MI")
                {
                    step = TimeSpan.FromMinutes(stepSwan);
                    return Convert.ToInt32(Math.Floor(tsDuration.TotalMinutes / step.TotalMinutes)) + 1;
                }
                else
                    throw new NotImplementedException("Cant parse swan output table step: " + stepType);
            }
            else
                return 0;
        }


    }
}
