using System;
using OpenGL;

namespace Galretor.Maps.Base.Geometries
{
    /// <summary>
    /// Draws circles through gl. A circle is cut into `segments` equal steps; the arc runs from step `first` to step
    /// `last` (0, 30, 30 is a whole circle; 20, 41, 40 the lower half).
    /// </summary>
    public class GLHelper
    {
        /// <summary>The outline of the arc.</summary>
        public void DrawCirclevoid(double x, double y, double radius, int first, int last, int segments)
        {
            drawArc(gl.LINE_STRIP, x, y, radius, first, last, segments);
        }

        /// <summary>The arc filled.</summary>
        public void DrawCircleFull(double x, double y, double radius, int first, int last, int segments)
        {
            drawArc(gl.POLYGON, x, y, radius, first, last, segments);
        }

        private static void drawArc(int mode, double x, double y, double radius, int first, int last, int segments)
        {
            gl.Begin(mode);
            for (int i = first; i <= last; i++)
            {
                double angle = 2 * Math.PI * i / segments;
                gl.Vertex3d(x + radius * Math.Cos(angle), y + radius * Math.Sin(angle), 0);
            }
            gl.End();
        }
    }
}
