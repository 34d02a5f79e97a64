/*
 * Reads and rewrites SWAN wave boundary text files. In these files a line that starts with a digit
 * opens a time block, and its first 15 characters are a yyyyMMdd.HHmmss timestamp; the lines
 * before the first such line form the header. BuildWaveBoundaryFile scans those timestamps into a
 * start, an end and a step. The two concatenation methods strip headers through trimHeader or
 * trimTopOfFile and append raw bytes through concatenateFiles. CutFileTimes combines the line
 * ranges found by getHeader and getBodyInterval to rewrite a file in place, and each rewrite goes
 * through a temporary file that then replaces or feeds the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValroDor.MetaData.Domain.WaveBoundaries;
using System.IO;
using ValroDor.Operational.Domain.Models;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.ModelFiles.DAL.Models.SWAN
{
    public class SWANBoundaryFileHandler : IWaveBoundaryHandler
    {

        /// <summary>
        /// A line whose first character is a digit is parsed as a timestamp, and the line right
        /// after it is consumed unexamined; any other line is just skipped. At least two timestamps
        /// are needed: with none, Last throws, and with one, dates[1] throws.
        /// </summary>
        public WaveBoundaryFile BuildWaveBoundaryFile(string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(fs);

            List<DateTime> dates = new List<DateTime>();

            while (!sr.EndOfStream)
            {

                if (isDIgitLine(sr.Peek()))
                {
                    String line = sr.ReadLine();
                    // Only the first 15 characters are parsed, and ParseExact with a null provider
                    // uses the current culture; a digit line shorter than 15 characters makes
                    // Substring throw.
                    DateTime d = DateTime.ParseExact(line.Substring(0, 15), @"yyyyMMdd.HHmmss", null);
                    dates.Add(d);
                }
                if(!sr.EndOfStream) sr.ReadLine();
            }

            sr.Close();
            sr.DiscardBufferedData();
            sr.Dispose();
            fs.Close();
            fs.Dispose();

            // The step is the gap between the first two timestamps only, e.g. 20200101.000000 then
            // 20200101.010000 gives 3600 seconds.
            WaveBoundaryFile bound = new WaveBoundaryFile()
                                         {
                                             EndDate = dates.Last<DateTime>(),
                                             StartDate = dates.First<DateTime>(),
                                             TimeStepSeconds = (dates[1]-dates[0]).TotalSeconds
                                         };
            return bound;
        }

        /// <summary>
        /// Appends file2 to file1 in place. trimTopOfFile keeps file2 only from its second
        /// digit-starting line, which leaves out the header and the first time block when value
        /// lines don't start with a digit. file1's bytes followed by that copy go to file1+"temp",
        /// the copy and the old file1 are deleted, and the temp file takes file1's name; file2
        /// itself is untouched.
        /// </summary>
        public void ConcatenateBoundaryFiles(string file1, string file2)
        {
            string file3 = trimTopOfFile(file2);
            string tempFile = file1 + "temp";
            concatenateFiles(tempFile, new List<String>() { file1, file3 });
            File.Delete(file3);
            File.Delete(file1);
            File.Move(tempFile, file1);
        }

        /// <summary>
        /// files[1..] are replaced in the caller's list by header-less copies, deleted at the end;
        /// the originals stay. A single file is copied to targetFile and kept. An empty list
        /// throws.
        /// </summary>
        public void ConcatenateBoundaryFiles(IList<string> files, string targetFile)
        {
            //trim all headers
            for (int i = 1; i < files.Count; i++)
                files[i] = trimHeader(files[i]);

            //concat
            string concat = targetFile + "_concatenated";
            // file1 holds the running result. Pass 0 joins files[0] and files[1] into
            // targetFile_concatenated, and each later pass joins that result with the next file
            // under a name grown by appending the loop index (_concatenated0, _concatenated01,
            // ...). delFile lets each pass delete the intermediate it just consumed; with three
            // files, pass 1 writes _concatenated0 and deletes _concatenated.
            string file1 = files[0];
            string delFile = string.Empty;
            for (int i = 0; i < files.Count - 1; i++)
            {
                concatenateFiles(concat, new List<string>() { file1, files[i + 1] });
                if (delFile != string.Empty) File.Delete(delFile);
                delFile = concat;
                file1 = concat;
                concat = concat + i;
            }
            //copy to file destination
            File.Copy(file1, targetFile, true);
            // delFile stays empty only for a single file, where file1 is still the caller's
            // files[0] and must be kept; otherwise file1 is the last intermediate.
            if (delFile != string.Empty) File.Delete(file1);
            //delete temp files
            for (int i = 1; i < files.Count(); i++)
                File.Delete(files[i]);
        }

        /// <summary>
        /// Copies file from its first digit-starting line to the end into file+"_trimed", dropping
        /// the header; the source is left as is and the caller deletes the copy. A file with no
        /// such line yields an empty copy.
        /// </summary>
        private string trimHeader(String file)
        {
            string tempFile = file + "_trimed";

            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(fs);

            while (!sr.EndOfStream)
            {

                if (isDIgitLine(sr.Peek()))
                {
                    // Breaking before ReadLine leaves the peeked first data line in the reader, so
                    // the copy loop below writes it.
                    break;
                }
                sr.ReadLine();
            }

            using (StreamWriter sw = new StreamWriter(tempFile))
            {
                while (!sr.EndOfStream)
                {
                    sw.WriteLine(sr.ReadLine());
                }
            }

            sr.Close();
            sr.Dispose();
            fs.Close();
            fs.Dispose();

            return tempFile;

        }

        /// <summary>
        /// Works like trimHeader, but the output starts at the second digit-starting line; each
        /// such line is counted once as the loop passes it. With fewer than two such lines the copy
        /// is empty.
        /// </summary>
        private string trimTopOfFile(string file)
        {
            string tempFile = file + "_trimed";

            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(fs);
            int found = 0;
            while (!sr.EndOfStream)
            {

                if (isDIgitLine(sr.Peek())) found = found + 1;

                // Breaking before ReadLine keeps that second digit-starting line in the output.
                if (found == 2)
                {
                    break;
                }
                sr.ReadLine();
            }

            using (StreamWriter sw = new StreamWriter(tempFile))
            {
                while (!sr.EndOfStream)
                {
                    sw.WriteLine(sr.ReadLine());
                }
            }

            sr.Close();
            sr.Dispose();
            fs.Close();
            fs.Dispose();

            return tempFile;

        }

        /// <summary>
        /// Takes a StreamReader.Peek result: 48 to 57 are the codes of '0' to '9', and the -1
        /// returned at end of stream falls outside, giving false.
        /// </summary>
        private bool isDIgitLine(int digit)
        {
            return (48 <= digit && digit <= 57);
        }

        /// <summary>
        /// Keeps the header and the lines from the first timestamp at or after newStartDate up to
        /// the line before the first timestamp after newEndDate. These are written to a file named
        /// temp in the same directory, which then replaces the original. getHeader gives a 0-based
        /// line index and getBodyInterval gives 1-based line numbers, and the loop bounds below
        /// reconcile the two. If no timestamp reaches newStartDate, StartPosition.Value throws.
        /// </summary>
        public void CutFileTimes(string file, DateTime newStartDate, DateTime newEndDate)
        {


            StreamInterval headerInterval = getHeader(file);
            StreamInterval bodyInterval = getBodyInterval(file, newStartDate, newEndDate);
            string tempFile = Path.Combine(Path.GetDirectoryName(file), "temp");

            using (StreamWriter sw = new StreamWriter(tempFile))
            {
                FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);


                using (StreamReader sr = new StreamReader(fs))
                {
                    int lineCount = 0;
                    while (!sr.EndOfStream)
                    {
                        //Header
                        while (lineCount <= headerInterval.EndPosition)
                        {
                            sw.WriteLine(sr.ReadLine());
                            lineCount++;
                        }
                        //Space
                        while (lineCount < bodyInterval.StartPosition.Value - 1)
                        {
                            // Skipping stops at StartPosition-1, the 0-based index of the first
                            // kept timestamp line.
                            lineCount++;
                            sr.ReadLine();
                        }
                        //Body
                        while (lineCount < bodyInterval.EndPosition.Value)
                        {
                            // Copying up to index EndPosition-1 includes the 1-based EndPosition
                            // line, so the end bound is inclusive.
                            sw.WriteLine(sr.ReadLine());
                            lineCount++;
                        }
                        break;
                    }

                }
                fs.Close();
                fs.Dispose();
                sw.Flush();
            }
            // The original is deleted first because File.Move throws when the destination exists.
            File.Delete(file);
            File.Move(tempFile, file);
        }

        /// <summary>
        /// Counts the lines before the first digit-starting line and returns that count minus one,
        /// the 0-based index of the last header line: 3 header lines give 2, no header gives -1.
        /// </summary>
        private StreamInterval getHeader(string file)
        {
            StreamInterval headerInterval = new StreamInterval();
            headerInterval.StartPosition = 0;
            headerInterval.EndPosition = 0;
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(fs);

            while (!sr.EndOfStream)
            {

                if (isDIgitLine(sr.Peek()))
                {
                    break;
                }
                headerInterval.EndPosition = headerInterval.EndPosition + 1;
                sr.ReadLine();
            }
            sr.Close();
            sr.Dispose();
            fs.Close();
            fs.Dispose();
            headerInterval.EndPosition = headerInterval.EndPosition - 1;
            return headerInterval;
        }

        /// <summary>
        /// pos counts the lines consumed so far, so right after a timestamp line is read it holds
        /// that line's 1-based number. StartPosition is the first timestamp line at or after
        /// startDate. EndPosition is the line before the first timestamp after endDate, or the
        /// total number of lines read when none passes endDate. As in BuildWaveBoundaryFile, the
        /// line after each timestamp is consumed unexamined.
        /// </summary>
        private StreamInterval getBodyInterval(string file, DateTime startDate, DateTime endDate)
        {
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(fs);
            StreamInterval spaceInterval = new StreamInterval();
            long pos = 0;
            while (!sr.EndOfStream)
            {
                if (isDIgitLine(sr.Peek()))
                {
                    string line = sr.ReadLine();
                    pos = pos + 1;
                    DateTime d = DateTime.ParseExact(line.Substring(0, 15), @"yyyyMMdd.HHmmss", null);
                    // Each bound is set only at its first match, and later timestamps leave it
                    // unchanged.
                    if (!spaceInterval.StartPosition.HasValue && d >= startDate) spaceInterval.StartPosition = pos;
                    if (!spaceInterval.EndPosition.HasValue && d > endDate) spaceInterval.EndPosition = pos - 1;
                    if (spaceInterval.Complete) break;
                }
                if (!sr.EndOfStream)
                {
                    sr.ReadLine();
                    pos = pos + 1;
                }
            }
            if (!spaceInterval.EndPosition.HasValue) spaceInterval.EndPosition = pos;

            sr.Close();
            sr.DiscardBufferedData();
            sr.Dispose();
            fs.Close();
            fs.Dispose();
            return spaceInterval;

        }

        /// <summary>
        /// Writes the raw bytes of the inputs one after another into outputFile in list order, with
        /// nothing added between them; File.OpenWrite creates the file when it is absent.
        /// </summary>
        private void concatenateFiles(string outputFile, List<string> inputFiles)
        {
            using (Stream output = File.OpenWrite(outputFile))
            {
                foreach (string inputFile in inputFiles)
                {
                    using (Stream input = File.OpenRead(inputFile))
                    {
                        input.CopyTo(output);
                    }
                }
            }
        }
    }
}
