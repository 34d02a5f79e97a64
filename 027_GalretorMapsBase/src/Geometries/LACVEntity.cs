/*
 * Draws each LACValve item as a symbol in an Eyeshot point-cloud entity. The constructor stores
 * the items and one shared LACVGeometry, and sets one vertex per item at its X,Y with z = 0. Draw
 * builds each symbol with OpenGL: a bow-tie of two triangles, with an open rectangle above it.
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
    public class LACVEntity : PointCloud
    {
        IList<LACValve> containedValve;
        LACVGeometry lacvGeometry;

        public LACVEntity(IList<LACValve> valve, LACVGeometry geometry) : base(new List<Point3D>()
          { 
            new Point3D(0,0,0),}
        )
        {
            containedValve = valve;
            this.lacvGeometry = geometry;
            // The one-point origin list passed to the base constructor is replaced here by one
            // vertex per item, in list order.
            base.Vertices = containedValve.Select(p => new Point3D(p.Geometry.X, p.Geometry.Y, 0)).ToArray();
        }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
            for (int i = 0; i < containedValve.Count; i++)
            {
                gl.Color3ub(containedValve[i].Color.R, containedValve[i].Color.G, containedValve[i].Color.B);
                // The push and pop around each item stop its translate and scale from piling up
                // across loop iterations.
                gl.PushMatrix();
                gl.Translated(containedValve[i].Geometry.X , containedValve[i].Geometry.Y , 0);
                // Sizes in LACVGeometry count as screen units, because the scale by screenToWorld
                // comes after the move to the item's world position.
                gl.Scaled(screenToWorld , screenToWorld , 1);
                gl.Begin((int)BeginMode.Triangles);
                    new Point3D(0, 0, 0).DrawGL();
                    // Filled left half of the bow-tie: the apex is at the position and the base is
                    // at x = -TriangleWidth.
                    new Point3D(0 - lacvGeometry.TriangleWidth, 0 - lacvGeometry.TriangleHeigth, 0).DrawGL();
                    new Point3D(0 - lacvGeometry.TriangleWidth, 0 + lacvGeometry.TriangleHeigth, 0).DrawGL();
                gl.End();
               
                gl.Begin((int)BeginMode.LineLoop);
                    // Outline of the right half, mirrored across the apex.
                    new Point3D(0, 0, 0).DrawGL();
                    new Point3D(0 + lacvGeometry.TriangleWidth, 0 + lacvGeometry.TriangleHeigth, 0).DrawGL();
                    new Point3D(0 + lacvGeometry.TriangleWidth, 0 - lacvGeometry.TriangleHeigth, 0).DrawGL();
                gl.End();

                // LineStrip, unlike LineLoop, does not join the last vertex back to the first, so
                // the rectangle has no bottom edge.
                gl.Begin((int)BeginMode.LineStrip);
                    // With RectangleWidth 5, bottom 2 and top 6, the path runs (-5,2) to (-5,6) to
                    // (5,6) to (5,2).
                    new Point3D(0 - lacvGeometry.RectangleWidth, 0 + lacvGeometry.RectangleBottomHeigth, 0).DrawGL();
                    new Point3D(0 - lacvGeometry.RectangleWidth, 0 + lacvGeometry.RectangleHeigth, 0).DrawGL();
                    new Point3D(0 + lacvGeometry.RectangleWidth, 0 + lacvGeometry.RectangleHeigth, 0).DrawGL();
                    new Point3D(0 + lacvGeometry.RectangleWidth, 0 + lacvGeometry.RectangleBottomHeigth, 0).DrawGL();
                gl.End();

                gl.PopMatrix();
            }
        }
    }


   
    
}
