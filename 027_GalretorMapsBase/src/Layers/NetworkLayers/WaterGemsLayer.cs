/*
 * Turns one node type of a WaterGEMS results provider into map entities and recolours them for a
 * chosen date. The call order matters: DisplayProperty fixes the type and statistic, a provider is
 * built or set, UpdateProvider loads the file and rebuilds Entities, and SetDisplayDate reads
 * values and writes a colour onto each loaded structure. The entities keep references to the same
 * structure objects, so colouring a structure recolours its symbol at the next regeneration.
 * Selection queries go to whichever entities implement ISelectableEntity.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Galretor.Maps.Base.Colors;
using Galretor.Maps.Base.Geometries;
using Galretor.Maps.Base.Providers;
using Galretor.Maps.Base.Providers.TimeProviders.Networks.WaterGems;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using ValroDor.HidraulicStructures.Domain;
using ValroDor.HydraulicStructures.Domain;
using ValroDor.Operational.Domain;

namespace Galretor.Maps.Base.Layers.NetworkLayers
{
    /// <summary>
    /// WaterGEMS data layer (IWaterGemsProvider), built like SWMMLayer: DisplayProperty "property@type[@Max|Min]"
    /// picks the node type (a WaterGemsNodeTypes name) and the statistic; the structures of that type are drawn
    /// with their symbol (a plain point where the type has none) and coloured from the data at the display date.
    /// </summary>
    public class WaterGemsLayer : devDept.Eyeshot.Layer, IEntityLayer, ITimeLayer
    {
        protected IWaterGemsProvider provider;
        private WaterGemsNodeTypes displayStructure;
        private RenderingStatisticOperator statisticOperator;
        private string displayProperty;
        private string fullDisplayProperty;
        private bool enabled;
        /// <summary>
        /// Symbol size shared by every entity geometry and by the StructurePoint point size.
        /// </summary>
        private const int structureSize = 10;

        public WaterGemsLayer()
            : base("WaterGems data Layer")
        {
            Entities = new List<Entity>();
            LoadedStructures = new List<WaterStructure>();
            // Overwrites the base name passed above, since LayerName reads and writes the layer's
            // Name.
            LayerName = Guid.NewGuid().ToString();
        }

        public IList<DateTime> Dates { get; private set; }
        public DateTime? CurrentDate { get; private set; }
        public string FilePath { get; set; }
        public double MinVisible { get; set; }
        public double MaxVisible { get; set; }
        public IGiveColor ColorProvider { get; set; }
        public int SRID { get; set; }
        public IList<Entity> Entities { get; private set; }
        public IList<WaterStructure> LoadedStructures { get; private set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Visible = value;
            }
        }

        public string LayerName
        {
            get { return Name; }
            set { Name = value; }
        }

        public string DisplayProperty
        {
            get { return fullDisplayProperty; }
            set
            {
                fullDisplayProperty = value;
                // "Pressure@PRV@Max" sets property Pressure, type PRV and operator Max. A single
                // part keeps the previous type and resets the operator to None. A null value
                // throws, and so does a name that the case-sensitive Enum.Parse can't match.
                var parts = value.Split('@');
                displayProperty = parts[0];
                if (parts.Length > 1)
                    displayStructure = (WaterGemsNodeTypes)Enum.Parse(typeof(WaterGemsNodeTypes), parts[1]);
                statisticOperator = parts.Length > 2
                    ? (RenderingStatisticOperator)Enum.Parse(typeof(RenderingStatisticOperator), parts[2])
                    : RenderingStatisticOperator.None;
            }
        }

        public void Configure(string configStr)
        {
        }

        public void BuildProvider(string assemblyName, string assemblyType)
        {
            provider = (IWaterGemsProvider)ProviderBuilder.GetProvider(assemblyName, assemblyType);
        }

        public void SetProvider(IWaterGemsProvider newProvider)
        {
            provider = newProvider;
        }

        public void UpdateProvider(string fileName)
        {
            FilePath = fileName;
            // The type and operator reach the provider only here, so a later DisplayProperty
            // change takes effect at the next UpdateProvider.
            provider.UpdateProviderSource(fileName, displayStructure, statisticOperator);
            Dates = provider.Dates;
            // Entities are cleared before reloading so repeated calls don't stack duplicate
            // symbols.
            Entities.Clear();
            // LoadedStructures must be in the same order as the provider's Data, since
            // SetDisplayDate colours them by index.
            LoadedStructures = provider.ActiveStructures;
            LoadEntities();
        }

        /// <summary>The entities of the displayed type.</summary>
        protected virtual void LoadEntities()
        {
            // Virtual, so a subclass can show several types by calling AddEntities for each of
            // them.
            AddEntities(displayStructure);
        }

        protected void AddEntities(WaterGemsNodeTypes type)
        {
            // Seven types get their own symbol entity built from the provider's typed list; every
            // other type falls to the default branch and gets one plain point per structure.
            switch (type)
            {
                case WaterGemsNodeTypes.PRV:
                    Entities.Add(new PRVEntity(provider.PRValves, new PRValveGeometry(structureSize)));
                    break;
                case WaterGemsNodeTypes.PSV:
                    Entities.Add(new PSVEntity(provider.PSValves, new PRValveGeometry(structureSize)));
                    break;
                case WaterGemsNodeTypes.FCV:
                    Entities.Add(new FCVEntity(provider.FCValves, new FCVGeometry(structureSize)));
                    break;
                case WaterGemsNodeTypes.TCV:
                    Entities.Add(new TCVEntity(provider.TCValves, new FCVGeometry(structureSize)));
                    break;
                case WaterGemsNodeTypes.ValveWithLinearAreaChange:
                    Entities.Add(new LACVEntity(provider.LACValves, new LACVGeometry(structureSize)));
                    break;
                case WaterGemsNodeTypes.IdahoHydrant:
                    // The hydrant geometry takes 10 and 10 / 3 = 3 by integer division.
                    Entities.Add(new HydrantEntity(provider.Hydrants, new HydrantGeometry(structureSize, structureSize / 3), new GLHelper()));
                    break;
                case WaterGemsNodeTypes.SurgeTank:
                    Entities.Add(new SurgeTankEntity(provider.SurgeTanks, new SurgeTankGeometry(structureSize), new GLHelper()));
                    break;
                default:
                    // Each structure needs a Geometry here, since the StructurePoint constructor
                    // reads its X and Y.
                    foreach (WaterStructure structure in structuresOf(type))
                        Entities.Add(new StructurePoint(structure));
                    break;
            }
        }

        private IEnumerable<WaterStructure> structuresOf(WaterGemsNodeTypes type)
        {
            switch (type)
            {
                case WaterGemsNodeTypes.StandardPump: return provider.Pumps;
                case WaterGemsNodeTypes.VariableSpeedPumpBattery: return provider.VaribleSpeedPumps;
                case WaterGemsNodeTypes.Turbine: return provider.Turbines;
                case WaterGemsNodeTypes.PBV: return provider.PBValves;
                case WaterGemsNodeTypes.GPV: return provider.GPValves;
                case WaterGemsNodeTypes.CheckValve: return provider.CheckValves;
                case WaterGemsNodeTypes.AirValve: return provider.AirValves;
                case WaterGemsNodeTypes.SavSrv: return provider.SurgeValves;
                case WaterGemsNodeTypes.OrificeBetweenTwoPipes: return provider.Orifices;
                case WaterGemsNodeTypes.IdahoJunction: return provider.Nodes;
                case WaterGemsNodeTypes.IdahoTank: return provider.Tanks;
                case WaterGemsNodeTypes.IdahoReservoir: return provider.Reservoirs;
                case WaterGemsNodeTypes.PeriodicHeadFlow: return provider.PeriodicHeadFlows;
                case WaterGemsNodeTypes.RuptureDisk: return provider.RuptureDisks;
                case WaterGemsNodeTypes.DischargeToAtmosphere: return provider.DischargesToATM;
                // Any type not listed above, HydroTank among them, returns the hydro tanks.
                default: return provider.HydroTanks;
            }
        }

        /// <summary>Colours the displayed structures from the data at date; null keeps the current date, or takes the first one.</summary>
        public void SetDisplayDate(DateTime? date = null)
        {
            // Dates must be non-empty when neither date nor CurrentDate is given, which needs
            // UpdateProvider to have run first.
            CurrentDate = date ?? CurrentDate ?? Dates.First();
            provider.LoadData(CurrentDate, displayProperty);
            // Without a ColorProvider the data is still loaded, but nothing is recoloured or
            // regenerated.
            if (ColorProvider == null)
                return;
            Color[] colors = ColorProvider.GetColors(provider.Data);
            // Colour i goes to structure i, so GetColors must return no more colours than there
            // are loaded structures.
            for (int i = 0; i < colors.Length; i++)
                LoadedStructures[i].Color = colors[i];
            foreach (var entity in Entities)
                entity.RegenMode = regenType.RegenAndCompile;
        }

        public void Update()
        {
        }

        public void Dispose()
        {
        }

        public IList<EntityDescription> GetEntities()
        {
            // Only entities implementing ISelectableEntity count; StructurePoint doesn't declare
            // it, so plain-point types add nothing.
            return Entities.OfType<ISelectableEntity>().SelectMany(e => e.GetExistingData()).ToList();
        }

        public IList<EntityDescription> GetSelectedEntities()
        {
            return Entities.OfType<ISelectableEntity>().SelectMany(e => e.GetSelection()).ToList();
        }

        public void SelectEntities(EntityDescription entity)
        {
            foreach (var selectable in Entities.OfType<ISelectableEntity>())
                selectable.SelectEntity(entity);
        }

        /// <summary>A structure with no symbol of its own: a point in the structure's colour.</summary>
        protected class StructurePoint : devDept.Eyeshot.Entities.Point
        {
            private readonly WaterStructure structure;

            public StructurePoint(WaterStructure structure)
                : base(new Point3D(structure.Geometry.X, structure.Geometry.Y, 0), structureSize)
            {
                this.structure = structure;
            }

            public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, devDept.Eyeshot.CharData> charDefs)
            {
                // The colour is copied from the structure at every draw, so it follows
                // SetDisplayDate without rebuilding the point.
                Color = structure.Color;
                base.Draw(screenToWorld, pattern, charDefs);
            }
        }
    }
}
