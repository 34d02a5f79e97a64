/*
 * Shows particle positions from a Lagrangean HDF provider as coloured points, one instant at a
 * time. A provider is built or set, UpdateProvider points it at a file and takes its dates, and
 * SetDisplayDate loads one step. SetDisplayDate rebuilds Points and PointColors together, so index
 * i of one always matches index i of the other. DisplayProperty must be set before SetDisplayDate,
 * since its parts name the datasets loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Galretor.HDF5Helper;
using Galretor.Maps.Base.Colors;
using Galretor.Maps.Base.Providers;
using Galretor.Maps.Base.Providers.TimeProviders.Fields.Mohid.HDF;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using OpenGL;

namespace Galretor.Maps.Base.Layers.FieldLayers
{
    /// <summary>
    /// The particles of a Lagrangean results file (LagrangeanFieldProviderMohidHDF) at the displayed date, each
    /// drawn as a point in the colour of its value. DisplayProperty is "X path@Y path@colour path".
    /// </summary>
    public class LagrangeanLayer : Entity, ITimeLayer
    {
        protected LagrangeanFieldProviderMohidHDF provider;
        private bool enabled;
        private string displayProperty;

        public LagrangeanLayer()
        {
            // A fresh GUID gives each layer a distinct name.
            LayerName = Guid.NewGuid().ToString();
            // Empty arrays let Draw and DrawnVertices run before any date is loaded.
            Points = new Point3D[0];
            PointColors = new Color[0];
        }

        public IList<DateTime> Dates { get; private set; }
        public DateTime? CurrentDate { get; private set; }
        public string FilePath { get; set; }
        public string LayerName { get; set; }
        public IGiveColor ColorProvider { get; set; }
        public int SRID { get; set; }
        public double MinVisible { get; set; }
        public double MaxVisible { get; set; }
        public string DisplayPropertyX { get; set; }
        public string DisplayPropertyY { get; set; }
        public string ColorProperty { get; set; }
        /// <summary>The particles at the displayed date, and their colours (Color when the values are not one a particle).</summary>
        public Point3D[] Points { get; private set; }
        public Color[] PointColors { get; private set; }

        /// <summary>The particles: the box the map zooms to.</summary>
        protected override IList<Point3D> DrawnVertices
        {
            get { return Points; }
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
                    // The value needs at least three @-separated parts: "X@Y@Temp" gives X, Y and
                    // Temp, each trimmed. A null or empty value leaves the three paths as they
                    // were.
                    var displays = value.Split('@');
                    DisplayPropertyX = displays[0].Trim();
                    DisplayPropertyY = displays[1].Trim();
                    ColorProperty = displays[2].Trim();
                }
            }
        }

        public void Configure(string configStr)
        {
        }

        public void BuildProvider(string assemblyName, string assemblyType)
        {
            // The cast throws InvalidCastException if the built provider is of any other type.
            provider = (LagrangeanFieldProviderMohidHDF)ProviderBuilder.GetProvider(assemblyName, assemblyType);
        }

        public void SetProvider(LagrangeanFieldProviderMohidHDF newProvider)
        {
            provider = newProvider;
        }

        public void UpdateProvider(string fileName)
        {
            FilePath = fileName;
            // The provider must already be built or set; the Dates taken here feed SetDisplayDate.
            provider.UpdateProviderSource(fileName);
            Dates = provider.Dates;
        }

        /// <summary>Loads the step of date (the first instant at or after it); null keeps the current date, or takes the first one.</summary>
        public void SetDisplayDate(DateTime? date = null)
        {
            // Dates must be non-empty when neither date nor CurrentDate is set, since First throws
            // on an empty list.
            CurrentDate = date ?? CurrentDate ?? Dates.First();
            int step = new MohidHdfHelper().GetDateIndex(CurrentDate.Value, Dates);
            provider.LoadData(new List<int> { step }, DisplayPropertyX, DisplayPropertyY, ColorProperty);
            // TrajectoriesX[i] pairs with TrajectoriesY[i] to make one particle, keeping the
            // provider's order.
            Points = provider.TrajectoriesX.Select((x, i) => new Point3D(x, provider.TrajectoriesY[i], 0)).ToArray();
            // With 100 particles and only 99 values, or with no ColorProvider, all 100 points take
            // the entity's Color.
            PointColors = ColorProvider != null && provider.Values.Count == Points.Length
                ? ColorProvider.GetColors(provider.Values.ToArray())
                : Points.Select(p => Color).ToArray();
            // Flags the entity for regeneration so the new points and colours are drawn.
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
            for (int i = 0; i < Points.Length; i++)
            {
                // PointColors is rebuilt alongside Points, so index i is always in range here.
                gl.Color3ub(PointColors[i].R, PointColors[i].G, PointColors[i].B);
                gl.Begin(gl.POINTS);
                Points[i].DrawGL();
                gl.End();
            }
        }
    }
}
