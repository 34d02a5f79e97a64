using System.Drawing;
using OpenGL;

namespace Galretor.Maps.Base.Layers.FieldLayers
{
    /// <summary>A scalar field drawn as one coloured point at the centre of each cell.</summary>
    public class ScalarFieldPointLayer : ScalarFieldLayer
    {
        protected override void DrawCell(int i, int j)
        {
            Color c = CellColors[i, j];
            gl.Color3ub(c.R, c.G, c.B);
            gl.Begin(gl.POINTS);
            Corner(i, j, 0.5, 0.5);
            gl.End();
        }
    }
}
