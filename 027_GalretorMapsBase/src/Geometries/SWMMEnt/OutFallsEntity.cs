/*
 * Draws each OutFall item as a filled upward triangle in an Eyeshot point-cloud entity. One
 * integer size is shared by every item, and the vertices are set one per item at its X,Y. Draw
 * sets each item's own colour before drawing its triangle.
 */
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using ValroDor.HydraulicStructures.Domain;
using OpenGL;
using devDept.Eyeshot.Translators;
using devDept.Eyeshot;
namespace Galretor.Maps.Base.Geometries.SWMMEnt
{
     class OutFallsEntity : PointCloud
    {

        IList<OutFall> containedStorageUnits;
        int outfallSize;
        GLHelper glHelper;
        /// <summary>
        /// The geometry argument is the triangle size, in screen units.
        /// </summary>
        public OutFallsEntity(IList<OutFall> pumps, int geometry) : base(new List<Point3D>()
          { 
            new Point3D(0,0,0),}
        )
        {
            containedStorageUnits = pumps;
            outfallSize = geometry;

            glHelper = new GLHelper();
            
            // Replaces the one-point origin list given to the base constructor with one vertex per
            // item.
            base.Vertices = containedStorageUnits.Select(p => new Point3D(p.Geometry.X, p.Geometry.Y, 0)).ToArray();
            base.ColorMethod = colorMethodType.byLayer;
        }
        
      
        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
            for (int i = 0; i < containedStorageUnits.Count; i++)
            {

                gl.Color3ub(containedStorageUnits[i].Color.R, containedStorageUnits[i].Color.G, containedStorageUnits[i].Color.B);
                // PushMatrix and PopMatrix keep each item's translate and scale local to that
                // item.
                gl.PushMatrix();
                gl.Translated(containedStorageUnits[i].Geometry.X , containedStorageUnits[i].Geometry.Y , 0);
                // The size is multiplied by screenToWorld, so the triangle keeps its on-screen
                // size when zooming.
                gl.Scaled((double)screenToWorld, (double)screenToWorld, 1);
                gl.Begin((int)BeginMode.Polygon);
                    // The halves use integer division that rounds toward zero: a size of 10 gives
                    // ±5, but a size of 7 gives ±3, not ±3.5.
                    new Point3D(-outfallSize/2, -outfallSize/2, 0).DrawGL();
                    new Point3D(0, +outfallSize/2, 0).DrawGL();
                    new Point3D(+outfallSize/2, -outfallSize/2, 0).DrawGL();
                gl.End();
                gl.PopMatrix();

            }
            
        }
    }

    class DividersEntity
    {
        public DividersEntity()
        { 
        }
    }
    
}
