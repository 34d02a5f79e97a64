// Plain stand-in of the Haestad SDK (the WaterCAD/WaterGEMS/SewerGEMS host program): the pressure engine and
// its results. No hydraulic engine is here: the engine adapter refuses to run unlicensed, which it always is.
// Results are an in-memory PressureResults that a caller fills and saves as the engine's output file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Haestad.Domain;
using Haestad.LicensingFacade;

namespace Haestad.Calculations.Pressure
{
    public enum PatternCategory { Hydraulic, WaterQuality, Energy, Other }
}

namespace Haestad.Calculations.Pressure.Domain
{
    public interface IEngineUseNotificationCallBack
    {
    }
}

namespace Haestad.Calculations.Support
{
    /// <summary>The engine input of a data set: which scenario is to be calculated.</summary>
    public class GenericNumericalEngineInput : INumericalEngineInput
    {
        public GenericNumericalEngineInput(IDomainDataSet dataSet)
        {
            DataSet = dataSet;
        }

        public IDomainDataSet DataSet { get; private set; }
        public int ActiveScenarioId { get; private set; }

        public void SetActiveScenario(int scenarioId, object context)
        {
            ActiveScenarioId = scenarioId;
        }

        public void Dispose()
        {
        }
    }
}

namespace Haestad.Calculations.Pressure.NumericalEngine
{
    public interface IEngineLoadFeedback
    {
        void OnEngineLoadProgress(int progress);
        bool OnEngineLoadStepStarted(string description);
    }

    /// <summary>The pressure engine. It needs a licence before it opens, and every licence is refused.</summary>
    public class EngineAdapter
    {
        public void SetLicensingInfo(License license)
        {
            throw License.Refusal(license);
        }

        public void Open(string inputFile, string reportFile, string outputFile)
        {
            throw License.Refusal(null);
        }

        public void Open(IDomainDataSet dataSet, IEngineLoadFeedback feedback, INumericalEngineInput input, string reportFile, string outputFile, bool isWaterQuality)
        {
            throw License.Refusal(null);
        }

        public void OpenHydraulicEngine() { }
        public void InitializeHydraulicEngine(bool saveResults) { }
        public int RunSingleHydraulicTimeStep() { return 0; }
        public int GetNextHydraulicTimeStep() { return 0; }
        public void CloseHydraulicEngine() { }
        public void OpenWaterQualityEngine() { }
        public void InitializeWaterQualityEngine(bool saveResults) { }
        public int RunSingleWaterQualityTimeStep() { return 0; }
        public int GetNextWaterQualityTimeStep() { return 0; }
        public void CloseWaterQualityEngine() { }
        public void Close() { }
    }
}

namespace Haestad.Calculations.Pressure.ResultsReader
{
    [Flags]
    public enum CalculationFlags { None = 0 }

    /// <summary>
    /// What a pressure run writes: the time steps (seconds from the start) and one value per step for each
    /// node or link id and variable, in the engine's own units (ft, psi, gpm).
    /// </summary>
    [Serializable]
    public class PressureResults
    {
        public PressureResults()
        {
            TimeSteps = new double[0];
            NodeIDs = new List<string>();
            TankIDs = new List<string>();
            LinkIDs = new List<string>();
            Pressure = new Dictionary<string, double[]>();
            HydraulicGrade = new Dictionary<string, double[]>();
            Demand = new Dictionary<string, double[]>();
            NodeWaterQuality = new Dictionary<string, double[]>();
            Flow = new Dictionary<string, double[]>();
            Velocity = new Dictionary<string, double[]>();
            Headloss = new Dictionary<string, double[]>();
            LinkWaterQuality = new Dictionary<string, double[]>();
            FlowDemanded = new double[0];
            FlowStored = new double[0];
            FlowSupplied = new double[0];
        }

        public double[] TimeSteps { get; set; }
        public List<string> NodeIDs { get; private set; }
        public List<string> TankIDs { get; private set; }
        public List<string> LinkIDs { get; private set; }
        public Dictionary<string, double[]> Pressure { get; private set; }
        public Dictionary<string, double[]> HydraulicGrade { get; private set; }
        public Dictionary<string, double[]> Demand { get; private set; }
        public Dictionary<string, double[]> NodeWaterQuality { get; private set; }
        public Dictionary<string, double[]> Flow { get; private set; }
        public Dictionary<string, double[]> Velocity { get; private set; }
        public Dictionary<string, double[]> Headloss { get; private set; }
        public Dictionary<string, double[]> LinkWaterQuality { get; private set; }
        public double[] FlowDemanded { get; set; }
        public double[] FlowStored { get; set; }
        public double[] FlowSupplied { get; set; }

        public void Save(string path)
        {
            using (var stream = File.Create(path))
                new BinaryFormatter().Serialize(stream, this);
        }
    }

    public interface IOptions { double[] TimeSteps { get; } }
    public interface IHeaderSection { int NumberOfNodes { get; } int NumberOfLinks { get; } }
    public interface INodeAttributes { IList<string> NodeIDs { get; } IList<string> TankIDs { get; } }
    public interface ILinkAttributes { IList<string> LinkIDs { get; } }
    public interface INodeRanges { }
    public interface ILinkRanges { }

    public interface INodeResults
    {
        double[] GetPressuresForAllTimeSteps(string id);
        double[] GetHydraulicGradesForAllTimeSteps(string id);
        double[] GetTargetDemandsForAllTimeSteps(string id);
        double[] GetWaterQualitiesForAllTimeSteps(string id);
        double GetPressure(string id, double time);
        double GetDemand(string id, double time);
        double GetHydraulicGrade(string id, double time);
        double GetWaterQuality(string id, double time);
    }

    public interface ILinkResults
    {
        double[] GetFlowsForAllTimeSteps(string id);
        double[] GetVelocitiesForAllTimeSteps(string id);
        double[] GetHeadlossesForAllTimeSteps(string id);
        double[] GetAverageWaterQualitiesForAllTimeSteps(string id);
        double GetFlow(string id, double time);
        double GetVelocity(string id, double time);
        double GetHeadloss(string id, double time);
        double GetAverageWaterQuality(string id, double time);
    }

    public interface ISystemFlowResults
    {
        double[] FlowDemandedForAllTimeSteps { get; }
        double[] FlowStoredForAllTimeSteps { get; }
        double[] FlowSuppliedForAllTimeSteps { get; }
    }

    public interface IPressureResultsReader
    {
        bool IsValid { get; }
        void Open(string outputFile);
        void Close();
    }

    /// <summary>Reads the PressureResults saved in an output file.</summary>
    public class PressureResultsReader : IPressureResultsReader, IOptions, INodeAttributes, ILinkAttributes, INodeRanges, ILinkRanges,
        INodeResults, ILinkResults, IHeaderSection, ISystemFlowResults
    {
        private PressureResults results;

        public void Open(string outputFile)
        {
            using (var stream = File.OpenRead(outputFile))
                results = (PressureResults)new BinaryFormatter().Deserialize(stream);
        }

        public bool IsValid { get { return results != null; } }
        public void Close() { results = null; }

        public double[] TimeSteps { get { return results.TimeSteps; } }
        public IList<string> NodeIDs { get { return results.NodeIDs; } }
        public IList<string> TankIDs { get { return results.TankIDs; } }
        public IList<string> LinkIDs { get { return results.LinkIDs; } }
        public int NumberOfNodes { get { return results.NodeIDs.Count + results.TankIDs.Count; } }
        public int NumberOfLinks { get { return results.LinkIDs.Count; } }

        public double[] GetPressuresForAllTimeSteps(string id) { return results.Pressure[id]; }
        public double[] GetHydraulicGradesForAllTimeSteps(string id) { return results.HydraulicGrade[id]; }
        public double[] GetTargetDemandsForAllTimeSteps(string id) { return results.Demand[id]; }
        public double[] GetWaterQualitiesForAllTimeSteps(string id) { return results.NodeWaterQuality[id]; }
        public double GetPressure(string id, double time) { return At(results.Pressure, id, time); }
        public double GetDemand(string id, double time) { return At(results.Demand, id, time); }
        public double GetHydraulicGrade(string id, double time) { return At(results.HydraulicGrade, id, time); }
        public double GetWaterQuality(string id, double time) { return At(results.NodeWaterQuality, id, time); }

        public double[] GetFlowsForAllTimeSteps(string id) { return results.Flow[id]; }
        public double[] GetVelocitiesForAllTimeSteps(string id) { return results.Velocity[id]; }
        public double[] GetHeadlossesForAllTimeSteps(string id) { return results.Headloss[id]; }
        public double[] GetAverageWaterQualitiesForAllTimeSteps(string id) { return results.LinkWaterQuality[id]; }
        public double GetFlow(string id, double time) { return At(results.Flow, id, time); }
        public double GetVelocity(string id, double time) { return At(results.Velocity, id, time); }
        public double GetHeadloss(string id, double time) { return At(results.Headloss, id, time); }
        public double GetAverageWaterQuality(string id, double time) { return At(results.LinkWaterQuality, id, time); }

        public double[] FlowDemandedForAllTimeSteps { get { return results.FlowDemanded; } }
        public double[] FlowStoredForAllTimeSteps { get { return results.FlowStored; } }
        public double[] FlowSuppliedForAllTimeSteps { get { return results.FlowSupplied; } }

        /// <summary>For each node, the time at which its water quality is lowest.</summary>
        public double[] TimesOfMinWaterQualityForAllNodes
        {
            get
            {
                return results.NodeIDs.Select(id => results.NodeWaterQuality[id])
                    .Select(q => results.TimeSteps[Array.IndexOf(q, q.Min())]).ToArray();
            }
        }

        /// <summary>Flow, headloss, velocity and water quality of a link at a time; the other values are not kept (NaN).</summary>
        public void GetAllLinkResults(string id, double time, out double flow, out double headloss, out double velocity,
            out double waterQuality, out double status, out double setting, out double reaction, out double frictionFactor,
            out CalculationFlags flags)
        {
            flow = GetFlow(id, time);
            headloss = GetHeadloss(id, time);
            velocity = GetVelocity(id, time);
            waterQuality = GetAverageWaterQuality(id, time);
            status = setting = reaction = frictionFactor = double.NaN;
            flags = CalculationFlags.None;
        }

        private double At(Dictionary<string, double[]> byId, string id, double time)
        {
            int step = Array.IndexOf(results.TimeSteps, time);
            if (step < 0)
                throw new ArgumentOutOfRangeException("time", time, "Not a time step of the results.");
            return byId[id][step];
        }
    }
}
