/*
 * Turns a Pipe into a line strip whose vertices run from the start node, through the intermediate
 * geometry points, to the end node, and draws it each frame in the pipe's current Color.
 */
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using OpenGL;
using ValroDor.HydraulicStructures.Domain;

namespace Galretor.Maps.Base.Geometries
{
    /// <summary>A pipe drawn as a line from its start node through its geometry points to its end node, in the pipe's colour.</summary>
    public class PipeEntity : LinearPath
    {
        private Pipe pipe;

        public PipeEntity(Pipe pipe, int width)
        {
            this.pipe = pipe;
            LineWeight = width;
            var points = new List<Point3D>();
            // A missing start or end node, or one without geometry, simply leaves that end out of
            // Vertices.
            if (pipe.StartNode != null && pipe.StartNode.Geometry != null)
                points.Add(new Point3D(pipe.StartNode.Geometry.X, pipe.StartNode.Geometry.Y, 0));
            if (pipe.GeometryPoints != null)
                points.AddRange(pipe.GeometryPoints.Select(p => new Point3D(p.X, p.Y, 0)));
            if (pipe.EndNode != null && pipe.EndNode.Geometry != null)
                points.Add(new Point3D(pipe.EndNode.Geometry.X, pipe.EndNode.Geometry.Y, 0));
            Vertices = points.ToArray();
        }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, devDept.Eyeshot.CharData> charDefs)
        {
            // The colour is read from the pipe at draw time, so a recoloured Pipe shows at the
            // next redraw without rebuilding Vertices.
            gl.Color3ub(pipe.Color.R, pipe.Color.G, pipe.Color.B);
            gl.Begin(gl.LINE_STRIP);
            foreach (Point3D p in Vertices)
                p.DrawGL();
            gl.End();
        }
    }
}
