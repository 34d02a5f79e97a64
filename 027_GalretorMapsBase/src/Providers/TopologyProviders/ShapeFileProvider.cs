/*
 * Loads a shapefile through the native ShapeLib calls and sorts its records into lines,
 * triangulated polygons and points. UpdateProviderSource opens the file, reads each record into an
 * SHPObject and frees it again. readShape copies the vertex and part-start arrays out of native
 * memory and cuts them into parts. Each part is then routed by shape type. Results are appended to
 * the lists, and Z is always set to 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using Galretor.Maps.Base.Geometries;
using MapTools;

namespace Galretor.Maps.Base.Providers.TopologyProviders
{
    /// <summary>
    /// Reads a shapefile through ShapeLib: point and multipoint shapes give Points, each part of a polyline a line,
    /// each ring of a polygon a triangulated polygon.
    /// </summary>
    public class ShapeFileProvider : ITopologyProvider
    {
        public IList<Mesh> Polygons2D { get; private set; }
        public IList<LinearPath> Lines { get; private set; }
        public IList<Point3D> Points { get; private set; }
        public string ProjectionFile { get; private set; }

        public ShapeFileProvider()
        {
            Polygons2D = new List<Mesh>();
            Lines = new List<LinearPath>();
            Points = new List<Point3D>();
        }

        public void UpdateProviderSource(string fileName)
        {
            ProjectionFile = fileName;
            // Opens the file read-only; a zero handle means it could not be opened.
            IntPtr hSHP = ShapeLib.SHPOpen(fileName, "rb");
            if (hSHP == IntPtr.Zero)
                throw new System.IO.IOException("Cannot open the shapefile " + fileName);
            try
            {
                int count = 0;
                var type = ShapeLib.ShapeType.NullShape;
                // Only the record count is used from the header information.
                ShapeLib.SHPGetInfo(hSHP, ref count, ref type, new double[4], new double[4]);
                for (int i = 0; i < count; i++)
                {
                    // Every record is freed in finally, so the native object is released even when
                    // readShape throws.
                    IntPtr psShape = ShapeLib.SHPReadObject(hSHP, i);
                    try
                    {
                        readShape((ShapeLib.SHPObject)Marshal.PtrToStructure(psShape, typeof(ShapeLib.SHPObject)));
                    }
                    finally
                    {
                        ShapeLib.SHPDestroyObject(psShape);
                    }
                }
            }
            finally
            {
                ShapeLib.SHPClose(hSHP);
            }
        }

        private void readShape(ShapeLib.SHPObject shape)
        {
            // The native vertex arrays are copied into managed arrays before anything is read,
            // because the memory is freed right after readShape returns.
            var x = new double[shape.nVertices];
            var y = new double[shape.nVertices];
            if (shape.nVertices > 0)
            {
                Marshal.Copy(shape.padfX, x, 0, x.Length);
                Marshal.Copy(shape.padfY, y, 0, y.Length);
            }
            // A shape with no parts, such as a point or multipoint, is treated as one part
            // starting at vertex 0.
            var starts = new int[Math.Max(shape.nParts, 1)];
            if (shape.nParts > 0)
                Marshal.Copy(shape.paPartStart, starts, 0, starts.Length);

            for (int part = 0; part < starts.Length; part++)
            {
                // A part runs up to the next part's start, or to the last vertex. Example: nParts
                // 2, starts {0, 5}, nVertices 9: part 0 is vertices 0 to 4, part 1 is vertices 5
                // to 8.
                int end = part + 1 < starts.Length ? starts[part + 1] : shape.nVertices;
                var points = new List<Point3D>();
                for (int v = starts[part]; v < end; v++)
                    points.Add(new Point3D(x[v], y[v], 0));

                switch (shape.nSHPType)
                {
                    case ShapeLib.ShapeType.PolyLine:
                    case ShapeLib.ShapeType.PolyLineZ:
                    case ShapeLib.ShapeType.PolyLineM:
                        Lines.Add(new LinearPath(points));
                        break;
                    // Every ring, inner or outer, is triangulated on its own with an empty hole
                    // list.
                    case ShapeLib.ShapeType.Polygon:
                    case ShapeLib.ShapeType.PolygonZ:
                    case ShapeLib.ShapeType.PolygonM:
                        // A ring repeats its first point at the end; the triangulation takes each corner once.
                        if (points.Count > 1 && points[0].X == points[points.Count - 1].X && points[0].Y == points[points.Count - 1].Y)
                            points.RemoveAt(points.Count - 1);
                        Mesh mesh = PolygonBulder.Current.BuildPolygon(new LinearPath(points), new List<LinearPath>());
                        if (mesh != null)
                            Polygons2D.Add(mesh);
                        break;
                    // A null record has no vertices and adds nothing.
                    case ShapeLib.ShapeType.NullShape:
                        break;
                    // Every other type, such as point and multipoint, adds each vertex as a
                    // separate point.
                    default:
                        foreach (Point3D p in points)
                            Points.Add(p);
                        break;
                }
            }
        }
    }
}
