/*
 * Adds oil spill runs: OilSimulation holds the chosen oil and the spill volume, and its point and
 * area subtypes override SetUpRun to do all preparation on a new thread. That thread calls the
 * base SetUpRun, converts the uniform current and wind from compass bearings to east/north
 * components, writes the model request through a DefaultRequestBuilder and hands its validation
 * message to StartRunning. The two subtypes differ only in how the spill coordinates are built.
 * SetUpRun returns at once, and callers learn the outcome through CompletedRun.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galretor.MohidHandler.MohidRequestBuilders;
using System.Xml.Serialization;
using Galretor.MohidHandler.MohidObjects;
using System.Threading;
using ValroDor.Oil.Domain;
using Galretor.Utilities.DataStructures;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    [Serializable]
    [XmlInclude(typeof(OilSimulationPoint))]
    [XmlInclude(typeof(OilSimulationArea))]
    public class OilSimulation : LagrangeanSimulation
    {
        public OilDescription SelectedOIl { get; set; }

        public double SpillVolume { get; set; }
    }

    [Serializable]
    public class OilSimulationPoint : OilSimulation
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
        
        public override void SetUpRun(string pathOriginalProject, string workingFolder, string storageDirectory, long runID, string pathtoExecutable)
        {
            Thread codeThread = new Thread(setup);

            // Thread.Start takes a single object, so the arguments are packed into a string array;
            // runID goes through ToString here and long.Parse in setup.
            object o = new string[] { pathOriginalProject, workingFolder, storageDirectory, runID.ToString(), pathtoExecutable };

            codeThread.Start(o);
        }

        void setup(object obj)
        {
            string[] parameters = obj as string[];

            List<Point> coord = new List<Point>();

            // Point takes x then y, so longitude comes first.
            coord.Add(new Point(Longitude, Latitude));

            // SimulationStatus and Status are set on this worker thread, so their PropertyChanged
            // events fire on it too.
            SimulationStatus = "Preparing run";

            Status = "Creating simulation folder";
            base.SetUpRun(parameters[0], parameters[1], parameters[2], long.Parse(parameters[3]), parameters[4]);

            /* CURRENTS CONVERT FROM COMPASS TO VECTOR MATH */
            Status = "Setting Discharges";
            // The current bearing is the direction it flows toward: 0 gives an angle of 90
            // degrees, so u = 0 and v = intensity (northward); 90 gives u = intensity (eastward).
            double angleU = ((90 - UniformCurrentsDirection) * Math.PI) / 180;
            double u = UniformCurrentsIntensity * Math.Cos(angleU);
            double v = UniformCurrentsIntensity * Math.Sin(angleU);

            /* WIND CONVERT FROM COMPASS TO VECTOR MATH */
            double angleW = ((270 - UniformWindDirection) * Math.PI) / 180;
            double uw = UniformWindIntensity * Math.Cos(angleW);
            double vw = UniformWindIntensity * Math.Sin(angleW);

            WorkingArea wa = new WorkingArea();
            // The parent of the working directory is the copied project folder, for example
            // "runs\42\Mohid_Simulation".
            wa.Directory = System.IO.Directory.GetParent(servIndex.WorkingDir).FullName;

            wa.MohidEngine = PathToExecutable;

            // All arguments are positional; each uniform value and each computed u, v, uw and vw
            // sits beside its file list, so the order must match the constructor.
            DefaultRequestBuilder drb = new DefaultRequestBuilder(
                coord, Radius, ModelStartTime, ModelEndTime, IsBacktrackingRun,
                2, 0, 1, SpillVolume, 1000,
                1, SelectedOIl.OilID, 0, 0, 0, 0,
                Bathymetry, UniformDepth,
                Currents, u, v,
                SalinityTemperatue, UniformSalinity, UniformTemperature,
                Winds, uw, vw, WindCoef,
                Waves, UniformWavesHeight, UniformWavesPeriod, UniformWavesDirection, EnableStokesDrift
                );

            // A null or empty result lets the engine start; any other text ends the run with that
            // text in Status and no result.
            string rejected = drb.ValidateAndCreate(wa, servIndex, servMap);

            SimulationStatus = "Ready to execute";
            // StartRunning runs on this setup thread, so the engine blocks this thread and not the
            // caller of SetUpRun.
            StartRunning(rejected);
        }
    }

    [Serializable]
    public class OilSimulationArea : OilSimulation
    {
        /// <summary>
        /// Poligon
        /// </summary>
        public string SpillPoligon { get; set; }

        public string SpillID { get; set; }

        public List<double[]> SpillPoints { get; set; }


        public override void SetUpRun(string pathOriginalProject, string workingFolder, string storageDirectory, long runID, string pathtoExecutable)
        {
            Thread codeThread = new Thread(setup);

            object o = new string[] { pathOriginalProject, workingFolder, storageDirectory, runID.ToString(), pathtoExecutable };

            codeThread.Start(o);
        }

        void setup(object obj)
        {
            string[] parameters = obj as string[];
            List<Point> coord = new List<Point>();

            // Each SpillPoints entry gives x from index 0 and y from index 1; an entry with fewer
            // than two values makes ElementAt throw, and a null SpillPoints throws before any
            // status is set.
            coord = SpillPoints.Select(p => new Point(p.ElementAt(0), p.ElementAt(1))).ToList();

            SimulationStatus = "Preparing run";

            Status = "Creating simulation folder";
            // From here on the steps match the point variant: folder copy, vector conversion,
            // request creation and the run.
            base.SetUpRun(parameters[0], parameters[1], parameters[2], long.Parse(parameters[3]), parameters[4]);

            /* CURRENTS CONVERT FROM COMPASS TO VECTOR MATH */
            Status = "Setting Discharges";
            double angleU = ((90 - UniformCurrentsDirection) * Math.PI) / 180;
            double u = UniformCurrentsIntensity * Math.Cos(angleU);
            double v = UniformCurrentsIntensity * Math.Sin(angleU);

            /* WIND CONVERT FROM COMPASS TO VECTOR MATH */
            double angleW = ((270 - UniformWindDirection) * Math.PI) / 180;
            double uw = UniformWindIntensity * Math.Cos(angleW);
            double vw = UniformWindIntensity * Math.Sin(angleW);

            WorkingArea wa = new WorkingArea();
            wa.Directory = System.IO.Directory.GetParent(servIndex.WorkingDir).FullName;

            wa.MohidEngine = PathToExecutable;

            DefaultRequestBuilder drb = new DefaultRequestBuilder(
                coord, Radius, ModelStartTime, ModelEndTime, IsBacktrackingRun,
                2, 0, 1, SpillVolume, 1000,
                1, SelectedOIl.OilID, 0, 0, 0, 0,
                Bathymetry, UniformDepth,
                Currents, u, v,
                SalinityTemperatue, UniformSalinity, UniformTemperature,
                Winds, uw, vw, WindCoef,
                Waves, UniformWavesHeight, UniformWavesPeriod, UniformWavesDirection, EnableStokesDrift
                );

            string rejected = drb.ValidateAndCreate(wa, servIndex, servMap);

            SimulationStatus = "Ready to execute";
            StartRunning(rejected);
        }
    }

}
