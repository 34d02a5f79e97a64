using System;

namespace Galretor.Maps.Base.Providers.TopologyProviders
{
    /// <summary>
    /// Enum representing the Shape geometries types
    /// http://webhelp.esri.com/arcgisdesktop/9.3/index.cfm?TopicName=Shapefile_file_extensions
    /// </summary>
    public enum ShapeType
    {
        /// <summary>
        /// Null geometry
        /// </summary>
        Null = 0,
        /// <summary>
        ///  Point geometry
        /// </summary>
        Point = 1,
        /// <summary>
        /// Polyline geometry
        /// </summary>
        PolyLine = 3,
        /// <summary>
        /// Polygon geometry
        /// </summary>
        Polygon = 5,
        /// <summary>
        /// Multipoint geometry
        /// </summary>
        Multipoint = 8,
        /// <summary>
        /// 3-D point
        /// </summary>
        PointZ = 11,
        /// <summary>
        /// 3-D polyline geometry
        /// </summary>
        PolyLineZ = 13,
        /// <summary>
        /// 3-D polygon geometry
        /// </summary>
        PolygonZ = 15,
        /// <summary>
        /// 3-D multipoint geometry
        /// </summary>
        MultiPointZ = 18,
        /// <summary>
        /// Point with m values geometry
        /// </summary>
        PointM = 21,
        /// <summary>
        /// Polyline with m values geometry
        /// </summary>
        PolyLineM = 23,
        /// <summary>
        /// Polygon with m values geometry
        /// </summary>
        PolygonM = 25,
        /// <summary>
        /// Multipoint with m values geometry
        /// </summary>
        MultiPointM = 28,
        /// <summary>
        /// Multipatch geometry
        /// </summary>
        MultiPatch = 31
    }
}
