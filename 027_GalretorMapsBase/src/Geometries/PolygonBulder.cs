using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Eyeshot.Triangulation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galretor.Maps.Base.Geometries
{
  /// <summary>
  /// Contêiner para os dados de poligonais
  /// </summary>
  public class PolygonBulder
  {
    private static PolygonBulder current;
    /// <summary>
    /// Created on first access. The private constructor makes Current the only way to get an
    /// instance.
    /// </summary>
    public static PolygonBulder Current
    {
      get
      {
        if (current == null) current = new PolygonBulder();
        return current;
      }
    }

    private PolygonBulder()
    {
    }

    public Mesh BuildPolygon(LinearPath outerRing, IList<LinearPath> holes)
    {
      // loops holds the hole rings, which are left out of the triangulation.
      var loops = new List<IList<Point2D>>();
      if (holes != null)
        foreach (var hole in holes)
          loops.Add(hole.Vertices.Select(v => new Point2D(v.X, v.Y)).ToList());

      //Recupera os pontos do poligono para montar a malha
      var delau = new Delaunay(null, outerRing.Vertices, loops, true);
      Point2D[] pts;
      devDept.Geometry.IndexTriangle[] tria;
      delau.Triangulate(out pts, out tria);
      var meshPoints = new Point3D[pts.Length];
      // Triangulation works in 2D, so the points are lifted to z = 0.
      meshPoints = pts.Select(p => new Point3D(p.X, p.Y, 0)).ToArray();
      var meshObject = new Mesh();
      Mesh mesh = null;
      //Monta o elemento do TIN
      try
      {
        // If Mesh construction throws, the exception is swallowed and null is returned. Callers
        // must handle a null mesh.
        mesh = new Mesh(meshPoints, tria);
      }
      catch (Exception)
      {
      }

      return mesh;
    }
  }
}
