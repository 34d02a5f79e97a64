/*
 * Runs an external MOHID model executable as a hidden child process and turns its console output
 * into progress updates. ExecuteEngine finds the run directory from a Nomfich.dat file, starts the
 * process and blocks until it exits. Meanwhile mohidProcess_OutputDataReceived appends each
 * standard-output line to modelOutput and parses it into the shared Status object. After exit,
 * readErrorMessages sets ExitStatus from the model's message log, and the collected output is
 * written to ModelLogFile. ShutDownEngine kills the run through the stored ProcessID.
 */
namespace ValroDor.Controls.WPF.EmissionSimulation
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;

    using MOHID.Utils;

    public class ClientMohidHandler
    {
        public string Executable { get; set; }
        public ModelEngineExitStatus ExitStatus { get; private set; }
        public string ModelLog { get; private set; }
        public string ModelLogFile { get; private set; }
        /// <summary>
        /// Holds the child process id from a successful start until the run ends, and is 0
        /// otherwise; ShutDownEngine uses this to tell whether there is anything to kill.
        /// </summary>
        public int ProcessID { get; set; }
        //The status of the Execution process.
        public IProgressStatus Status { get; set; }

        //The output of the mohid Engine.
        private StringBuilder modelOutput;

        /// <summary>
        /// Used to parse the completed percentage, so a dot is always read as the decimal separator
        /// whatever the machine's culture.
        /// </summary>
        private readonly IFormatProvider USFormat = new CultureInfo("en-US", true);

        //Where is the Data being localy created.
        private String workingDir;

        private Process mohidProcess;

        public ClientMohidHandler(string pathExecutable)
        {
            Executable = pathExecutable;

            Status = new ProgressStatus("Starting Model");
        }

        public void ExecuteEngine(string workingDirectory)
        {
            ModelLog = string.Empty;

            // Searches the whole tree below workingDirectory, so the file may sit in a subfolder.
            var nomFichFile = Directory.GetFiles(workingDirectory, "Nomfich.dat", SearchOption.AllDirectories);

            if (nomFichFile.Count() == 0)
            {
                ExitStatus = ModelEngineExitStatus.INVALID_DIRECTORY;
                ModelLog += "Cant find valid MOHID Nomfich.dat below " + workingDirectory;
                return;
            }

            // With several matches, the alphabetically first path is chosen, so the result does
            // not depend on the order in which files are enumerated.
            workingDir = Path.GetDirectoryName(nomFichFile.Min());//Directory where nomfich.data has been found

            ModelLogFile = Path.Combine(workingDir, "executionLOG.txt");
            //reset run log file
            if (File.Exists(ModelLogFile)) File.Delete(ModelLogFile);

            // The output handler appends to this buffer, so it has to exist before the process
            // starts.
            modelOutput = new StringBuilder();

            if (!File.Exists(Executable))
            {
                ExitStatus = ModelEngineExitStatus.EXECUTABLE_NOT_FOUND;
                ModelLog += "Invalid MOHID executable: " + Executable + "\r\n";
                return;
            }

            if (!Directory.Exists(workingDir))
            {
                ExitStatus = ModelEngineExitStatus.INVALID_DIRECTORY;
                ModelLog += "Invalid MOHID working directory: " + workingDir + "\r\n";
                return;
            }

            mohidProcess = new Process();
            var processParameters = new ProcessStartInfo(Executable);
            processParameters.WorkingDirectory = workingDir;
            processParameters.RedirectStandardOutput = true;
            processParameters.RedirectStandardError = true;
            processParameters.CreateNoWindow = true;
            // Stream redirection only works with UseShellExecute false, and CreateNoWindow keeps
            // the model's console hidden.
            processParameters.UseShellExecute = false;

            mohidProcess.OutputDataReceived += mohidProcess_OutputDataReceived;
            
            // Provisional value; readErrorMessages replaces it after the process exits.
            ExitStatus = ModelEngineExitStatus.SUCCESS;

            mohidProcess.StartInfo = processParameters;
            if (mohidProcess.Start())
            {
                //used to capture all the data until the end of the process
                mohidProcess.BeginOutputReadLine();

                // Standard error is drained with ReadToEnd before WaitForExit, so a full error
                // pipe cannot stall the child while this thread waits for it.
                ProcessID = mohidProcess.Id;

                //model log is sent to the standard error
                var errorOutput = mohidProcess.StandardError.ReadToEnd();

                //wait for process to exit
                mohidProcess.WaitForExit();

                // Standard error is appended after the standard-output lines, so in the log file
                // the model log follows the console output.
                modelOutput.AppendLine(errorOutput);

                //reads the error_and_message file to ensure if model was or not successful
                readErrorMessages();

                //writes the model execution log
                File.WriteAllText(ModelLogFile, modelOutput.ToString());
                //clear the buffer
                modelOutput.Clear();
            }

            // Reached after a finished run or when Start returns false; the early returns above
            // leave Status unchanged.
            Status.TaskName = "Finish";
            ProcessID = 0;

        }

        /// <summary>
        /// Runs on a background thread for each standard-output line; branches are tried in order
        /// by leading text, and only the first match updates Status.
        /// </summary>
        void mohidProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // A null line marks the end of the stream and empty lines carry no progress, so both
            // are skipped.
            if (String.IsNullOrEmpty(e.Data)) return;

            Debug.WriteLine(e.Data);

            //add a log feature so the user can have a look at what is happening.
            var output = e.Data;
            modelOutput.AppendLine(output);

            //Parsing the standard output to the run Status.
            var outlong = output.Trim();
            if (outlong.StartsWith("Running MOHID, please "))
            {
                Status.HasPercentage = true;
                Status.PercentageCompleted = 0;
                Status.TaskName = "Starting Model";
            }
            else if (outlong.StartsWith("Shuting"))
            {
                Status.PercentageCompleted = 100;
                Status.HasPercentage = false;
                Status.TaskName = "Shuting Down";
            }
            else if (outlong.StartsWith("Elapsed"))
            {
                // For "Elapsed : 120s" the part after the colon is " 120s"; trimming the trailing
                // s leaves " 120", which Int32.Parse reads as 120 because surrounding spaces are
                // allowed.
                Status.Elapsed = Int32.Parse(outlong.Split(':')[1].TrimEnd('s'));
                // Changes the task name only once, on the first elapsed report after the start
                // line.
                if (Status.TaskName == "Starting Model") Status.TaskName = "Running Model";
            }
            else if (outlong.StartsWith("Remaining"))
            {
                // Uses the same colon split and trailing-s trim as Elapsed.
                Status.Remaining = Int32.Parse(
                    outlong.Split(':')[1].TrimEnd('s'));
            }
            else if (outlong.StartsWith("Completed (%)"))
            {
                double value;
                // Uses the untrimmed line, so " 45.5" after the colon sets 45.5; text that is not
                // a number leaves the previous percentage in place.
                if (Double.TryParse(output.Split(':')[1], NumberStyles.Any, USFormat, out value))
                    Status.PercentageCompleted = value;
            }
            else if (outlong.StartsWith("End of the run"))
            {
                // "End of the run : 2026 01 02 05 00 00": the tokens after the colon.
                var token = outlong.Substring("End of the run".Length).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // token[0] is the colon itself, so tokens 1 to 6 are year, month, day, hour,
                // minute and second, joined with colons to match the exact format below.
                var estimatedRun = token[1] + ":" +
                                   token[2] + ":" +
                                   token[3] + ":" +
                                   token[4] + ":" +
                                   token[5] + ":" +
                                   token[6];
                DateTime output2;
                if (
                    DateTime.TryParseExact(estimatedRun, "yyyy:MM:dd:HH:mm:ss",
                        CultureInfo.InvariantCulture,
                        DateTimeStyles.None, out output2))
                    Status.EstimatedEndDate = output2;
            }
        }

        void readErrorMessages()
        {
            //check error_and_messages for the sucess or unsucess condition
            //1 uses the text reader
            try
            {
                var errmenage = new EnterData(Path.Combine(workingDir, "Error_and_Messages_1.log"), FileAccess.Read);
                // Starts false, so the run counts as failed unless GetData sets it to true.
                bool sucess = false;
                errmenage.GetData("SUCCESSFUL", ref sucess);
                if (sucess)
                    ExitStatus = ModelEngineExitStatus.SUCCESS;
                else
                {
                    ModelLog += "Error in MOHID execution check log file for more details";
                    ExitStatus = ModelEngineExitStatus.EXECUTION_FAILED;
                }
            }
            catch (Exception)
            {
                ModelLog += "Error in MOHID execution check log file for more details";
                // Any exception while opening or reading the message log gives UNKNOW_ERROR
                // instead of EXECUTION_FAILED.
                ExitStatus = ModelEngineExitStatus.UNKNOW_ERROR;
            }

            // Cleared so that ShutDownEngine does not target a process that has already exited.
            ProcessID = 0;
        }

        public void ShutDownEngine()
        {    
            if (ProcessID != 0)
            {
                try
                {
                    Process proc = Process.GetProcessById(ProcessID);
                    // Errors are ignored, for example when the process has already exited and
                    // GetProcessById throws.
                    proc.Kill();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
