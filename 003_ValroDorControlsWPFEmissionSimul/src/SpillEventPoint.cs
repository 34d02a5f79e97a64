using System;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    /// <summary>
    /// One observed spill snapshot, holding its position and thickness strings and the observation
    /// time.
    /// </summary>
    public class SpillEventPoint
    {
        private string points;
        private DateTime observationTime;
        private string thickness;

        public string Points
        {
            get { return points; }
            set { points = value; }
        }

        public DateTime ObservationTime
        {
            get { return observationTime; }
            set { observationTime = value; }
        }

        public string Thickness
        {
            get { return thickness; }
            set { thickness = value; }
        }

    }
}
