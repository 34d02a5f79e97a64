using System.Drawing;
using OpenGL;

namespace Galretor.Maps.Base.Layers.FieldLayers
{
    /// <summary>
    /// Like ScalarFieldLayerInterpolatedNoLand, but the values themselves are interpolated: each water cell is cut
    /// into Divisions x Divisions quads, each coloured by the bilinear value of the corner values at its centre.
    /// </summary>
    public class ScalarFieldLayerBilinearInterpolatedNoLand : ScalarFieldLayerInterpolatedNoLand
    {
        private const int Divisions = 4;

        protected override void DrawCell(int i, int j)
        {
            double v00 = CornerValue(i, j), v01 = CornerValue(i, j + 1);
            double v10 = CornerValue(i + 1, j), v11 = CornerValue(i + 1, j + 1);
            for (int a = 0; a < Divisions; a++)
                for (int b = 0; b < Divisions; b++)
                {
                    double u = (a + 0.5) / Divisions, w = (b + 0.5) / Divisions;
                    Color c = ColorProvider.GetColor((float)((1 - u) * ((1 - w) * v00 + w * v01) + u * ((1 - w) * v10 + w * v11)));
                    gl.Color3ub(c.R, c.G, c.B);
                    gl.Begin(gl.QUADS);
                    Corner(i, j, (double)a / Divisions, (double)b / Divisions);
                    Corner(i, j, (double)a / Divisions, (double)(b + 1) / Divisions);
                    Corner(i, j, (double)(a + 1) / Divisions, (double)(b + 1) / Divisions);
                    Corner(i, j, (double)(a + 1) / Divisions, (double)b / Divisions);
                    gl.End();
                }
        }
    }
}
