using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Galretor.Maps.Base.Colors;
using Galretor.Maps.Base.Providers;
using Galretor.Maps.Base.Providers.TimeProviders.Fields.Mohid.HDF;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using OpenGL;

namespace Galretor.Maps.Base.Layers.FieldLayers
{
    /// <summary>
    /// A vector field on a grid (VectorFieldProviderMohidHDF): an arrow at the centre of every StepX-th column
    /// and StepY-th row of water cells, pointing along the vector. DisplayProperty is "X property@Y property".
    /// Sizes are in screen pixels: the arrow is ScaleX long (times the modulus unless FixedSize), its head ScaleY
    /// wide. With ColorMethod byLayer arrows take LineColor, otherwise ColorProvider's colour of the modulus.
    /// </summary>
    public class VectorFieldLayer : Entity, ITimeLayer
    {
        private VectorFieldProviderMohidHDF provider;
        private bool enabled;
        private string displayProperty;
        private string propertyX, propertyY;

        public VectorFieldLayer()
        {
            LayerName = Guid.NewGuid().ToString();
            StepX = 1;
            StepY = 1;
            ScaleX = 1;
            ScaleY = 1;
            // Built from the catalogue (LayerData.BuildLayer) the arrows take the colour scale; 003 sets byLayer itself.
            ColorMethod = colorMethodType.byEntity;
        }

        public IList<DateTime> Dates { get; private set; }
        public DateTime? CurrentDate { get; private set; }
        public string FilePath { get; set; }
        public string LayerName { get; set; }
        public IGiveColor ColorProvider { get; set; }
        public int SRID { get; set; }
        public double MinVisible { get; set; }
        public double MaxVisible { get; set; }
        public ArrowType ArrowType { get; set; }
        public double ScaleX { get; set; }
        public double ScaleY { get; set; }
        public int StepX { get; set; }
        public int StepY { get; set; }
        public bool FixedSize { get; set; }
        public Color LineColor { get; set; }

        /// <summary>The grid corners, in map metres: the box the map zooms to.</summary>
        protected override IList<devDept.Geometry.Point3D> DrawnVertices
        {
            get { return provider == null || provider.X == null ? new devDept.Geometry.Point3D[0] : provider.X.Cast<double>().Zip(provider.Y.Cast<double>(), (x, y) => new devDept.Geometry.Point3D(x, y, 0)).ToArray(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Visible = value;
            }
        }

        public string DisplayProperty
        {
            get { return displayProperty; }
            set
            {
                displayProperty = value;
                if (!string.IsNullOrEmpty(value))
                {
                    var parts = value.Split('@');
                    propertyX = parts[0].Trim();
                    propertyY = parts[1].Trim();
                }
            }
        }

        public void Configure(string configStr)
        {
        }

        public void BuildProvider(string assemblyName, string assemblyType)
        {
            provider = (VectorFieldProviderMohidHDF)ProviderBuilder.GetProvider(assemblyName, assemblyType);
        }

        public void SetProvider(VectorFieldProviderMohidHDF newProvider)
        {
            provider = newProvider;
        }

        public void UpdateProvider(string fileName)
        {
            FilePath = fileName;
            provider.UpdateProviderSource(fileName);
            Dates = provider.Dates;
        }

        /// <summary>Shows the field at date; null keeps the current date, or takes the first one.</summary>
        public void SetDisplayDate(DateTime? date = null)
        {
            CurrentDate = date ?? CurrentDate ?? Dates.First();
            provider.LoadData(CurrentDate, propertyX, propertyY);
            RegenMode = regenType.RegenAndCompile;
        }

        public void Update()
        {
        }

        public void Dispose()
        {
        }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
            if (provider == null || provider.DataX == null)
                return;
            double[,] x = provider.X, y = provider.Y, u = provider.DataX, v = provider.DataY, modulus = provider.Data;
            for (int i = 0; i < u.GetLength(0); i += Math.Max(StepY, 1))
                for (int j = 0; j < u.GetLength(1); j += Math.Max(StepX, 1))
                {
                    if ((provider.WaterPoints != null && !provider.WaterPoints[i, j]) || modulus[i, j] == 0)
                        continue;
                    Color c = ColorMethod == colorMethodType.byLayer || ColorProvider == null ? LineColor : ColorProvider.GetColor((float)modulus[i, j]);
                    gl.PushMatrix();
                    gl.Translated((x[i, j] + x[i, j + 1] + x[i + 1, j] + x[i + 1, j + 1]) / 4, (y[i, j] + y[i, j + 1] + y[i + 1, j] + y[i + 1, j + 1]) / 4, 0);
                    gl.Scaled(screenToWorld, screenToWorld, 1);
                    gl.Color3ub(c.R, c.G, c.B);
                    drawArrow(u[i, j] / modulus[i, j], v[i, j] / modulus[i, j], FixedSize ? ScaleX : ScaleX * modulus[i, j]);
                    gl.PopMatrix();
                }
        }

        /// <summary>
        /// An arrow from the origin along (dx, dy) of the given length: VectorSimple with an open head of lines,
        /// Wind with a filled triangle head.
        /// </summary>
        private void drawArrow(double dx, double dy, double length)
        {
            double head = Math.Min(ScaleY, length);
            double tipX = dx * length, tipY = dy * length;
            double baseX = tipX - dx * head, baseY = tipY - dy * head;
            double sideX = -dy * ScaleY / 2, sideY = dx * ScaleY / 2;
            gl.Begin(gl.LINES);
            gl.Vertex3d(0, 0, 0);
            gl.Vertex3d(tipX, tipY, 0);
            if (ArrowType == ArrowType.VectorSimple)
            {
                gl.Vertex3d(tipX, tipY, 0);
                gl.Vertex3d(baseX + sideX, baseY + sideY, 0);
                gl.Vertex3d(tipX, tipY, 0);
                gl.Vertex3d(baseX - sideX, baseY - sideY, 0);
            }
            gl.End();
            if (ArrowType == ArrowType.Wind)
            {
                gl.Begin(gl.TRIANGLES);
                gl.Vertex3d(tipX, tipY, 0);
                gl.Vertex3d(baseX + sideX, baseY + sideY, 0);
                gl.Vertex3d(baseX - sideX, baseY - sideY, 0);
                gl.End();
            }
        }
    }
}
