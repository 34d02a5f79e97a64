/*
 * Wraps one SpillEvent with its polygons for display. It caches the smallest and largest polygon
 * Volume and picks either a min/max view or a single-minimum view from the event's observation
 * count. The parameterless constructor sets only the label strings and leaves the lists null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WFSBrowser;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    [Serializable]
    public class SpillEventBinder
    {
        public SpillEvent ContainedEvent { get; set; }

        public List<SpillEventPolygon> Spills { get; set; }

        public List<SpillEventPoint> SpillsPoints {get; set;}

        public double MinVolume { get; set; }

        public double MaxVolume { get; set; }

        public bool ShowMinMax { get; set; }

        public bool ShowMin { get; set; }

        public string Observer { get; set; }

        public string Type { get; set; }

        public SpillEventBinder()
        {
            Observer = "Observer";
            Type = "Type";
        }

        public SpillEventBinder(SpillEvent spillEvent, IList<SpillEventPolygon> poligons)
        {
            Observer = "Observer";
            Type = "Type";

            this.ContainedEvent = spillEvent;
            // ToList builds a new list, so later changes to the caller's list do not alter Spills.
            this.Spills = poligons.ToList();

            // Min and Max throw on an empty sequence, so with no polygons both volumes stay at 0.
            if (poligons.Count > 0)
            {
                this.MinVolume = poligons.Select(p => p.Volume).Min();
                this.MaxVolume = poligons.Select(p => p.Volume).Max();
            }

            // Exactly one flag ends up true: 3 observations give ShowMinMax true and ShowMin
            // false, while 1 or 0 observations give the reverse.
            if (spillEvent.NumberObservations > 1)
            {
                this.ShowMinMax = true;
                this.ShowMin = false;
            }
            else
            {
                this.ShowMinMax = false;
                this.ShowMin = true;
            }
        }
    }
}
