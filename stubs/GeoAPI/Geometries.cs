// A small working replacement of the GeoAPI library (the geometry interfaces of NetTopologySuite 1.x):
// only the members this program calls. GisSharpBlog.NetTopologySuite (stubs/) implements them.
namespace GeoAPI.Geometries
{
    public interface ICoordinate
    {
        double X { get; set; }
        double Y { get; set; }
    }

    public interface IGeometry
    {
        ICoordinate Coordinate { get; }
        double Distance(IGeometry g);
    }

    public interface IPoint : IGeometry
    {
        double X { get; set; }
        double Y { get; set; }
    }

    public interface ILineString : IGeometry
    {
    }
}
