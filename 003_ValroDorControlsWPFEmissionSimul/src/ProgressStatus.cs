/*
 * Holds one run's progress values, such as percentage, elapsed and remaining time, estimated end
 * date and task name, which ClientMohidHandler fills while parsing model output.
 */
namespace ValroDor.Controls.WPF.EmissionSimulation
{
    using System;

    public class ProgressStatus : IProgressStatus
    {
        public event EventHandler<ProgressEventArgs> StatusChanged;

        public ProgressStatus() { }

        public ProgressStatus(string taskName)
            : this()
        {
            TaskName = taskName;
        }

        /// <summary>
        /// Setting a property never raises StatusChanged, so callers must invoke this after
        /// updating; handlers receive null event args.
        /// </summary>
        public void OnStatusChanged()
        {
            if (StatusChanged != null)
                StatusChanged(this, null);
        }

        public bool HasPercentage { get; set; }
        public string Name { get; set; }
        public double PercentageCompleted { get; set; }
        public int Elapsed { get; set; }
        public int Remaining { get; set; }
        public DateTime? EstimatedEndDate { get; set; }
        public string TaskName { get; set; }
    }
}
