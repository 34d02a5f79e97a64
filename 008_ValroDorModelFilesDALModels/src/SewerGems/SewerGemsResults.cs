/*
 * Fetches a node or link result time series by launching an external SewerGemsApp executable with
 * action, database path, object and variable arguments. The getter then waits for the process to
 * end and deserializes the file it wrote into a fixed temp directory. Afterwards it deletes that
 * directory. The exited flag is shared between the Exited event handler and the getters. Every
 * call creates, reads and deletes the same directory, so calls have to run one after another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValroDor.TimeSeries.Domain;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;

namespace ValroDor.ModelFiles.DAL.Models.SewerGems
    {
        public class SewerGemsResults
        {

            /// <summary>
            /// The database path passed to the process; runSewerGemsProcess replaces its spaces in
            /// place, so after the first call the field keeps the replaced form.
            /// </summary>
            string file;
            string directory;

            /// <summary>
            /// Set by SewerGemsProcess_Exited; each getter polls it and then resets it to false for
            /// the next call.
            /// </summary>
            bool exited = false;


            public SewerGemsResults(string pathToFile)
                {

                    this.file = pathToFile;

                    // A fixed folder under the user temp path, used as the process working
                    // directory and as the place the result file is read from.
                    directory = Path.Combine(Path.GetTempPath(), "ValroDor.SewerGems.DataLibrary");
                }

            public TimeSerie GetResultNodeTimeSerie(int objectId, string variable)
                {

                    TimeSerie realPropTimeSerie = new TimeSerie();

                    createTempDirectory();

                    runSewerGemsProcess("GetResultNodeTimeSerie", objectId, variable);

                    // WaitForExit has already returned, but the loop also waits until the Exited
                    // handler has set the flag.
                    while (!exited)
                        {
                            Thread.Sleep(1);
                        }

                    this.exited = false;

                    // The external process is expected to leave this file in the working
                    // directory; File.Open throws if it is missing.
                    Stream open = File.Open(Path.Combine(directory, "ResultNodeTimeSerie.dat"), FileMode.Open);
                    BinaryFormatter bform = new BinaryFormatter();

                    TimeSerie ts = (TimeSerie)bform.Deserialize(open);

                    realPropTimeSerie = ts;

                    open.Close();

                    // Removes the directory together with the result file, so the next call starts
                    // with an empty folder.
                    Directory.Delete(directory, true);

                    return realPropTimeSerie;
                }

            public TimeSerie GetResultLinkTimeSerie(int objectId, string variable)
                {

                    TimeSerie realPropTimeSerie = new TimeSerie();

                    createTempDirectory();

                    runSewerGemsProcess("GetResultLinkTimeSerie", objectId, variable);

                    while (!exited)
                        {
                            Thread.Sleep(1);
                        }

                    this.exited = false;

                    Stream open = File.Open(Path.Combine(directory, "ResultLinkTimeSerie.dat"), FileMode.Open);
                    BinaryFormatter bform = new BinaryFormatter();

                    TimeSerie ts = (TimeSerie)bform.Deserialize(open);

                    realPropTimeSerie = ts;

                    open.Close();

                    Directory.Delete(directory, true);

                    return realPropTimeSerie;
                }

            private void runSewerGemsProcess(string action, int objectID, string variable)
                {
                    string pathToWaterSewerGemsApp = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Trim();

                    string developersPath = "Sandbox\\Engines\\SewerGemsApp\\bin\\x86\\Debug\\SewerGemsApp.exe";

                    //remove the file identifier
                    if (pathToWaterSewerGemsApp.Contains("file:\\")) { pathToWaterSewerGemsApp = pathToWaterSewerGemsApp.Remove(0, 6); }

                    //remove the rest of the path
                    int indexOfTrunk3 = pathToWaterSewerGemsApp.LastIndexOf("Trunk3\\");

                    // For C:\src\Trunk3\bin, the path is cut just after Trunk3\ (its seven
                    // characters) and the Sandbox relative path is appended; otherwise only the
                    // exe name is appended to the assembly folder.
                    if (indexOfTrunk3 >= 0)
                        pathToWaterSewerGemsApp = pathToWaterSewerGemsApp.Substring(0, indexOfTrunk3 + 7);
                    else
                    {
                        pathToWaterSewerGemsApp = pathToWaterSewerGemsApp.TrimEnd('\\') + "\\";
                        developersPath = Path.GetFileName(developersPath);
                    }

                    string toExecute = pathToWaterSewerGemsApp + developersPath;

                    Process wmp = new Process();

                    ProcessStartInfo start = new ProcessStartInfo(toExecute);

                    wmp.EnableRaisingEvents = true;

                    wmp.Exited += new EventHandler(SewerGemsProcess_Exited);

                    start.WorkingDirectory = directory;

                    start.CreateNoWindow = true;

                    start.UseShellExecute = false;

                    start.Verb = "runas";

                    // Arguments are split on spaces, so spaces in the path are encoded to keep it
                    // a single Pathtodb token.
                    this.file = this.file.Replace(" ", "_ESPACO_");

                    string arg = string.Empty;

                    // With a null variable, the object id is left out and only the action and the
                    // path are sent.
                    if (variable == null)
                        {
                            arg = "Action-" + action.Trim() + " Pathtodb-" + this.file.Trim();
                        }
                    else
                        {
                            arg = "Action-" + action.Trim() + " Pathtodb-" + this.file.Trim() + " ObjectID-" + objectID.ToString().Trim() + " Variable-" + variable.Trim();
                        }

                    start.Arguments = arg;

                    wmp.StartInfo = start;

                    wmp.Start();

                    wmp.WaitForExit();
                }

            /// <summary>
            /// Raised because EnableRaisingEvents was set before the process started.
            /// </summary>
            void SewerGemsProcess_Exited(object sender, EventArgs e)
                {
                    this.exited = true;

                    System.Console.WriteLine("SewerGemsProcess Exited");
                }

            /// <summary>
            /// Only creates the folder when it is missing; an existing folder is reused.
            /// </summary>
            private void createTempDirectory()
                {
                    if (!Directory.Exists(directory))
                        {
                            Directory.CreateDirectory(directory);
                        }
                }

        }


    }
