/*
 * Imports sewer network elements and storm event series from a model file by running a separate
 * SewerGemsApp executable, one run per element kind. Each public Read method first makes sure the
 * temp working directory exists. It then starts the executable with an action name and the model
 * path, and waits for the Exited event to set the shared flag. It reads back a binary-serialized
 * list from a fixed .dat file in that directory and deletes the file. Every read repeats this
 * sequence independently, so reads can be called in any order, but they share the exited flag and
 * the working directory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValroDor.HydraulicStructures.Domain;
using ProjNet.CoordinateSystems;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Collections;

using System.Runtime.Serialization.Formatters.Binary;
using ValroDor.TimeSeries.Domain;


namespace ValroDor.ModelFiles.DAL.Models.SewerGems
{
    public class SewerGemsImporter
    {
        #region Private Properties

        /// <summary>
        /// Model file path handed to the executable; runSewerGemsProcess rewrites it in place,
        /// replacing spaces, on the first run.
        /// </summary>
        private string file = string.Empty;
        /// <summary>
        /// Working directory of the child process and the place every .dat result file is read from
        /// and deleted.
        /// </summary>
        private string directory = string.Empty;
        /// <summary>
        /// Set by the Exited handler and polled by each Read method; every read resets it to false
        /// so the next run waits again.
        /// </summary>
        private bool exited = false;
        private CultureInfo sewerGems = new CultureInfo("en-US");

        #endregion

        #region Constructors

        /// <summary>
        /// The temp directory is only computed here; createTempDirectory creates it lazily at the
        /// start of each read.
        /// </summary>
        public SewerGemsImporter(string pathSewerGemsFile)
        {
            //Populate the directory with temp folder and the parameters to be executed
            file = pathSewerGemsFile;
            directory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ValroDor.SewerGems.DataLibrary");
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Runs the "ReadNodes" action and deserializes Nodes.dat as a List of Node; the new list
        /// made first is replaced by the deserialized one.
        /// </summary>
        public IList<Node> ReadNodes()
        {
            List<Node> nodes = new List<Node>();
            createTempDirectory();
            runSewerGemsProcess("ReadNodes");
            while(!exited) Thread.Sleep(1);
            // Reset before reading the file, so the flag left by this run cannot let the next read
            // skip its wait.
            exited = false;
            // If the executable wrote no Nodes.dat, File.Open throws FileNotFoundException and the
            // stream is never opened.
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "Nodes.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            // The cast throws InvalidCastException if the serialized graph is not exactly a List
            // of Node.
            List<Node> nodesLst = (List<Node>) deserializer.Deserialize(openFileStream);

            nodes = nodesLst;

            // The stream must be closed before File.Delete, since the open handle would block
            // deleting the file.
            openFileStream.Close();
            // Removing the output means a later read of the same kind finds only the file its own
            // run wrote.
            File.Delete(System.IO.Path.Combine(directory, "Nodes.dat"));

            return nodes;
        }
        /// <summary>
        /// Same run-wait-deserialize-delete sequence as ReadNodes, with action "ReadCatchments" and
        /// Catchments.dat.
        /// </summary>
        public IList<Catchment> ReadCatchments()
        {
            List<Catchment> catchments = new List<Catchment>();
            createTempDirectory();
            runSewerGemsProcess("ReadCatchments");
            while (!exited) Thread.Sleep(1);
            exited = false; 
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "Catchments.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<Catchment> catchmentLst = (List<Catchment>)deserializer.Deserialize(openFileStream);

            catchments = catchmentLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "Catchments.dat"));

            return catchments;
        }
        /// <summary>
        /// Uses action "ReadOutFalls" and OutFalls.dat, otherwise identical to ReadNodes.
        /// </summary>
        public IList<OutFall> ReadOutFalls()
        {
            List<OutFall> outfalls = new List<OutFall>();
            createTempDirectory();
            runSewerGemsProcess("ReadOutFalls");
            while (!exited) Thread.Sleep(1);
            exited = false;
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "OutFalls.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<OutFall> outFallLst = (List<OutFall>)deserializer.Deserialize(openFileStream);

            outfalls = outFallLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "OutFalls.dat"));

            return outfalls;
        }
        /// <summary>
        /// Uses action "ReadPumps" and Pumps.dat.
        /// </summary>
        public IList<Pump> ReadPumps()
        {
            List<Pump> pumps = new List<Pump>();
            createTempDirectory();
            runSewerGemsProcess("ReadPumps");
            while (!exited) Thread.Sleep(1);
            exited = false;
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "Pumps.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<Pump> pumpsLst = (List<Pump>)deserializer.Deserialize(openFileStream);

            pumps = pumpsLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "Pumps.dat"));

            return pumps;
        }
        /// <summary>
        /// Uses action "ReadWetWells" and WetWells.dat.
        /// </summary>
        public IList<WetWell> ReadWetWells()
        {
            List<WetWell> wetwells = new List<WetWell>();
            createTempDirectory();
            runSewerGemsProcess("ReadWetWells");
            while (!exited) Thread.Sleep(1);
            exited = false;
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "WetWells.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<WetWell> wetwellsLst = (List<WetWell>)deserializer.Deserialize(openFileStream);

            wetwells = wetwellsLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "WetWells.dat"));

            return wetwells;
        }
        /// <summary>
        /// Uses action "ReadPressureJunctions" and PressureJunctions.dat.
        /// </summary>
        public IList<PressureJunction> ReadPressureJunctions()
        {
            List<PressureJunction> PressureJuntion = new List<PressureJunction>();
            createTempDirectory();
            runSewerGemsProcess("ReadPressureJunctions");
            while (!exited) Thread.Sleep(1);
            exited = false;
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "PressureJunctions.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<PressureJunction> PressureJuntionLst = (List<PressureJunction>)deserializer.Deserialize(openFileStream);

            PressureJuntion = PressureJuntionLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "PressureJunctions.dat"));

            return PressureJuntion;
        }
        /// <summary>
        /// The action sent is "ReadCatchBasins" and the file is CatchBasins.dat; the method name's
        /// spelling differs from both.
        /// </summary>
        public IList<CatchBasin> ReadCatchBassins()
        {
            List<CatchBasin> catchbassins = new List<CatchBasin>();
            createTempDirectory();
            runSewerGemsProcess("ReadCatchBasins");
            while (!exited) Thread.Sleep(1);
            exited = false;
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "CatchBasins.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<CatchBasin> catchbassinLst = (List<CatchBasin>)deserializer.Deserialize(openFileStream);

            catchbassins = catchbassinLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "CatchBasins.dat"));

            return catchbassins;
        }
        /// <summary>
        /// Uses action "ReadManholes" and Manholes.dat.
        /// </summary>
        public IList<Manhole> ReadManholes()
        {
            List<Manhole> manholes = new List<Manhole>();
            createTempDirectory();
            runSewerGemsProcess("ReadManholes");
            while (!exited) Thread.Sleep(1);
            exited = false;
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "Manholes.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<Manhole> manholeLst = (List<Manhole>)deserializer.Deserialize(openFileStream);

            manholes = manholeLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "Manholes.dat"));

            return manholes;
        }
        /// <summary>
        /// Returns Pipe objects read from Links.dat after the "ReadLinks" action.
        /// </summary>
        public IList<Pipe> ReadLinks()
        {
            List<Pipe> links = new List<Pipe>();
            createTempDirectory();
            runSewerGemsProcess("ReadLinks");
            while (!exited) Thread.Sleep(1);
            exited = false;
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "Links.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<Pipe> linkLst = (List<Pipe>)deserializer.Deserialize(openFileStream);

            links = linkLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "Links.dat"));

            return links;
        }
        /// <summary>
        /// Also returns Pipe objects, but from the "ReadPipes" action and Pipes.dat, so it is a
        /// separate run from ReadLinks.
        /// </summary>
        public IList<Pipe> ReadConduits()
        {
            List<Pipe> conduits = new List<Pipe>();
            createTempDirectory();
            runSewerGemsProcess("ReadPipes");
            while (!exited) Thread.Sleep(1);
            exited = false;
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "Pipes.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<Pipe> conduitLst = (List<Pipe>)deserializer.Deserialize(openFileStream);

            conduits = conduitLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "Pipes.dat"));

            return conduits;
        }
        /// <summary>
        /// Uses action "ReadPressurePipes" and PressurePipes.dat.
        /// </summary>
        public IList<PressurePipe> ReadPressurePipes()
        {
            List<PressurePipe> PressurePipe = new List<PressurePipe>();
            createTempDirectory();
            runSewerGemsProcess("ReadPressurePipes");
            while (!exited) Thread.Sleep(1);
            exited = false;
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "PressurePipes.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<PressurePipe> PressurePipeLst = (List<PressurePipe>)deserializer.Deserialize(openFileStream);

            PressurePipe = PressurePipeLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "PressurePipes.dat"));

            return PressurePipe;
        }
        /// <summary>
        /// Uses action "ReadGutters" and Gutters.dat.
        /// </summary>
        public IList<Gutter> ReadGutters()
        {
            List<Gutter> gutter = new List<Gutter>();
            createTempDirectory();
            runSewerGemsProcess("ReadGutters");
            while (!exited) Thread.Sleep(1);
            exited = false;
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "Gutters.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<Gutter> gutterLst = (List<Gutter>)deserializer.Deserialize(openFileStream);

            gutter = gutterLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "Gutters.dat"));

            return gutter;
        }
        /// <summary>
        /// Uses action "ReadChannels" and Channels.dat.
        /// </summary>
        public IList<Channel> ReadChannels()
        {
            List<Channel> channel = new List<Channel>();
            createTempDirectory();
            runSewerGemsProcess("ReadChannels");
            while (!exited) Thread.Sleep(1);
            exited = false;
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "Channels.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<Channel> channelLst = (List<Channel>)deserializer.Deserialize(openFileStream);

            channel = channelLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "Channels.dat"));

            return channel;
        }
        /// <summary>
        /// Returns a List of TimeSerie rather than an IList, read from StormEventSeries.dat after
        /// the "ReadStormEventSeries" action.
        /// </summary>
        public List<TimeSerie> ReadStormEventSeries()
        {
            List<TimeSerie> series = new List<TimeSerie>();
            createTempDirectory();
            runSewerGemsProcess("ReadStormEventSeries");
            while (!exited) Thread.Sleep(1);
            exited = false;
            Stream openFileStream = File.Open(System.IO.Path.Combine(directory, "StormEventSeries.dat"), FileMode.Open);
            BinaryFormatter deserializer = new BinaryFormatter();

            List<TimeSerie> seriesLst = (List<TimeSerie>)deserializer.Deserialize(openFileStream);

            series = seriesLst;

            openFileStream.Close();
            File.Delete(System.IO.Path.Combine(directory, "StormEventSeries.dat"));

            return series;
        }

        private void GetStormEvents()
        {
        }

        public void GetGlobalStormEvents()
        {
        }

        /// <summary>
        /// Locates SewerGemsApp.exe relative to the running assembly, starts it with the action and
        /// model path, and blocks until it exits.
        /// </summary>
        private void runSewerGemsProcess(string action)
        {
            string filesDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).Trim();
            string executableFile = @"Sandbox\Engines\SewerGemsApp\bin\x86\Debug\SewerGemsApp.exe";

            // Removing the first 6 characters strips "file:\", turning "file:\C:\x" into "C:\x".
            if (filesDir.Contains("file:\\")) filesDir = filesDir.Remove(0, 6);

            // "Trunk3\" is 7 characters, so "C:\src\Trunk3\bin" is cut to "C:\src\Trunk3\" and the
            // full relative Sandbox path is appended.
            int index2 = filesDir.LastIndexOf("Trunk3\\");
            if (index2 >= 0) filesDir = filesDir.Substring(0, index2 + 7);
            else
            {
                // Without a Trunk3 folder the executable is expected beside the assembly, so only
                // "SewerGemsApp.exe" is appended to the directory.
                filesDir = filesDir.TrimEnd('\\') + "\\";
                executableFile = System.IO.Path.GetFileName(executableFile);
            }

            string directoryofEngines = filesDir + executableFile;

            //Start the SewerGesmApp executable file
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(directoryofEngines);
            // Without EnableRaisingEvents the Exited event never fires, and the Read methods' wait
            // on the exited flag would never end.
            p.EnableRaisingEvents = true;
            p.Exited += new EventHandler(SewerGemsProcess_Exited);
            // The working directory is the temp directory, which is where the Read methods look
            // for the .dat output.
            info.WorkingDirectory = directory;
            info.CreateNoWindow = true;
            info.UseShellExecute = false;
            // Spaces split the arguments, so "C:\My Data\a.db" becomes "C:\My_ESPACO_Data\a.db" to
            // keep the path inside one token.
            file = file.Replace(" ", "_ESPACO_");
            // Example: action "ReadNodes" gives "Action-ReadNodes
            // Pathtodb-C:\My_ESPACO_Data\a.db".
            string parameters = "Action-" + action.Trim() + " Pathtodb-" + file.Trim();

            info.Arguments = parameters;
            p.StartInfo = info;
            p.Start();
            // WaitForExit blocks this thread; the caller then also polls the exited flag set by
            // the event handler.
            p.WaitForExit();
        }

        /// <summary>
        /// Raised by Process when the child exits, possibly on a thread-pool thread, which is why
        /// the Read methods poll the flag.
        /// </summary>
        private void SewerGemsProcess_Exited(Object sender, EventArgs e)
        {
            exited = true;

            Console.WriteLine("SewerGemsProcess Exited");
        }

        /// <summary>
        /// Maps integer codes 0 to 6 onto outfall types, for example 3 to Timeseries; any other
        /// value, such as 7 or -1, throws NotImplementedException.
        /// </summary>
        private OutFall.OutFallTypes determineOutfallType(int value)
        {
            if (value == 0) return OutFall.OutFallTypes.Free;
            if (value == 1) return OutFall.OutFallTypes.Submerged;
            if (value == 2) return OutFall.OutFallTypes.Tidal;
            if (value == 3) return OutFall.OutFallTypes.Timeseries;
            if (value == 4) return OutFall.OutFallTypes.FixedStage;
            if (value == 5) return OutFall.OutFallTypes.CriticalDepth;
            if (value == 6) return OutFall.OutFallTypes.NormalFlow;
            throw new NotImplementedException("Unable to determine swim outfall Type: " + value);
        }

        /// <summary>
        /// Maps 0 to TYPE and 1 to SHAFT; any other code throws NotImplementedException.
        /// </summary>
        private Manhole.StructureShapeType determineStructureShapeType(int value)
        {
            if (value == 0) return Manhole.StructureShapeType.TYPE;
            if (value == 1) return Manhole.StructureShapeType.SHAFT;
            throw new NotImplementedException("Unable to determine structure shape Type: " + value);
        }

        /// <summary>
        /// Runs before each process start, because starting a process with a working directory that
        /// does not exist fails.
        /// </summary>
        private void createTempDirectory()
        {
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);
        }
        #endregion
    }
}
