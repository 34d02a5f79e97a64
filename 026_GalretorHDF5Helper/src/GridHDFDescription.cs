using System.Collections.Generic;

namespace Galretor.HDF5Helper
{
    /// <summary>
    /// The mapping datasets of a grid file's "Grid" group (WaterPoints2D, WaterPoints3D, OpenPoints, ...) and its layers.
    /// </summary>
    public class GridHDFDescription
    {
        public IEnumerable<string> MapingElemnts { get; set; }
        public bool Is3D { get; set; }
        public int NumberLayers { get; set; }
    }
}
