// A small working replacement of the NetTopologySuite 1.x geometries (GisSharpBlog.NetTopologySuite):
// only the members this program calls. Distance hands on to NetTopologySuite 2.x. Serializable,
// because BinaryFormatter writes the geometries that the domain classes hold.
using System;
using System.Linq;
using GeoAPI.Geometries;
using Nts = global::NetTopologySuite.Geometries;

namespace GisSharpBlog.NetTopologySuite.Geometries
{
    [Serializable]
    public class Coordinate : ICoordinate
    {
        public Coordinate()
        {
        }

        public Coordinate(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }

        internal Nts.Coordinate ToNts()
        {
            return new Nts.Coordinate(X, Y);
        }
    }

    [Serializable]
    public abstract class Geometry : IGeometry
    {
        public abstract ICoordinate Coordinate { get; }

        internal abstract Nts.Geometry ToNts();

        /// <summary>The shortest distance between the two geometries, in their own units.</summary>
        public double Distance(IGeometry g)
        {
            return ToNts().Distance(((Geometry)g).ToNts());
        }
    }

    [Serializable]
    public class Point : Geometry, IPoint
    {
        private readonly Coordinate coordinate;

        public Point(double x, double y)
        {
            coordinate = new Coordinate(x, y);
        }

        public Point(ICoordinate coordinate)
            : this(coordinate.X, coordinate.Y)
        {
        }

        public double X { get { return coordinate.X; } set { coordinate.X = value; } }
        public double Y { get { return coordinate.Y; } set { coordinate.Y = value; } }

        public override ICoordinate Coordinate { get { return coordinate; } }

        internal override Nts.Geometry ToNts()
        {
            return new Nts.Point(coordinate.ToNts());
        }
    }

    [Serializable]
    public class LineString : Geometry, ILineString
    {
        private readonly Coordinate[] coordinates;

        public LineString(ICoordinate[] points)
        {
            coordinates = points.Select(c => new Coordinate(c.X, c.Y)).ToArray();
        }

        /// <summary>The first vertex, or null for an empty line.</summary>
        public override ICoordinate Coordinate { get { return coordinates.FirstOrDefault(); } }

        internal override Nts.Geometry ToNts()
        {
            return new Nts.LineString(coordinates.Select(c => c.ToNts()).ToArray());
        }
    }
}
