using System;
using System.Collections.Generic;

namespace Galretor.Maps.UI.OpenGL.MultiMaps
{
    /// <summary>
    /// What the multi-map shows: NumberOfImages maps, Step apart, from StartDate, or in real time from now less Hindcast.
    /// </summary>
    [Serializable]
    public class MultiMapConfig
    {
        public bool RealTime { get; set; }
        public TimeSpan Hindcast { get; set; }
        public DateTime StartDate { get; set; }
        public int NumberOfImages { get; set; }
        public TimeSpan Step { get; set; }

        /// <summary>The date of each image.</summary>
        public IList<DateTime> GetDates()
        {
            DateTime start = RealTime ? DateTime.UtcNow - Hindcast : StartDate;
            List<DateTime> dates = new List<DateTime>();
            for (int i = 0; i < NumberOfImages; i++)
                dates.Add(start + TimeSpan.FromTicks(Step.Ticks * i));
            return dates;
        }
    }
}
