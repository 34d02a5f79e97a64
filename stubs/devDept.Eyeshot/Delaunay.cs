// Plain stand-in of the devDept Eyeshot triangulation: the boundary polygon (with its holes) is
// triangulated by NetTopologySuite, and the triangles are handed back as indices into the
// boundary and hole points.
using System.Collections.Generic;
using System.Linq;
using devDept.Geometry;
using NetTopologySuite.Geometries;
using NetTopologySuite.Triangulate.Polygon;

namespace devDept.Eyeshot.Triangulation
{
    public class Delaunay
    {
        readonly IList<Point2D> boundary;
        readonly IList<IList<Point2D>> holes;

        public Delaunay(object owner, IList<Point3D> boundary, IList<IList<Point2D>> holes, bool closed)
        {
            this.boundary = boundary.Select(p => new Point2D(p.X, p.Y)).ToList();
            this.holes = holes ?? new List<IList<Point2D>>();
        }

        public void Triangulate(out Point2D[] points, out IndexTriangle[] triangles)
        {
            var factory = new GeometryFactory();
            var rings = new[] { boundary }.Concat(holes).Select(r => Open(r)).ToList();
            points = rings.SelectMany(r => r).ToArray();
            var index = new Dictionary<Coordinate, int>();
            for (int i = 0; i < points.Length; i++)
            {
                var c = new Coordinate(points[i].X, points[i].Y);
                if (!index.ContainsKey(c))
                    index[c] = i;
            }
            var linear = rings.Select(r => factory.CreateLinearRing(
                r.Concat(new[] { r[0] }).Select(p => new Coordinate(p.X, p.Y)).ToArray())).ToList();
            var polygon = factory.CreatePolygon(linear[0], linear.Skip(1).ToArray());
            var result = PolygonTriangulator.Triangulate(polygon);
            var found = new List<IndexTriangle>();
            for (int i = 0; i < result.NumGeometries; i++)
            {
                Coordinate[] c = result.GetGeometryN(i).Coordinates;
                found.Add(new IndexTriangle(index[c[0]], index[c[1]], index[c[2]]));
            }
            triangles = found.ToArray();
        }

        // The rings without a repeated closing point.
        static IList<Point2D> Open(IList<Point2D> ring)
        {
            int n = ring.Count;
            if (n > 1 && ring[0].X == ring[n - 1].X && ring[0].Y == ring[n - 1].Y)
                n--;
            return ring.Take(n).ToList();
        }
    }
}
