/*
 * Draws every pump of a list as one entity: a circle with a trapezoid head above it, coloured from
 * the pump and scaled so the PumpGeometry sizes stay in screen pixels at any zoom.
 */
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using OpenGL;
using ValroDor.HydraulicStructures.Domain;

namespace Galretor.Maps.Base.Geometries.SWMMEnt
{
    /// <summary>SWMM pumps: a circle of the geometry's radius with the pump head on top, in each pump's colour, at a fixed pixel size.</summary>
    public class SWMMPumpEntity : PointCloud
    {
        private IList<Pump> pumps;
        private PumpGeometry pumpGeometry;
        private GLHelper glHelper = new GLHelper();

        public SWMMPumpEntity(IList<Pump> pumps, PumpGeometry geometry)
            : base(new List<Point3D> { new Point3D(0, 0, 0) })
        {
            this.pumps = pumps;
            pumpGeometry = geometry;
            // The placeholder point given to the base is replaced by one vertex per pump, in list
            // order.
            Vertices = pumps.Select(p => new Point3D(p.Geometry.X, p.Geometry.Y, 0)).ToArray();
            ColorMethod = colorMethodType.byEntity;
        }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, devDept.Eyeshot.CharData> charDefs)
        {
            double r = pumpGeometry.Radious, h = pumpGeometry.HeadHeigth;
            foreach (Pump pump in pumps)
            {
                gl.Color3ub(pump.Color.R, pump.Color.G, pump.Color.B);
                // Each pump's translate and scale is pushed and popped so it does not accumulate
                // onto the next pump.
                gl.PushMatrix();
                gl.Translated(pump.Geometry.X, pump.Geometry.Y, 0);
                // Scaling by screenToWorld turns pixel sizes into world units: a radius of 5 at 2
                // world units per pixel covers 10 units.
                gl.Scaled(screenToWorld, screenToWorld, 1);
                glHelper.DrawCirclevoid(0, 0, r, 0, 30, 30);
                gl.Begin(gl.LINE_LOOP);
                // The head is a closed trapezoid running from y = r, HeadBottomWidth wide, up to y
                // = r + h, HeadTopWidth wide, centred on x = 0.
                new Point3D(-pumpGeometry.HeadBottomWidth / 2, r, 0).DrawGL();
                new Point3D(-pumpGeometry.HeadTopWidth / 2, r + h, 0).DrawGL();
                new Point3D(pumpGeometry.HeadTopWidth / 2, r + h, 0).DrawGL();
                new Point3D(pumpGeometry.HeadBottomWidth / 2, r, 0).DrawGL();
                gl.End();
                gl.PopMatrix();
            }
        }
    }
}
