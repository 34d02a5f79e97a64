using System;

namespace ValroDor.Topology.Domain
{
    /// <summary>
    /// The values of one parameter on a Grid at one instant, with the mapping of the cells that hold
    /// data (both sized IUB by JUB).
    /// </summary>
    public class GridData
    {
        public Grid Grid { get; set; }

        public double[,] Values { get; set; }

        public bool[,] Mapping { get; set; }

        public DateTime? Instant { get; set; }
    }
}
