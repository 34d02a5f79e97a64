/*
 * Passes a storm-event time series to a SewerGEMS model through a separate helper program.
 * WriteStormEvent serializes the series to a fixed file under the temp folder, finds the helper
 * executable from this assembly's location, and starts it with an argument line that names the
 * model path and the serialized file. It then blocks until the helper exits. WriteTimeSerie takes
 * the same path, and the other interface methods write nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ValroDor.TimeSeries.Domain;
using ValroDor.Topology.Domain;

namespace ValroDor.ModelFiles.DAL.Models.SewerGems
{
    /// <summary>
    /// Implements IModelWriter by handing the series to an external executable instead of editing
    /// the model file in process.
    /// </summary>
    public class SewerGemsWriter : IModelWriter
    {
        /// <summary>
        /// Model path. WriteStormEvent overwrites it with its space-replaced form, which InputFile
        /// then returns.
        /// </summary>
        private string file;
        private string directory;
        /// <summary>
        /// Kept as a field so the process exit handler can reach it.
        /// </summary>
        private Stream stream;
        private IList<TimeSerie> existingTS;

        public string InputFile
        {
            get { return file; }    
        }

        public static string HotstartOut
        {
            get { return "hotOutput"; }
        }

        public SewerGemsWriter(string filePath)
        {
            file = filePath;
        }

        #region IModelWriter Members

        public void WriteStormEvent(TimeSerie timeSerie)
        {
            directory = Path.Combine(Path.GetTempPath(), "SewerGemsApp");
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
            // FileMode.Create replaces any earlier TimeSerie.dat, so every call reuses the same
            // file name in this folder.
            stream = File.Open(Path.Combine(directory, "TimeSerie.dat"), FileMode.Create);
            // BinaryFormatter needs TimeSerie and everything it references to be marked
            // serializable, or Serialize throws.
            IFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, timeSerie);
            stream.Close();

            string thisasmpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            string appRelativeLocation = "Sandbox\\Engines\\SewerGemsApp\\bin\\x86\\Debug\\SewerGemsApp.exe";

            thisasmpath = thisasmpath.Trim();
            if (thisasmpath.Contains(@"file:\")) thisasmpath = thisasmpath.Remove(0, 6);
            // For example, "C:\src\Trunk3\bin" gives 7 here, and the substring keeps
            // "C:\src\Trunk3\" (14 characters), so the exe is
            // "C:\src\Trunk3\Sandbox\Engines\...\SewerGemsApp.exe".
            int lastIndex = thisasmpath.LastIndexOf(@"Trunk3\");
            // Adding 7, the length of "Trunk3\", keeps the folder and its trailing backslash, so
            // the relative exe path appends directly. If "Trunk3\" is absent, the exe is looked
            // for beside this assembly.
            if (lastIndex >= 0)
                thisasmpath = thisasmpath.Substring(0, lastIndex + 7);
            else
            {
                thisasmpath = thisasmpath.TrimEnd('\\') + "\\";
                appRelativeLocation = Path.GetFileName(appRelativeLocation);
            }

            string appExeLocation = thisasmpath + appRelativeLocation;

            Process sewerGemsProcess = new Process();
            ProcessStartInfo processInfo = new ProcessStartInfo(appExeLocation);
            sewerGemsProcess.EnableRaisingEvents = true;
            sewerGemsProcess.Exited += new EventHandler(SewerGemsProcess_Exited);
            processInfo.CreateNoWindow = true;
            processInfo.WorkingDirectory = directory;
            processInfo.CreateNoWindow = true;
            // CreateNoWindow only has an effect when UseShellExecute is false, and false also
            // starts the exe path directly.
            processInfo.UseShellExecute = false;


            // Arguments are separated by spaces, so each path is made into a single token. For
            // example, "C:\My Models\m.stsw" becomes "C:\My_ESPACO_Models\m.stsw".
            file = file.Replace(" ", "_ESPACO_");
            string myDir = directory;
            if (directory != null)
                myDir = directory.Replace(" ", "_ESPACO_");
            var arguments = "Action-Write " + "Pathtodb-" + file.Trim()
                                   + " " + "PathToTimeSerie-" + Path.Combine(myDir, "TimeSerie.dat");
            processInfo.Arguments = arguments;

            sewerGemsProcess.StartInfo = processInfo;

            //  Start the process.
            sewerGemsProcess.Start();

            // Blocks the caller, so WriteStormEvent returns only after the helper has finished.
            sewerGemsProcess.WaitForExit();
        }

        /// <summary>
        /// Runs when the helper exits because EnableRaisingEvents was set before Start.
        /// </summary>
        private void SewerGemsProcess_Exited(object sender, System.EventArgs e)
        {
            Console.WriteLine("Exited SewerGemsWriter!");
            stream.Dispose();
            stream.Close();
        }

        public void WriteHotStart(string inputHotStart, string outputHotstart)
        {
            string hotstartexecute = string.Empty;
            string hotstartout = string.Empty;
            if (inputHotStart != string.Empty)
                hotstartexecute = "USE  HOTSTART   " + inputHotStart;
            if (outputHotstart != string.Empty)
                hotstartout = "SAVE  HOTSTART   " + outputHotstart;
        }

        /// <summary>
        /// The series a SewerGEMS run takes is its storm event.
        /// </summary>
        public void WriteTimeSerie(TimeSerie timeSerie)
        {
            WriteStormEvent(timeSerie);
        }

        /// <summary>
        /// The helper program has no action for run times or hot-start files, so these two
        /// leave the model as it is.
        /// </summary>
        public void WriteTimeControll(DateTime startTime, DateTime endTime)
        {
        }

        public void SaveHotsartFile(DateTime dateTime, string fromFile, string toFile)
        {
        }

        /// <summary>
        /// Nothing is released here, since WriteStormEvent closes its stream after serializing.
        /// </summary>
        public void Close()
        {
            if (existingTS != null)
            {
            }
        }

        #endregion
    }
}
