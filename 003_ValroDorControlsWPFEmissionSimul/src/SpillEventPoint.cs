/*
 * Holds one spill observation as plain values: points and thickness as text, observation and model
 * times, position, and oil mass and volume, with no logic or checks.
 */
using System;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public class SpillEventPoint
    {
        /// <summary>
        /// Points and Thickness are free-form strings; nothing in this class checks their format.
        /// </summary>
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

        public string Name { get; set; }
        public DateTime ObserVationDate { get; set; }
        public DateTime ModelationDate { get; set; }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public double MassOil { get; set; }
        public double VolumeOil { get; set; }

        public string Thickness
        {
            get { return thickness; }
            set { thickness = value; }
        }

    }
}
