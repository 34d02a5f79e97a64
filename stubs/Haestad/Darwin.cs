// Plain stand-in of the Haestad SDK (the WaterCAD/WaterGEMS/SewerGEMS host program): the Darwin scheduler and
// calibrator. No optimizer is here: the adapters need licences, and every licence is refused. Scheduler results
// are an in-memory list of SolutionDataSection that a caller fills and saves as the results file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Haestad.Domain;
using Haestad.LicensingFacade;
using Haestad.Water.Darwin.Calibrator.Engine.Domain;
using Haestad.Water.Darwin.Scheduler.Engine.Domain;

namespace Haestad.Calculations.GeneticAlgorithm
{
    public class Chromosome
    {
    }

    public class StoppingCriteriaBase
    {
    }

    public enum OptimizationCompletedReason { Completed, Stopped }
}

namespace Haestad.Water.Darwin.Scheduler.Engine.Domain
{
    public interface IOptimizationFeedBack { }
    public interface IFitnessEvaluationFeedBack { }
    public interface ISchedulerUIResponsiveness { }
    public interface ISchedulerUIInteraction { }
    public interface ISchedulerRunFeedBack { }
    public interface IMessyOptimizationFeedBack { }
}

namespace Haestad.Water.Darwin.Scheduler.Engine
{
    public class SchedulerNumericalEngine : INumericalEngine
    {
        public string NumericalEngineTypeName
        {
            get { return "DarwinSchedulerEngine"; }
        }
    }

    /// <summary>The scheduler. Both licences are refused, so no problem is ever loaded or optimised.</summary>
    public class SchedulerEngineAdapter
    {
        public SchedulerEngineAdapter(object owner)
        {
        }

        public void SetSchedulerLicensingInfo(License license)
        {
            throw License.Refusal(license);
        }

        public void SetWaterLicensingInfo(License license)
        {
            throw License.Refusal(license);
        }

        public void LoadProblemDefinition(IDomainDataSet dataSet, INumericalEngineInput input, IOptimizationFeedBack optimizationFeedBack,
            IFitnessEvaluationFeedBack fitnessFeedBack, ISchedulerUIResponsiveness responsiveness, ISchedulerRunFeedBack runFeedBack,
            IMessyOptimizationFeedBack messyFeedBack, string resultsFile, int runId, int scenarioId)
        {
            throw License.Refusal(null);
        }

        public void StartOptimization()
        {
            throw License.Refusal(null);
        }
    }
}

namespace Haestad.Water.Darwin.Scheduler.Engine.ResultsReader
{
    [Serializable]
    public class PumpDecisionTimeDataSection
    {
        public PumpDecisionTimeDataSection()
        {
            Times = new List<long>();
            Settings = new List<double>();
            RunningLagPumps = new List<int>();
        }

        public List<long> Times { get; private set; }
        public List<double> Settings { get; private set; }
        public List<int> RunningLagPumps { get; private set; }

        public long TimeAt(int index) { return Times[index]; }
        public double SettingAt(int index) { return Settings[index]; }
        public int NumberOfRunningLagPumpsAt(int index) { return RunningLagPumps[index]; }
    }

    [Serializable]
    public class PumpDecisionDataSection
    {
        public PumpDecisionDataSection()
        {
            TimeDataSection = new PumpDecisionTimeDataSection();
        }

        public int PumpID { get; set; }
        public string ElementLabel { get; set; }
        public PumpDecisionTimeDataSection TimeDataSection { get; private set; }

        public int NumberOfDecisions
        {
            get { return TimeDataSection.Times.Count; }
        }
    }

    [Serializable]
    public class SolutionDataSection
    {
        public SolutionDataSection()
        {
            VariableSpeedPumpDecisionDataSections = new List<PumpDecisionDataSection>();
        }

        public int SolutionIndex { get; set; }
        public double TotalEnergy { get; set; }
        public double TotalEnergyCost { get; set; }
        public double TotalPrimaryFitness { get; set; }
        public double TotalViolation { get; set; }
        public List<PumpDecisionDataSection> VariableSpeedPumpDecisionDataSections { get; private set; }
    }

    /// <summary>Reads the solutions saved in a scheduler results file.</summary>
    public class SchedulerResultsFile2
    {
        public SchedulerResultsFile2(string path)
        {
            using (var stream = File.OpenRead(path))
                SolutionDataSections = (List<SolutionDataSection>)new BinaryFormatter().Deserialize(stream);
        }

        public List<SolutionDataSection> SolutionDataSections { get; private set; }

        public static void Save(string path, List<SolutionDataSection> solutions)
        {
            using (var stream = File.Create(path))
                new BinaryFormatter().Serialize(stream, solutions);
        }
    }
}

namespace Haestad.Water.Darwin.Calibrator.Engine.Domain
{
    public interface IDarwinCalibratorEngineProgressCallbacks
    {
    }
}

namespace Haestad.Water.Darwin.Calibrator.Engine.Loader
{
    /// <summary>Gathers a calibration run of a data set for the calibrator; it keeps what it is given and writes nothing.</summary>
    public class CalibratorInputAdapter
    {
        public CalibratorInputAdapter(IDomainDataSet dataSet, int calibrationRunId, int scenarioId)
        {
            DataSet = dataSet;
            CalibrationRunId = calibrationRunId;
            ScenarioId = scenarioId;
        }

        public IDomainDataSet DataSet { get; private set; }
        public int CalibrationRunId { get; private set; }
        public int ScenarioId { get; private set; }

        public void LoadData()
        {
        }

        public void WriteInputFile(string path)
        {
        }
    }
}

namespace Haestad.Water.Darwin.Calibrator.Engine
{
    public class CalibratorNumericalEngine : INumericalEngine
    {
        public string NumericalEngineTypeName
        {
            get { return "DarwinCalibratorEngine"; }
        }
    }

    /// <summary>The calibrator. Both licences are refused, so it never opens or runs.</summary>
    public class CalibratorEngineAdapter
    {
        public void SetWaterLicensingInfo(License license)
        {
            throw License.Refusal(license);
        }

        public void SetCalibratorLicensingInfo(License license)
        {
            throw License.Refusal(license);
        }

        public void Open(IDomainDataSet dataSet, INumericalEngineInput input, int calibrationRunId, int scenarioId)
        {
            throw License.Refusal(null);
        }

        public void Execute(IDarwinCalibratorEngineProgressCallbacks callbacks, string inputFile, string reportFile, string outputFile)
        {
            throw License.Refusal(null);
        }
    }
}
