using System.Drawing;
using OpenGL;

namespace Galretor.Maps.Base.Layers.FieldLayers
{
    /// <summary>
    /// A scalar field layer shaded smoothly: each corner takes the colour of the mean value of the drawn cells
    /// around it, and gl blends the colours across the cell.
    /// </summary>
    public class ScalarFieldLayerInterpolated : ScalarFieldLayer
    {
        protected override void DrawCell(int i, int j)
        {
            Color first = ColorProvider.GetColor((float)CornerValue(i, j));
            gl.Color3ub(first.R, first.G, first.B);
            gl.Begin(gl.QUADS);
            ShadedCorner(i, j, 0, 0);
            ShadedCorner(i, j, 0, 1);
            ShadedCorner(i, j, 1, 1);
            ShadedCorner(i, j, 1, 0);
            gl.End();
        }

        private void ShadedCorner(int i, int j, int u, int w)
        {
            Color c = ColorProvider.GetColor((float)CornerValue(i + u, j + w));
            gl.Color3ub(c.R, c.G, c.B);
            Corner(i, j, u, w);
        }

        /// <summary>The mean value of the drawn cells that share corner (i, j).</summary>
        protected double CornerValue(int i, int j)
        {
            double[,] data = provider.Data;
            double sum = 0;
            int count = 0;
            for (int a = i - 1; a <= i; a++)
                for (int b = j - 1; b <= j; b++)
                    if (a >= 0 && b >= 0 && a < data.GetLength(0) && b < data.GetLength(1) && IsDrawn(a, b))
                    {
                        sum += data[a, b];
                        count++;
                    }
            return sum / count;
        }
    }
}
