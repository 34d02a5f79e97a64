using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Galretor.Maps.Base.Colors;
using Galretor.Maps.Base.Providers;
using Galretor.Maps.Base.Providers.TimeProviders.Fields;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using OpenGL;

namespace Galretor.Maps.Base.Layers.FieldLayers
{
    /// <summary>
    /// A scalar field on a grid (HDFScalarFieldProvider): every cell drawn as a quad over its four corners, in
    /// the colour its value gets from ColorProvider at the displayed date. DisplayProperty is the property (or
    /// dataset path); what follows an '@' is left out.
    /// </summary>
    public class ScalarFieldLayer : Entity, ITimeLayer
    {
        protected HDFScalarFieldProvider provider;
        private bool enabled;
        private string displayProperty;
        private string property;

        public ScalarFieldLayer()
        {
            LayerName = Guid.NewGuid().ToString();
        }

        public IList<DateTime> Dates { get; private set; }
        public DateTime? CurrentDate { get; private set; }
        public string FilePath { get; set; }
        public string LayerName { get; set; }
        public IGiveColor ColorProvider { get; set; }
        public int SRID { get; set; }
        public double MinVisible { get; set; }
        public double MaxVisible { get; set; }
        /// <summary>The colours of the cells at the displayed date.</summary>
        public Color[,] CellColors { get; private set; }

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
                    property = value.Split('@')[0].Trim();
            }
        }

        public void Configure(string configStr)
        {
        }

        public void BuildProvider(string assemblyName, string assemblyType)
        {
            provider = (HDFScalarFieldProvider)ProviderBuilder.GetProvider(assemblyName, assemblyType);
        }

        public void SetProvider(HDFScalarFieldProvider newProvider)
        {
            provider = newProvider;
        }

        public void UpdateProvider(string fileName)
        {
            FilePath = fileName;
            provider.UpdateProviderSource(fileName);
            Dates = provider.Dates;
        }

        /// <summary>Shows the data at date; null keeps the current date, or takes the first one.</summary>
        public void SetDisplayDate(DateTime? date = null)
        {
            CurrentDate = date ?? CurrentDate ?? Dates.First();
            provider.LoadData(CurrentDate, property);
            if (ColorProvider != null)
                CellColors = ColorProvider.GetColors(provider.Data);
            RegenMode = regenType.RegenAndCompile;
        }

        public void Update()
        {
        }

        public void Dispose()
        {
        }

        /// <summary>Whether the cell is drawn: every cell here.</summary>
        protected virtual bool IsDrawn(int i, int j)
        {
            return true;
        }

        protected bool IsWater(int i, int j)
        {
            return provider.WaterPoints == null || provider.WaterPoints[i, j];
        }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
            if (CellColors == null)
                return;
            for (int i = 0; i < CellColors.GetLength(0); i++)
                for (int j = 0; j < CellColors.GetLength(1); j++)
                    if (IsDrawn(i, j))
                        DrawCell(i, j);
        }

        protected virtual void DrawCell(int i, int j)
        {
            Color c = CellColors[i, j];
            gl.Color3ub(c.R, c.G, c.B);
            gl.Begin(gl.QUADS);
            Corner(i, j, 0, 0);
            Corner(i, j, 0, 1);
            Corner(i, j, 1, 1);
            Corner(i, j, 1, 0);
            gl.End();
        }

        /// <summary>The point at (u, w) in cell (i, j), 0..1 across its rows and columns, bilinear between its corners.</summary>
        protected void Corner(int i, int j, double u, double w)
        {
            double[,] x = provider.X, y = provider.Y;
            gl.Vertex3d(
                (1 - u) * ((1 - w) * x[i, j] + w * x[i, j + 1]) + u * ((1 - w) * x[i + 1, j] + w * x[i + 1, j + 1]),
                (1 - u) * ((1 - w) * y[i, j] + w * y[i, j + 1]) + u * ((1 - w) * y[i + 1, j] + w * y[i + 1, j + 1]),
                0);
        }
    }
}
