/*
 * Draws each TCV item as a symbol in an Eyeshot point-cloud entity, taking its sizes from a shared
 * FCVGeometry. The constructor sets one vertex per item at its X,Y with z = 0. For every item,
 * Draw translates to the item's position and scales so the sizes stay in screen units. It then
 * draws a bow-tie with a T-shaped mark above it.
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
    public class TCVEntity : PointCloud
    {
        IList<TCV> containedValve;
        FCVGeometry fcvGeometry;

        public TCVEntity(IList<TCV> valve, FCVGeometry geometry) : base(new List<Point3D>()
          { 
            new Point3D(0,0,0),}
        )
        {
            containedValve = valve;
            this.fcvGeometry = geometry;
            // The base constructor's single origin point is overwritten here, so the vertex count
            // equals the item count.
            base.Vertices = containedValve.Select(p => new Point3D(p.Geometry.X, p.Geometry.Y, 0)).ToArray();
        }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
            for (int i = 0; i < containedValve.Count; i++)
            {
                gl.Color3ub(containedValve[i].Color.R, containedValve[i].Color.G, containedValve[i].Color.B);
                // Each iteration pushes the matrix and pops it at the end, so one item's translate
                // and scale never reach the next item.
                gl.PushMatrix();
                
                gl.Translated(containedValve[i].Geometry.X , containedValve[i].Geometry.Y , 0);
                // Because the scale comes after the translate, TriangleWidth and TriangleHeigth
                // are sizes in screen units, not world units.
                gl.Scaled(screenToWorld , screenToWorld , 1);
                
                gl.Begin((int)BeginMode.Triangles);
                new Point3D(0, 0, 0).DrawGL();
                // Filled left triangle with its apex on the position; width 4 and height 3 give
                // (0,0), (-4,-3), (-4,3).
                new Point3D(0 - fcvGeometry.TriangleWidth, 0 - fcvGeometry.TriangleHeigth, 0).DrawGL();
                new Point3D(0 - fcvGeometry.TriangleWidth, 0 + fcvGeometry.TriangleHeigth, 0).DrawGL();
                gl.End();
               
                gl.Begin((int)BeginMode.LineLoop);
                // Outlined right triangle, the mirror image of the filled one.
                new Point3D(0, 0, 0).DrawGL();
                new Point3D(0 + fcvGeometry.TriangleWidth, 0 + fcvGeometry.TriangleHeigth, 0).DrawGL();
                new Point3D(0 + fcvGeometry.TriangleWidth, 0 - fcvGeometry.TriangleHeigth, 0).DrawGL();
                gl.End();

                // Lines takes its vertices in pairs. The first pair is a vertical stem from the
                // position up to TriangleHeigth, and the second is a bar across the top from
                // -TriangleWidth to +TriangleWidth.
                gl.Begin((int)BeginMode.Lines);
                new Point3D(0, 0, 0).DrawGL();
                new Point3D(0, 0 + fcvGeometry.TriangleHeigth, 0).DrawGL();
                new Point3D(0 - fcvGeometry.TriangleWidth, 0 + fcvGeometry.TriangleHeigth, 0).DrawGL();
                new Point3D(0 + fcvGeometry.TriangleWidth, 0 + fcvGeometry.TriangleHeigth, 0).DrawGL();
                gl.End();

                gl.PopMatrix();
            }
        }
    }


}
