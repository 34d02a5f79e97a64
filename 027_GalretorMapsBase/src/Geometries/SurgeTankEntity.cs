/*
 * Draws each surge tank in a list as a map symbol at its X/Y position, in the tank's own colour.
 * The constructor stores the tanks, a shared SurgeTankGeometry that sizes every symbol and a
 * GLHelper for the circle, and turns the tank positions into the point cloud's vertices. Draw
 * repeats the symbol per tank and does not call the base drawing.
 */
using ValroDor.HydraulicStructures.Domain;
using OpenGL;
using System.Collections.Generic;
using System.Linq;
using devDept.Geometry;
using Point3D = devDept.Geometry.Point3D;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;

namespace Galretor.Maps.Base.Geometries
{
  /// <summary>
  /// Caixa de Nivelamento
  /// </summary>
  public class SurgeTankEntity : PointCloud
  {
    private IList<SurgeTank> containedTank;
    private SurgeTankGeometry surgeTankGeometry;
    private GLHelper glHelper;

    public SurgeTankEntity(IList<SurgeTank> res, SurgeTankGeometry geometry, GLHelper helper) :
        base(new List<Point3D> { new Point3D(0, 0, 0) })
    {
      containedTank = res;
      surgeTankGeometry = geometry;
      glHelper = helper;
      // The base constructor needs a point list, so it gets a single origin point, which is
      // replaced here by one vertex per tank at z = 0.
      Vertices = containedTank.Select(p => new Point3D(p.Geometry.X, p.Geometry.Y, 0)).ToArray();
    }

    public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
    {
      for (int i = 0; i < containedTank.Count(); i++)
      {
        gl.Color3ub(containedTank[i].Color.R, containedTank[i].Color.G, containedTank[i].Color.B);

        gl.PushMatrix();
        gl.Translated(containedTank[i].Geometry.X, containedTank[i].Geometry.Y, 0);
        // Scaling by screenToWorld puts the symbol sizes in screen units. With Width 10 and
        // screenToWorld 0.5, the half-width becomes 5 world units, so the symbol keeps its
        // on-screen size at any zoom.
        gl.Scaled(screenToWorld, screenToWorld, 1);

        //Bojo
        glHelper.DrawCirclevoid(0, 0, surgeTankGeometry.Width, 20, 41, 40);

        // Four points in a strip draw the left, top and right sides, leaving the bottom edge open.
        gl.Begin(gl.LINE_STRIP);
        new Point3D(-surgeTankGeometry.Width, - surgeTankGeometry.Heigth, 0).DrawGL();
        new Point3D(-surgeTankGeometry.Width, + surgeTankGeometry.Heigth, 0).DrawGL();
        new Point3D(+surgeTankGeometry.Width, + surgeTankGeometry.Heigth, 0).DrawGL();
        new Point3D(+surgeTankGeometry.Width, -surgeTankGeometry.Heigth, 0).DrawGL();

        //Nivel atual
        gl.End();
        gl.Begin(gl.LINES);
        new Point3D(-surgeTankGeometry.Width, +surgeTankGeometry.WaterHeigth, 0).DrawGL();
        new Point3D(+surgeTankGeometry.Width, +surgeTankGeometry.WaterHeigth, 0).DrawGL();

        //Nivel atual
        gl.End();
        gl.Begin(gl.LINES);
        new Point3D(-surgeTankGeometry.WaterWidth1, + surgeTankGeometry.WaterHeigth1, 0).DrawGL();
        new Point3D(+surgeTankGeometry.WaterWidth1, +surgeTankGeometry.WaterHeigth1, 0).DrawGL();

        gl.End();
        // A closed triangle with its apex on the water level and its base at SurfaceMarkHeigth,
        // spanning ±SurfaceMarkWidth, marks the water surface.
        gl.Begin(gl.LINE_LOOP);
        new Point3D(0, + surgeTankGeometry.WaterHeigth, 0).DrawGL();
        new Point3D(-surgeTankGeometry.SurfaceMarkWidth, + surgeTankGeometry.SurfaceMarkHeigth, 0).DrawGL();
        new Point3D(+surgeTankGeometry.SurfaceMarkWidth,  surgeTankGeometry.SurfaceMarkHeigth, 0).DrawGL();

        gl.End();

        gl.PopMatrix();
      }
    }
  }
}
