/*
 * Serializable settings for an alarm layer: which risk IDs it shows, how often it refreshes, and
 * how far back and ahead it queries.
 */
using System;
using System.Collections.Generic;
using ValroDor.Controls.WPF.Maps.LayerManagement;
using Galretor.Controls.Utilities;

namespace ValroDor.Controls.WPF.Maps.Alarms
{
    [Serializable()]
    public class AlarmLayerConfiguration : Serializable<AlarmLayerConfiguration>
    {
        public string LayerName { get; set; }
        public TimeSpan RefreshTime { get; set; }
        public TimeSpan HindCast { get; set; }
        public TimeSpan Forecast { get; set; }
        public IList<long> ContainedRisksIDs { get; set; }

        public AlarmLayerConfiguration()
        {
            // Defaults: refresh every 30 seconds over a window from five minutes before to five
            // minutes after now, with no risks.
            RefreshTime = TimeSpan.FromSeconds(30);
            HindCast = TimeSpan.FromMinutes(5);
            Forecast = TimeSpan.FromMinutes(5);
            ContainedRisksIDs = new List<long>();
        }
    }
}
