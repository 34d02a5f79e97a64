// Plain stand-in of the devDept Eyeshot renderer's scene types: layers, the camera and the
// character data the draw calls pass along. Nothing is rendered.
using System;
using System.Drawing;
using devDept.Geometry;

namespace devDept.Eyeshot
{
    /// <summary>Glyph data the renderer hands to Draw; the code only passes it on.</summary>
    public class CharData
    {
    }

    public class Layer
    {
        public Layer(string name)
        {
            Name = name;
            Visible = true;
            Color = Color.Black;
        }

        public string Name { get; set; }
        public bool Visible { get; set; }
        public Color Color { get; set; }
    }

    public enum cameraProjectionType
    {
        Orthographic,
        Perspective
    }

    /// <summary>
    /// Looks at Target from Distance along the view axis turned by Rotation. Screen units are
    /// world units times ZoomFactor (orthographic), or times FocalLength / depth as well
    /// (perspective); the screen origin is the target. UnProject inverts Project.
    /// </summary>
    [Serializable]
    public class Camera
    {
        public Camera(Point3D target, double distance, Quaternion rotation, cameraProjectionType projectionMode, double focalLength, double zoomFactor)
        {
            Target = target;
            Distance = distance;
            Rotation = rotation;
            ProjectionMode = projectionMode;
            FocalLength = focalLength;
            ZoomFactor = zoomFactor;
        }

        public Point3D Target { get; set; }
        public double Distance { get; set; }
        public Quaternion Rotation { get; set; }
        public cameraProjectionType ProjectionMode { get; set; }
        public double FocalLength { get; set; }
        public double ZoomFactor { get; set; }

        public void Project(double x, double y, double z, out double sx, out double sy, out double sz)
        {
            double[] v = Rotate(x - Target.X, y - Target.Y, z - Target.Z, true);
            double scale = Scale(v[2]);
            sx = v[0] * scale;
            sy = v[1] * scale;
            sz = v[2];
        }

        public void UnProject(double sx, double sy, double sz, out double x, out double y, out double z)
        {
            double scale = Scale(sz);
            double[] p = Rotate(sx / scale, sy / scale, sz, false);
            x = p[0] + Target.X;
            y = p[1] + Target.Y;
            z = p[2] + Target.Z;
        }

        double Scale(double depth)
        {
            if (ProjectionMode == cameraProjectionType.Perspective)
                return ZoomFactor * FocalLength / (Distance - depth);
            return ZoomFactor;
        }

        // Turns a vector by the inverse rotation (world to view) or by the rotation (view to world).
        double[] Rotate(double x, double y, double z, bool inverse)
        {
            Quaternion q = Rotation ?? new Quaternion(0, 0, 0, 1);
            double n = Math.Sqrt(q.X * q.X + q.Y * q.Y + q.Z * q.Z + q.W * q.W);
            if (n == 0)
                return new[] { x, y, z };
            double qx = q.X / n, qy = q.Y / n, qz = q.Z / n, qw = q.W / n;
            if (inverse)
            {
                qx = -qx; qy = -qy; qz = -qz;
            }
            // v' = v + 2w(q x v) + 2 q x (q x v)
            double tx = 2 * (qy * z - qz * y), ty = 2 * (qz * x - qx * z), tz = 2 * (qx * y - qy * x);
            return new[]
            {
                x + qw * tx + (qy * tz - qz * ty),
                y + qw * ty + (qz * tx - qx * tz),
                z + qw * tz + (qx * ty - qy * tx)
            };
        }
    }
}

namespace devDept.Eyeshot.Translators
{
    /// <summary>The code only imports this namespace; it holds the one type a namespace needs to exist.</summary>
    public static class TranslatorsNamespace
    {
    }
}
