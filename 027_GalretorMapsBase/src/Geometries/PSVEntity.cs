/*
 * Draws valve symbols for a list of valves as a single point-cloud entity. The constructor turns
 * each valve position into a flat vertex. Draw then repeats a fixed shape of two triangles and a
 * rectangle at every position, using each valve's own colour and the sizes from the shared
 * PRValveGeometry.
 */
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Eyeshot;
using ValroDor.HydraulicStructures.Domain;
using System.Collections;
using OpenGL;
using System.Drawing;

namespace Galretor.Maps.Base.Geometries
{
    public class PSVEntity : PointCloud
    {

        IList<PSV> containedValve;
        PRValveGeometry prvGeometry;
       
        /// <summary>
        /// The base needs a point list, so a single dummy origin is passed and then replaced by one
        /// vertex per valve at z = 0.
        /// </summary>
        public PSVEntity(IList<PSV> valve, PRValveGeometry geometry)
            : base(new List<Point3D>() { new Point3D(0,0,0) })
        {
            containedValve = valve;
            prvGeometry = geometry;
            Vertices = containedValve.Select(p => new Point3D(p.Geometry.X, p.Geometry.Y, 0)).ToArray();  
        }   
      
        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
            for (int i = 0; i < containedValve.Count;i++ )
            {
                gl.Color3ub(containedValve[i].Color.R, containedValve[i].Color.G, containedValve[i].Color.B);

                gl.PushMatrix();
                {
                    gl.Translated(containedValve[i].Geometry.X, containedValve[i].Geometry.Y, 0);
                    // Scaling by screenToWorld makes the PRValveGeometry sizes screen-relative, so
                    // the symbol keeps its apparent size while zooming; with TriangleWidth 5 and
                    // screenToWorld 0.5 the triangles reach 2.5 world units from the valve.
                    gl.Scaled(screenToWorld, screenToWorld, 1d);
                    gl.Begin(gl.GL_TRIANGLES);
                    new Point3D(0, 0, 0).DrawGL();
                    new Point3D(0 - prvGeometry.TriangleWidth, 0 - prvGeometry.TriangleHeigth, 0).DrawGL();
                    new Point3D(0 - prvGeometry.TriangleWidth, 0 + prvGeometry.TriangleHeigth, 0).DrawGL();                    
                    gl.End();


                    gl.Begin(gl.GL_LINE_LOOP);
                    new Point3D(0, 0, 0).DrawGL();
                    new Point3D(0 + prvGeometry.TriangleWidth, 0 + prvGeometry.TriangleHeigth, 0).DrawGL();
                    new Point3D(0 + prvGeometry.TriangleWidth, 0 - prvGeometry.TriangleHeigth, 0).DrawGL();                  
                    gl.End();

                    gl.Begin(gl.GL_LINE_LOOP);
                    new Point3D(0, 0, 0).DrawGL();
                    new Point3D(0 , 0 + prvGeometry.SquareHeigth, 0).DrawGL();
                    new Point3D(0 - prvGeometry.SquareWidth, 0 + prvGeometry.SquareHeigth, 0).DrawGL();
                    new Point3D(0 - prvGeometry.SquareWidth, 0, 0).DrawGL();
                    gl.End();




                } gl.PopMatrix();

            }    


        }
    }
}
