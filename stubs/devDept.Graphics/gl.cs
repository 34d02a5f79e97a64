// Plain stand-in of the OpenGL wrapper that ships with the devDept Eyeshot renderer. No window
// and no GPU: gl records every primitive (mode, colour and vertices, moved by the current
// Translated/Scaled matrix) in Drawn, so draw code runs and what it drew can be checked.
using System.Collections.Generic;

namespace OpenGL
{
    public enum BeginMode
    {
        Points = 0,
        Lines = 1,
        LineLoop = 2,
        LineStrip = 3,
        Triangles = 4,
        Quads = 7,
        Polygon = 9
    }

    /// <summary>One recorded glBegin/glEnd block; Vertices hold x, y, z after the matrix.</summary>
    public class Primitive
    {
        public int Mode;
        public byte R, G, B;
        public readonly List<double[]> Vertices = new List<double[]>();
    }

    public static class gl
    {
        public const int POINTS = 0, LINES = 1, LINE_LOOP = 2, LINE_STRIP = 3, TRIANGLES = 4, QUADS = 7, POLYGON = 9;
        public const int GL_POINTS = 0, GL_LINES = 1, GL_LINE_LOOP = 2, GL_LINE_STRIP = 3, GL_TRIANGLES = 4, GL_QUADS = 7, GL_POLYGON = 9;
        public const int GL_NORMALIZE = 0x0BA1;

        public static readonly List<Primitive> Drawn = new List<Primitive>();
        public static readonly HashSet<int> Enabled = new HashSet<int>();

        // The matrix as scale then offset per axis: world = local * scale + offset.
        static double[] matrix = { 1, 1, 1, 0, 0, 0 };
        static readonly Stack<double[]> stack = new Stack<double[]>();
        static byte r, g, b;
        static Primitive current;

        public static void Reset()
        {
            Drawn.Clear();
            Enabled.Clear();
            stack.Clear();
            matrix = new double[] { 1, 1, 1, 0, 0, 0 };
            current = null;
        }

        public static void Color3ub(byte red, byte green, byte blue)
        {
            r = red; g = green; b = blue;
        }

        public static void PushMatrix()
        {
            stack.Push((double[])matrix.Clone());
        }

        public static void PopMatrix()
        {
            matrix = stack.Pop();
        }

        public static void Translated(double x, double y, double z)
        {
            matrix[3] += x * matrix[0];
            matrix[4] += y * matrix[1];
            matrix[5] += z * matrix[2];
        }

        public static void Scaled(double x, double y, double z)
        {
            matrix[0] *= x;
            matrix[1] *= y;
            matrix[2] *= z;
        }

        public static void Begin(int mode)
        {
            current = new Primitive { Mode = mode, R = r, G = g, B = b };
        }

        public static void Vertex3d(double x, double y, double z)
        {
            if (current != null)
                current.Vertices.Add(new[] { x * matrix[0] + matrix[3], y * matrix[1] + matrix[4], z * matrix[2] + matrix[5] });
        }

        public static void End()
        {
            if (current != null)
                Drawn.Add(current);
            current = null;
        }

        public static void Enable(int cap)
        {
            Enabled.Add(cap);
        }

        public static void Disable(int cap)
        {
            Enabled.Remove(cap);
        }
    }
}

namespace devDept.Graphics
{
    /// <summary>The code only imports this namespace; it holds the one type a namespace needs to exist.</summary>
    public static class GraphicsNamespace
    {
    }
}
