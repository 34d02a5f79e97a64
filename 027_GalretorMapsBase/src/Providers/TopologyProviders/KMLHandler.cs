using System.Drawing;

namespace Galretor.Maps.Base.Providers.TopologyProviders
{
    /// <summary>
    /// Kml local storage for geometry types
    /// </summary>
    public struct KmlPoint
    {
        /// <summary>
        /// The geometry
        /// </summary>
        public string point;
        /// <summary>
        /// The gometry color
        /// </summary>
        public Color color;
    }
    /// <summary>
    /// Kml local storage for geometry types
    /// </summary>
    public struct KmlLine
    {
        /// <summary>
        /// The geometry
        /// </summary>
        public string line;
        /// <summary>
        /// The gometry color
        /// </summary>
        public Color color;
    }
    /// <summary>
    /// Kml local storage for geometry types
    /// </summary>
    public struct KmlPolygon
    {
        /// <summary>
        /// The geometry
        /// </summary>
        public string polygon;
        /// <summary>
        /// The gometry color
        /// </summary>
        public Color color;
    }
    /// <summary>
    /// Geometry types available in the layer symbology
    /// </summary>
    public enum KMLStyleType
    {
        /// <summary>
        /// Point
        /// </summary>
        Point,
        /// <summary>
        /// Line
        /// </summary>
        Line,
        /// <summary>
        /// Polygon
        /// </summary>
        Polygon
    }
}
