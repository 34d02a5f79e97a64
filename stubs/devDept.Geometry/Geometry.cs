// Plain stand-in of the devDept Eyeshot geometry types: the values the map code reads and
// writes, Point3D.DrawGL handing the vertex to the recording OpenGL.gl.
using System;

namespace devDept.Geometry
{
    [Serializable]
    public class Point2D
    {
        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    [Serializable]
    public class Point3D
    {
        public Point3D(double x, double y)
            : this(x, y, 0)
        {
        }

        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public void DrawGL()
        {
            OpenGL.gl.Vertex3d(X, Y, Z);
        }

        public static double Distance(Point3D p1, Point3D p2)
        {
            double dx = p1.X - p2.X, dy = p1.Y - p2.Y, dz = p1.Z - p2.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }

    [Serializable]
    public class IndexTriangle
    {
        public IndexTriangle(int v1, int v2, int v3)
        {
            V1 = v1;
            V2 = v2;
            V3 = v3;
        }

        public int V1 { get; set; }
        public int V2 { get; set; }
        public int V3 { get; set; }
    }

    [Serializable]
    public class Quaternion
    {
        public Quaternion(double x, double y, double z, double w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double W { get; set; }
    }

    /// <summary>A plane through Origin spanned by the unit directions AxisX and AxisY.</summary>
    [Serializable]
    public class Plane
    {
        public static readonly Plane XY = new Plane(new Point3D(0, 0, 0), new Point3D(1, 0, 0), new Point3D(0, 1, 0));

        public Plane(Point3D origin, Point3D axisX, Point3D axisY)
        {
            Origin = origin;
            AxisX = axisX;
            AxisY = axisY;
        }

        public Point3D Origin { get; private set; }
        public Point3D AxisX { get; private set; }
        public Point3D AxisY { get; private set; }
    }
}
