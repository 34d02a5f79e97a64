using System;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    /// <summary>Which details panel the main control shows.</summary>
    public enum DetailTypes
    {
        None,
        SpillEvent,
        Simulation
    }

    /// <summary>State of a simulation run, as LagrangeanSimulation.SimulationRunStatus.</summary>
    public enum Status
    {
        Created,
        Running,
        Completed,
        Error
    }

    /// <summary>How an engine run ended (ClientMohidHandler.ExitStatus).</summary>
    public enum ModelEngineExitStatus
    {
        SUCCESS,
        EXECUTION_FAILED,
        EXECUTABLE_NOT_FOUND,
        INVALID_DIRECTORY,
        UNKNOW_ERROR
    }

    /// <summary>Progress of a long task, polled by LagrangeanSimulation while a run goes on.</summary>
    public interface IProgressStatus
    {
        event EventHandler<ProgressEventArgs> StatusChanged;
        bool HasPercentage { get; set; }
        string Name { get; set; }
        double PercentageCompleted { get; set; }
        int Elapsed { get; set; }
        int Remaining { get; set; }
        DateTime? EstimatedEndDate { get; set; }
        string TaskName { get; set; }
    }

    public class ProgressEventArgs : EventArgs
    {
    }

    /// <summary>Result of a run delivered as a GeoJSON file, with the state the run continues from.</summary>
    [Serializable]
    public class GeoJsonResult
    {
        public string dataFile { get; set; }
        public string previousState { get; set; }
    }
}
