/*
 * Draws every hydrant in a list as one Eyeshot point-cloud entity. The constructor stores the
 * hydrants, a shared geometry and a helper, and puts one vertex at each hydrant's X,Y. Draw then
 * issues raw OpenGL for each hydrant in turn: a circle of HydrantGeometry.Radious and four filled
 * quads around its centre, in the hydrant's own colour, with sizes multiplied by screenToWorld.
 */
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using ValroDor.HydraulicStructures.Domain;
using System.Drawing;

namespace Galretor.Maps.Base.Geometries
{
    public class HydrantEntity:PointCloud
    {
        private IList<Hydrant> hydrants;
        private HydrantGeometry hydrantGeometry;
        private GLHelper glHelper;

        public HydrantEntity(IList<Hydrant> hyd, HydrantGeometry geometry, GLHelper helper)
            : base(new List<devDept.Geometry.Point3D> { new devDept.Geometry.Point3D(0, 0, 0) })
        {
            hydrants = hyd;
            hydrantGeometry = geometry;
            // One vertex per hydrant at z 0, in list order; the list is read once here, so
            // hydrants added to it later are drawn by Draw but have no vertex.
            Vertices = (from p in hydrants
                        select new devDept.Geometry.Point3D(p.Geometry.X, p.Geometry.Y, 0)).ToArray();
            glHelper = helper;
        }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, devDept.Eyeshot.CharData> charDefs)
        {
            for (int i = 0; i < hydrants.Count; i++)
            {
                // The colour is set before the transform and holds for every primitive of this
                // hydrant until the next iteration sets its own.
                OpenGL.gl.Color3ub(hydrants[i].Color.R, hydrants[i].Color.G, hydrants[i].Color.B);
                
                // Push and Pop bracket each hydrant so its translate and scale don't pile onto the
                // next one; the scale leaves z at 1.
                OpenGL.gl.PushMatrix();
                OpenGL.gl.Translated(hydrants[i].Geometry.X, hydrants[i].Geometry.Y, 0);
                OpenGL.gl.Scaled(screenToWorld, screenToWorld, 1);
                
                // The circle is centred on the hydrant's local origin with radius Radious.
                glHelper.DrawCirclevoid(0, 0, hydrantGeometry.Radious, 0, 30, 30);

                // With c as CornerWidth, the quads span x -c..0 and 0..c over y -c..c, then y 0..c
                // and -c..0 over x -c..c; between them they cover the square -c..c on both axes,
                // so c 3 fills -3..3.
                OpenGL.gl.Begin(OpenGL.gl.QUADS);
                new devDept.Geometry.Point3D(-hydrantGeometry.CornerWidth, -hydrantGeometry.CornerWidth, 0).DrawGL();
                new devDept.Geometry.Point3D(-hydrantGeometry.CornerWidth, hydrantGeometry.CornerWidth, 0).DrawGL();
                new devDept.Geometry.Point3D(0, hydrantGeometry.CornerWidth, 0).DrawGL();
                new devDept.Geometry.Point3D(0, -hydrantGeometry.CornerWidth, 0).DrawGL();
                OpenGL.gl.End();

                OpenGL.gl.Begin(OpenGL.gl.QUADS);
                new devDept.Geometry.Point3D(hydrantGeometry.CornerWidth, -hydrantGeometry.CornerWidth, 0).DrawGL();
                new devDept.Geometry.Point3D(hydrantGeometry.CornerWidth, hydrantGeometry.CornerWidth, 0).DrawGL();
                new devDept.Geometry.Point3D(0, hydrantGeometry.CornerWidth, 0).DrawGL();
                new devDept.Geometry.Point3D(0, -hydrantGeometry.CornerWidth, 0).DrawGL();
                OpenGL.gl.End();

                OpenGL.gl.Begin(OpenGL.gl.QUADS);
                new devDept.Geometry.Point3D(-hydrantGeometry.CornerWidth, 0, 0).DrawGL();
                new devDept.Geometry.Point3D(-hydrantGeometry.CornerWidth, hydrantGeometry.CornerWidth, 0).DrawGL();
                new devDept.Geometry.Point3D(hydrantGeometry.CornerWidth, hydrantGeometry.CornerWidth, 0).DrawGL();
                new devDept.Geometry.Point3D(hydrantGeometry.CornerWidth, 0, 0).DrawGL();
                OpenGL.gl.End();

                OpenGL.gl.Begin(OpenGL.gl.QUADS);
                new devDept.Geometry.Point3D(-hydrantGeometry.CornerWidth,0 , 0).DrawGL();
                new devDept.Geometry.Point3D(hydrantGeometry.CornerWidth,0 , 0).DrawGL();
                new devDept.Geometry.Point3D(hydrantGeometry.CornerWidth, -hydrantGeometry.CornerWidth, 0).DrawGL();
                new devDept.Geometry.Point3D(-hydrantGeometry.CornerWidth, -hydrantGeometry.CornerWidth, 0).DrawGL();
                OpenGL.gl.End();

                OpenGL.gl.PopMatrix();
            }
        }
    }
}
