/*
 * Replaces the base layer's single points with filled circles of a fixed pixel radius, each drawn
 * in its particle's colour.
 */
using System.Collections.Generic;
using devDept.Eyeshot;
using Galretor.Maps.Base.Geometries;
using OpenGL;

namespace Galretor.Maps.Base.Layers.FieldLayers
{
    /// <summary>The particles drawn as filled circles of Radius screen pixels.</summary>
    public class LagrangeanPointLayer : LagrangeanLayer
    {
        private GLHelper glHelper = new GLHelper();

        public LagrangeanPointLayer()
        {
            Radius = 2;
        }

        public double Radius { get; set; }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
            for (int i = 0; i < Points.Length; i++)
            {
                gl.PushMatrix();
                gl.Translated(Points[i].X, Points[i].Y, 0);
                // Scaling after translating keeps the circle centred on the particle while Radius
                // stays in pixels: the default of 2 spans 4 pixels across at any zoom.
                gl.Scaled(screenToWorld, screenToWorld, 1);
                gl.Color3ub(PointColors[i].R, PointColors[i].G, PointColors[i].B);
                glHelper.DrawCircleFull(0, 0, Radius, 0, 30, 30);
                gl.PopMatrix();
            }
        }
    }
}
