// Plain stand-in of the devDept Eyeshot entities: each keeps its vertices and colour, and Draw
// sends them to the recording OpenGL.gl (no real rendering).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using devDept.Geometry;
using OpenGL;

namespace devDept.Eyeshot.Entities
{
    public enum regenType
    {
        RegenAndCompile,
        CompileOnly
    }

    public enum colorMethodType
    {
        byLayer,
        byEntity
    }

    [Serializable]
    public abstract class Entity
    {
        protected Entity()
        {
            Visible = true;
            Color = Color.Black;
            LineWeight = 1f;
        }

        public regenType RegenMode { get; set; }
        public bool Visible { get; set; }
        public colorMethodType ColorMethod { get; set; }
        public Color Color { get; set; }
        public float LineWeight { get; set; }
        public colorMethodType LineWeightMethod { get; set; }
        public colorMethodType LineTypeMethod { get; set; }
        public Point3D BoxMin { get; private set; }
        public Point3D BoxMax { get; private set; }

        /// <summary>The points Draw and DrawEdges send to gl; none unless a subclass says.</summary>
        protected virtual IList<Point3D> DrawnVertices { get { return new Point3D[0]; } }

        protected virtual int DrawMode { get { return gl.POINTS; } }

        /// <summary>
        /// In this stub, Draw only sends the entity colour and the DrawnVertices points to gl, and
        /// it ignores screenToWorld, pattern and charDefs. Eyeshot's entities use those arguments
        /// to draw line types and text.
        /// </summary>
        public virtual void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
            gl.Color3ub(Color.R, Color.G, Color.B);
            gl.Begin(DrawMode);
            foreach (Point3D p in DrawnVertices)
                p.DrawGL();
            gl.End();
        }

        public virtual void Render(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
            Draw(screenToWorld, pattern, charDefs);
        }

        public virtual void DrawEdges()
        {
            gl.Begin(gl.LINE_LOOP);
            foreach (Point3D p in DrawnVertices)
                p.DrawGL();
            gl.End();
        }

        /// <summary>
        /// This stub's body is empty, so an entity puts nothing into a shadow pass, unlike Eyeshot,
        /// which draws the entity there.
        /// </summary>
        public virtual void DrawForShadow()
        {
        }

        public virtual void UpdateBoundingBox()
        {
            IList<Point3D> v = DrawnVertices;
            if (v == null || v.Count == 0)
            {
                BoxMin = BoxMax = null;
                return;
            }
            BoxMin = new Point3D(v.Min(p => p.X), v.Min(p => p.Y), v.Min(p => p.Z));
            BoxMax = new Point3D(v.Max(p => p.X), v.Max(p => p.Y), v.Max(p => p.Z));
        }
    }

    [Serializable]
    public class PointCloud : Entity
    {
        public PointCloud(IList<Point3D> vertices)
        {
            Vertices = vertices.ToArray();
        }

        public Point3D[] Vertices { get; set; }

        protected override IList<Point3D> DrawnVertices { get { return Vertices; } }

        protected override int DrawMode { get { return gl.POINTS; } }
    }

    [Serializable]
    public class LinearPath : Entity
    {
        public LinearPath()
        {
            Vertices = new Point3D[0];
        }

        public LinearPath(IList<Point3D> vertices)
        {
            Vertices = vertices.ToArray();
        }

        public Point3D[] Vertices { get; set; }

        protected override IList<Point3D> DrawnVertices { get { return Vertices; } }

        protected override int DrawMode { get { return gl.LINE_STRIP; } }
    }

    /// <summary>Triangles over Vertices; Draw emits the three corners of each.</summary>
    [Serializable]
    public class Mesh : Entity
    {
        public Mesh()
        {
            Vertices = new Point3D[0];
            Triangles = new IndexTriangle[0];
        }

        public Mesh(Mesh another)
        {
            Vertices = another.Vertices.Select(p => new Point3D(p.X, p.Y, p.Z)).ToArray();
            Triangles = another.Triangles.Select(t => new IndexTriangle(t.V1, t.V2, t.V3)).ToArray();
            Color = another.Color;
            ColorMethod = another.ColorMethod;
        }

        public Mesh(Point3D[] vertices, IndexTriangle[] triangles)
        {
            Vertices = vertices;
            Triangles = triangles;
        }

        public Point3D[] Vertices { get; set; }
        public IndexTriangle[] Triangles { get; set; }

        protected override IList<Point3D> DrawnVertices
        {
            get { return Triangles.SelectMany(t => new[] { Vertices[t.V1], Vertices[t.V2], Vertices[t.V3] }).ToList(); }
        }

        protected override int DrawMode { get { return gl.TRIANGLES; } }
    }

    /// <summary>An image on a width x height rectangle of a plane, from a base point.</summary>
    [Serializable]
    public class Picture : Entity, ISerializable
    {
        public Picture(Plane plane, Point3D basePoint, double width, double height, Image image)
        {
            Plane = plane;
            BasePoint = basePoint;
            Width = width;
            Height = height;
            Image = image;
            Lighted = true;
        }

        protected Picture(SerializationInfo info, StreamingContext context)
        {
            BasePoint = new Point3D(info.GetDouble("X"), info.GetDouble("Y"), info.GetDouble("Z"));
            Width = info.GetDouble("Width");
            Height = info.GetDouble("Height");
            Lighted = info.GetBoolean("Lighted");
            Plane = Plane.XY;
        }

        public Plane Plane { get; private set; }
        public Point3D BasePoint { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }
        public Image Image { get; private set; }
        public bool Lighted { get; set; }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("X", BasePoint.X);
            info.AddValue("Y", BasePoint.Y);
            info.AddValue("Z", BasePoint.Z);
            info.AddValue("Width", Width);
            info.AddValue("Height", Height);
            info.AddValue("Lighted", Lighted);
        }

        /// <summary>
        /// In this stub a Picture sends only the four corners of its rectangle in the entity
        /// colour, and Image never reaches gl. Eyeshot draws a Picture with its image as a texture.
        /// </summary>
        protected override IList<Point3D> DrawnVertices
        {
            get
            {
                Func<double, double, Point3D> at = (u, v) => new Point3D(
                    BasePoint.X + u * Plane.AxisX.X + v * Plane.AxisY.X,
                    BasePoint.Y + u * Plane.AxisX.Y + v * Plane.AxisY.Y,
                    BasePoint.Z + u * Plane.AxisX.Z + v * Plane.AxisY.Z);
                return new[] { at(0, 0), at(Width, 0), at(Width, Height), at(0, Height) };
            }
        }

        protected override int DrawMode { get { return gl.QUADS; } }
    }

    [Serializable]
    public class Point : Entity
    {
        public Point(Point3D position)
            : this(position, 1f)
        {
        }

        public Point(Point3D position, float size)
        {
            Position = position;
            Size = size;
        }

        public Point(Point2D position, float size)
            : this(new Point3D(position.X, position.Y, 0), size)
        {
        }

        public Point3D Position { get; set; }
        public float Size { get; set; }

        protected override IList<Point3D> DrawnVertices { get { return new[] { Position }; } }

        protected override int DrawMode { get { return gl.POINTS; } }
    }
}
