/*
 * Places each weir at its own point or, lacking one, midway between its pipe's end nodes, then
 * draws a filled square of constant pixel size there in the weir's colour.
 */
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using OpenGL;
using ValroDor.HydraulicStructures.Domain;

namespace Galretor.Maps.Base.Geometries.SWMMEnt
{
    /// <summary>SWMM weirs: a filled square of half-side `size` pixels at each weir (its point, else the middle of its link), in its colour.</summary>
    public class WeirEntity : PointCloud
    {
        private IList<Weir> weirs;
        private int size;

        public WeirEntity(IList<Weir> weirs, int size)
            : base(new List<Point3D> { new Point3D(0, 0, 0) })
        {
            this.weirs = weirs;
            this.size = size;
            // Vertices stays index-aligned with weirs, because Draw uses Vertices[i] for weirs[i].
            Vertices = weirs.Select(position).ToArray();
            ColorMethod = colorMethodType.byEntity;
        }

        private static Point3D position(Weir weir)
        {
            if (weir.Geometry != null)
                return new Point3D(weir.Geometry.X, weir.Geometry.Y, 0);
            // Without a weir geometry, the pipe and both of its nodes' geometries must be set; a
            // start at (0,0) and an end at (10,4) give (5,2).
            var start = weir.Pipe.StartNode.Geometry;
            var end = weir.Pipe.EndNode.Geometry;
            return new Point3D((start.X + end.X) / 2, (start.Y + end.Y) / 2, 0);
        }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, devDept.Eyeshot.CharData> charDefs)
        {
            for (int i = 0; i < weirs.Count; i++)
            {
                gl.Color3ub(weirs[i].Color.R, weirs[i].Color.G, weirs[i].Color.B);
                gl.PushMatrix();
                gl.Translated(Vertices[i].X, Vertices[i].Y, 0);
                // After scaling, the square from -size to size spans 2*size pixels, so a size of 4
                // gives an 8-pixel square at any zoom.
                gl.Scaled(screenToWorld, screenToWorld, 1);
                gl.Begin(gl.QUADS);
                new Point3D(-size, -size, 0).DrawGL();
                new Point3D(-size, size, 0).DrawGL();
                new Point3D(size, size, 0).DrawGL();
                new Point3D(size, -size, 0).DrawGL();
                gl.End();
                gl.PopMatrix();
            }
        }
    }
}
