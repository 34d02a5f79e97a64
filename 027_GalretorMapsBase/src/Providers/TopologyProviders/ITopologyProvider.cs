using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace Galretor.Maps.Base.Providers.TopologyProviders
{
    /// <summary>
    /// Provider to hadle topology related entities
    /// </summary>
    public interface ITopologyProvider : IProvider
    {
        /// <summary>
        /// The list of polygons (Mesh)
        /// </summary>
        IList<Mesh> Polygons2D { get; }
        /// <summary>
        /// List of lines (linear paths)
        /// </summary>
        IList<LinearPath> Lines { get; }
        /// <summary>
        /// List of points
        /// </summary>
        IList<Point3D> Points { get; }
        /// <summary>
        /// The file the topology was read from
        /// </summary>
        string ProjectionFile { get; }
    }
}
