using System;

namespace Galretor.Utilities.DataStructures
{
    /// <summary>
    /// A period whose start or end may stay unknown (null).
    /// </summary>
    public class TimeInterval
    {
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }
}
