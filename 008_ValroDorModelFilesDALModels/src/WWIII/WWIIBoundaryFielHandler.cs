using System;
using System.Collections.Generic;
using System.Linq;
using ValroDor.MetaData.Domain.WaveBoundaries;
using System.IO;

namespace ValroDor.ModelFiles.DAL.Models.WWIII
{
    /// <summary>
    /// Class to process Wwiii boundary file
    /// </summary>
    public class WWIIBoundaryFielHandler : IWaveBoundaryHandler
    {
        /// <summary>
        /// Method to build a wave boundary file based on a file
        /// </summary>
        /// <param name="fileName">String defining the file name and path</param>
        /// <returns>WaveBoundaryFile with main information about the WWIII boundary file</returns>
        public WaveBoundaryFile BuildWaveBoundaryFile(string fileName)
        {
            //List to hold all date times in the wave boundary file
            List<DateTime> importedDateTimes = new List<DateTime>();
            //Open file and stream
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // Each pass of the loop discards one line and then, only if the following line starts
            // with a digit, reads it as a date line, so a date line is picked up only when it
            // comes right after a line that was discarded.
            StreamReader fileReader = new StreamReader(fileStream);
            while (!fileReader.EndOfStream)
            {
                // This discarded line may itself be a date line when two date lines sit next to
                // each other, so such a date would not be collected.
                fileReader.ReadLine();
                //Checks if next line is not empty and if first character is a digit, this assures next line contains the 
                //dates that should be in the period
                if (!fileReader.EndOfStream && fileReader.Peek() >= '0' && fileReader.Peek() <= '9')
                {
                    // Only the first character has been checked, so a line that starts with a
                    // digit but lacks the yyyyMMdd HHMMSS layout throws in getDateFromLine.
                    string currentDate = fileReader.ReadLine();
                    // The date is parsed from the line's first two space-separated tokens.
                    DateTime read = getDateFromLine(currentDate);
                    importedDateTimes.Add(read);
                }
            }

            //Close and dispose all objects cretated
            fileReader.Close();
            // By this point the reader has already been closed.
            fileReader.DiscardBufferedData();
            fileReader.Dispose();
            fileStream.Close();
            fileStream.Dispose();

            //Create wave boundary file object with proper data from file
                                            WaveBoundaryFile fileData = new WaveBoundaryFile() {                                         
                                                 EndDate = importedDateTimes.Last(),
                                                 StartDate = importedDateTimes.First(),
                                                 TimeStepSeconds = (importedDateTimes[1] - importedDateTimes[0]).TotalSeconds };
            // Last and First throw on an empty list, and importedDateTimes[1] throws when fewer
            // than two dates were found. The step comes only from the first two dates, for example
            // 00:00 and 03:00 give 10800 seconds.
            return fileData;
        }

        /// <summary>
        /// Get a datetimeobject from a line of a wwiii boundary file
        /// </summary>
        /// <param name="dateLine">string representing a line of the wwiii boundary file</param>
        /// <returns>DateTime object representing the date and time of that line</returns>
        private static DateTime getDateFromLine(string dateLine)
        {
            //Split array by spaces
            string[] splitLine = dateLine.Split(' ');
            //First part, date, is converted to a datetime only object
            DateTime result = DateTime.ParseExact(splitLine[0], "yyyyMMdd", null);
            //SecondPart should be the time, it is always ordered as HHMMSS
            //Add hours to final object
            result = result.AddHours(Double.Parse(splitLine[1].Substring(0, 2)));
            //Add minutes to final object
            result = result.AddMinutes(Double.Parse(splitLine[1].Substring(2, 2)));
            //Add seconds to final object
            result = result.AddSeconds(Double.Parse(splitLine[1].Substring(4, 2)));
            // Example: "20120315 063000" gives 2012-03-15 06:30:00. A time token shorter than six
            // characters makes Substring throw.
            return result;
        }

        /// <summary>
        /// Method to concatenate two or more wwiii boundary files
        /// </summary>
        /// <param name="files">List of files to concatenate</param>
        /// <param name="targetFile">Target concatenated file</param>
        public void ConcatenateBoundaryFiles(IList<string> files, string targetFile)
        {
            //Trim the header of every file but the first
            for (int headerIterations = 1; headerIterations < files.Count; headerIterations++)
                files[headerIterations] = trimHeader(files[headerIterations]);//Trim the file
            // The parts are stitched into temporary files named after the target, so the target
            // itself is written only once, by the final copy.
            String currentTarget=targetFile+"_concatenated";
            // Files before index 1 keep their header, so the output has a single header, the one
            // from the first file.
            string firstFile=files[0];//First file to concatenate
            string concatenatedFile=string.Empty;//File to be removed in next iteration
            // Each pass appends the next file to the running result. N files take N-1 passes, and
            // with one file the loop body never runs.
            for (int i = 0; i < files.Count-1; i++)
            {
                // File.Create overwrites any existing file at currentTarget.
                concatenateFiles(currentTarget, new List<string>() { firstFile,files[i+1] });//Concatenate files
                //If this is not the first iteration, delete concatenated file
                if (concatenatedFile != string.Empty)
                    File.Delete(concatenatedFile);
                // The result just written becomes the input of the next pass, and the previous
                // intermediate file is deleted on that next pass.
                concatenatedFile = currentTarget;
                firstFile = currentTarget;
                // The index is appended to the name so the next output never has the same name as
                // the file it reads. For example "T_concatenated" becomes "T_concatenated0", then
                // "T_concatenated01".
                currentTarget = currentTarget + i;            
            }
            // With a single input, firstFile is still files[0], so it is copied and kept.
            File.Copy(firstFile, targetFile,true);
            // Only the last intermediate file is left at this point, because each earlier one was
            // deleted inside the loop.
            if (concatenatedFile != string.Empty)
                File.Delete(firstFile);
            //Delete temporary files
            for (int i =1; i < files.Count(); i++)
                File.Delete(files[i]);
        }

        /// <summary>
        /// Method to remove header of a wwiii boundary file, so we can elimante the mdate
        /// </summary>
        /// <param name="file">File to process</param>
        /// <returns>Trimmed file path</returns>
        private string trimHeader(string file)
        {
            // The trimmed copy is written next to the source under a new name, and
            // ConcatenateBoundaryFiles deletes it afterwards.
            string trimmedFile = file + "_trimed";
            ///Open file and stream
            FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader fileReader = new StreamReader(fileStream);
            //Iterate stream until dates begin
            while (!fileReader.EndOfStream)
            {
                // Peek only checks the first character without consuming it, so the first date
                // line stays in the reader and is copied out.
                if (isDIgitLine(fileReader.Peek()))
                    break;
                fileReader.ReadLine();
            }
            //Open new stream to save trimmed file
                //Write all next lines
            using (StreamWriter swa = new StreamWriter(trimmedFile))
            {
                // Everything from the first digit-led line to the end of the file is copied
                // unchanged.
                while (!fileReader.EndOfStream)
                    swa.WriteLine(fileReader.ReadLine());
            }
            //Cose and dispose all ojects created
            fileReader.Close();
            // The reader is only closed after the writer's using block has finished with it.
            fileReader.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            //Return trimmed file
            return trimmedFile;
        }
        /// <summary>
        /// CONCATENATE MULTIPLE FILES INTO ONE OUTPUT FILE
        /// Note that this safely overwrites the output file if
        /// it already exists.  For safety you may want to modify
        /// this method so that it throws an exception if the
        /// output file already exists.
        /// </summary>
        /// <param name="outputFile">Name of output file</param>
        /// <param name="inputFiles">List of input file names</param>
        private void concatenateFiles(string outputFile, List<string> inputFiles)
        {
            // Input files are copied byte for byte in list order, with no separator added, so each
            // input must end in a newline for lines to stay apart.
            using (Stream stm = File.Create(outputFile))
            {
                foreach (string inputFileName in inputFiles)
                {
                    using (var inputFile = File.OpenRead(inputFileName))
                        inputFile.CopyTo(stm);
                }
            }
        }

        /// <summary>
        /// Method to cut a wwiii boundary file
        /// </summary>
        /// <param name="file">File to process</param>
        /// <param name="newStartDate"> New date of the first cut</param>
        /// <param name="newEndDate">New date of the last cut</param>
        public void CutFileTimes(string file, DateTime newStartDate, DateTime newEndDate)
        {
            //Get header interval of original file
            StreamInterval fileHeader = getHeader(file);
            //Get interval of data to save according to the start and end date
            //We first need the header, because body file doesnt have the header
            StreamInterval fileToCut = getBodyInterval(file, newStartDate, newEndDate);
            //This will be the path to the cut file, temporary file
            string temporaryFileToCut = Path.Combine(Path.GetDirectoryName(file), "temp");
            ///To read original file
            int currentFilePosition = 0; 
            // The temporary file is always named "temp" in the source directory, so an existing
            // "temp" there is overwritten and then moved over the original.
            using (StreamWriter writerstream = new StreamWriter(temporaryFileToCut))
            {
                // Positions count lines from 0. The header covers positions 0 through
                // fileHeader.EndPosition.
                FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                using (StreamReader readerstream = new StreamReader(fileStream))
                {
                    // The outer loop runs only once because of the break at its end. The three
                    // inner loops copy the header, skip lines, then copy the window.
                    while (!readerstream.EndOfStream)
                    {
                        //Data position needs to be not only inside file to cut but also in header
                        //If is still in header
                        while (currentFilePosition <= fileHeader.EndPosition)
                        {
                            //Write it to the result file and jump to next line
                            writerstream.WriteLine(readerstream.ReadLine());
                            // Every line of the header is written, so the cut file keeps the
                            // original header.
                            currentFilePosition++;
                        }
                        //If is before file start cut
                        while (currentFilePosition < fileToCut.StartPosition.Value - 1)
                        {
                            //Advance postition but no writing (we want to move dates after cuting point)
                            currentFilePosition++;
                            // Lines are skipped up to position StartPosition-1, because
                            // getBodyInterval counts from 1 while this counter starts at 0.
                            // StartPosition has no value when no date reaches the start date, and
                            // .Value then throws.
                            readerstream.ReadLine();

                        }
                        //If is in cut start and end cut
                        while (currentFilePosition < fileToCut.EndPosition.Value)
                        {
                            //Write file until end of desired stretch
                            writerstream.WriteLine(readerstream.ReadLine());
                            // Copying stops once the counter reaches EndPosition, which is the
                            // line before the first date later than the end date.
                            currentFilePosition++;
                        }
                        //All file was cut
                        break;
                    }
                }
                // The reader's using block has already closed this stream.
                fileStream.Close();
                fileStream.Dispose();
                // The writer is flushed before the using block closes it, and the original file is
                // replaced only after the writer is closed.
                writerstream.Flush();
            }
            //Delete original file
            File.Delete(file);
            //Rename cut file to contain name of original file
            File.Move(temporaryFileToCut, file);
        }

        /// <summary>
        /// Method to find the interval in the file that containes the header
        /// </summary>
        /// <param name="file">Wwiii boundary file to find header interval from</param>
        /// <returns>StreamInterval defining the beggining and end position of the header</returns>
        private StreamInterval getHeader(string file)
        {
            //Declare header, has to be struct because it has nullable td 
            StreamInterval header = new StreamInterval();
            // The header always starts at position 0.
            header.StartPosition = 0;
            header.EndPosition = 0;
            FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader fileReader = new StreamReader(fileStream);
            ///File header is located from the first position, until the first time value
            ///Since all dates are digits lines start with digits, so  we count all lines until the first line that starts with a digit
            ///Object allways start with digits
            while (!fileReader.EndOfStream)
            {
                // The header ends at the first line whose first character is a digit. A file with
                // no such line counts every line as header.
                if (isDIgitLine(fileReader.Peek()))
                    break;
                header.EndPosition = header.EndPosition+ 1;
                // The line is consumed only after it has been counted as header, so the first
                // digit line is never read here.
                fileReader.ReadLine();
            }
            fileReader.Close();
            fileReader.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            ///We have already passed by first digit, tehrefore we need to remove it from the count
            header.EndPosition = header.EndPosition - 1; 
            // EndPosition is the position of the last header line. For example, 3 header lines
            // give 3-1 = 2. A file that starts with a digit line gives -1.
            return header;
            
        }

        /// <summary>
        /// Gets interval to save based on start and end dates
        /// </summary>
        /// <param name="file">File with data in intervasl in study</param>
        /// <param name="startDate">Start date for data to save</param>
        /// <param name="endDate">DataEnd date for data to save</param>
        /// <returns>StreamInterval with begging and end positions of data block</returns>
        private StreamInterval getBodyInterval(string file, DateTime startDate, DateTime endDate)
        {
            //Open file and stream
            FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // This scan goes through the file once and stops as soon as both ends of the window
            // are known.
            StreamReader fileReader = new StreamReader(fileStream);
            //Do not want to iterate stream more than once, so we declare this objects to store the necessary stream position and values
            StreamInterval timeInterval=new StreamInterval();
            // Counts lines consumed. After the first line is read, currentLine is 1.
            long currentLine = 0;
            //Read file line by line untils the final date is found, do not read more than necessary
            while (!fileReader.EndOfStream)
            {
                //If next line is a line that contains dates
                if (isDIgitLine(fileReader.Peek()))
                {
                    // The line read here is numbered currentLine after the increment.
                    string dateLine = fileReader.ReadLine();
                    currentLine++;
                    //Get a datetime object from that line
                    DateTime intervalDate = getDateFromLine(dateLine);
                    //If has not yet passed start date, check
                    if (!timeInterval.StartPosition.HasValue)
                        if (intervalDate >= startDate)
                            timeInterval.StartPosition = currentLine;
                    //If has not yet passed end date, check
                    if(!timeInterval.EndPosition.HasValue)
                        if (intervalDate > endDate)
                            timeInterval.EndPosition = currentLine - 1;                    
                    //If both postions have been found, then we already have the interval, do not iterate the stream mare
                    if (timeInterval.Complete)
                        break;
                }
                //Advance current line and the stream
                if (!fileReader.EndOfStream)
                {
                    // After each date line one more line is consumed, so the body is read as pairs
                    // of a date line and one data line. A block with several data lines is not
                    // followed line by line.
                    fileReader.ReadLine();
                    // If the window never closes, EndPosition falls back to this final count.
                    currentLine++;
                }
            }
            //If we didnt find any date bigger than end date
            if (!timeInterval.EndPosition.HasValue)
                timeInterval.EndPosition = currentLine;
            fileReader.Close();
            // By this point the reader has already been closed.
            fileReader.DiscardBufferedData();   
            fileReader.Dispose();
            fileStream.Close();
            fileStream.Dispose();
            return timeInterval;
        }

        /// <summary>
        /// Checks if integer is a digit
        /// </summary>
        /// <param name="digit">int to check</param>
        /// <returns>true if is digit</returns>
        private bool isDIgitLine(int digit)
        {
            // The argument comes from Peek, which returns -1 at end of stream, and -1 fails this
            // test.
            return '0' <= digit && (digit <= '9' );
        }
    }
}
