/*
 * Draws each FCV item as a symbol in an Eyeshot point-cloud entity. The constructor stores the
 * items and one shared FCVGeometry, and gives the entity one vertex per item at its X,Y with z =
 * 0. Draw then draws, for every item, a symbol around that item's position using immediate-mode
 * OpenGL calls.
 */
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using ValroDor.HydraulicStructures.Domain;
using OpenGL;
using devDept.Eyeshot.Translators;
using devDept.Eyeshot;
namespace Galretor.Maps.Base.Geometries
{
    public class FCVEntity : PointCloud
    {
        IList<FCV> containedValve;
        FCVGeometry fcvGeometry;

        public FCVEntity(IList<FCV> valve, FCVGeometry geometry) : base(new List<Point3D>()
          { 
            new Point3D(0,0,0),}
        )
        {
            containedValve = valve;
            this.fcvGeometry = geometry;
            // The base constructor gets a one-point list at the origin, and this line replaces it
            // with one vertex per item, in list order.
            base.Vertices = containedValve.Select(p => new Point3D(p.Geometry.X, p.Geometry.Y, 0)).ToArray();
        }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
            for (int i = 0; i < containedValve.Count; i++)
            {
                gl.Color3ub(containedValve[i].Color.R, containedValve[i].Color.G, containedValve[i].Color.B);
                // PushMatrix and PopMatrix keep each item's translate and scale from carrying over
                // to the next item.
                gl.PushMatrix();
                
                gl.Translated(containedValve[i].Geometry.X , containedValve[i].Geometry.Y , 0);
                // Scaling after translating treats the FCVGeometry sizes as screen units, so the
                // symbol keeps its on-screen size at any zoom.
                gl.Scaled(screenToWorld , screenToWorld , 1);
                
                gl.Begin((int)BeginMode.Triangles);
                new Point3D(0, 0, 0).DrawGL();
                // This is a filled triangle with its apex on the position and its base to the
                // left; width 4 and height 3 give (0,0), (-4,-3), (-4,3).
                new Point3D(0 - fcvGeometry.TriangleWidth, 0 - fcvGeometry.TriangleHeigth, 0).DrawGL();
                new Point3D(0 - fcvGeometry.TriangleWidth, 0 + fcvGeometry.TriangleHeigth, 0).DrawGL();
                gl.End();
               
                gl.Begin((int)BeginMode.LineLoop);
                // The outline mirrors the filled triangle to the right, which makes a bow-tie.
                new Point3D(0, 0, 0).DrawGL();
                new Point3D(0 + fcvGeometry.TriangleWidth, 0 + fcvGeometry.TriangleHeigth, 0).DrawGL();
                new Point3D(0 + fcvGeometry.TriangleWidth, 0 - fcvGeometry.TriangleHeigth, 0).DrawGL();
                gl.End();

                gl.Begin((int)BeginMode.LineLoop);
                // The outlined triangle has its apex on the position and opens upward, sized by
                // the Top values.
                new Point3D(0, 0, 0).DrawGL();
                new Point3D(0 - fcvGeometry.TopTriangleWidth, 0 + fcvGeometry.TopTriangleHeigth, 0).DrawGL();
                new Point3D(0 + fcvGeometry.TopTriangleWidth, 0 + fcvGeometry.TopTriangleHeigth, 0).DrawGL();
                gl.End();

                gl.PopMatrix();
            }
        }
    }


}
