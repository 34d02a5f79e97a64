/*
 * Displays one structure type of a SWMM network as entities in a drawing layer and colors those
 * structures for a chosen date. Setting DisplayProperty to "property@STRUCTURE" selects the type.
 * BuildProvider or SetProvider copies that type onto the ISWMMProvider, so DisplayProperty must be
 * set before the provider. UpdateProvider then points the provider at a file, reads its dates and
 * loads the matching structures into LoadedStructures and Entities. SetDisplayDate gets data from
 * the provider, turns it into colors through ColorProvider and writes them onto LoadedStructures
 * by index. The IEntityLayer members read and select entries of the entities that support
 * selection.
 */
using ValroDor.HydraulicStructures.Domain;
using Galretor.Maps.Base.Colors;
using Galretor.Maps.Base.Geometries;
using Galretor.Maps.Base.Geometries.SWMMEnt;
using Galretor.Maps.Base.Providers;
using Galretor.Maps.Base.Providers.TimeProviders.Networks.SWMM;
using devDept.Eyeshot.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using SWMMStructures = ValroDor.HidraulicStructures.Domain.SWMMStructures;

namespace Galretor.Maps.Base.Layers.NetworkLayers
{ 
    /// <summary>
    /// SWMM data layer, used to display SWMM data
    /// </summary>
    public class SWMMLayer : devDept.Eyeshot.Layer, IEntityLayer, ITimeLayer, ILayer, IDisposable
    {
       
        /// <summary>
        /// Must be set through BuildProvider or SetProvider before UpdateProvider or SetDisplayDate
        /// runs, since both read it directly.
        /// </summary>
        private ISWMMProvider provider;
        private int baseStructureSize;
        private int outfallSize;
        private GLHelper glHelper;
        /// <summary>
        /// Defines the size used for several network elements
        /// </summary>
        public int BaseStructureSize
        {
            get { return baseStructureSize; }
            // Setting 5 gives an outfallSize of 10 and rebuilds the pump and tank geometries at
            // 10. The load methods read the size and geometries when they build entities, so a new
            // value only reaches structures loaded afterwards.
            set
            {
                baseStructureSize = value;
                outfallSize = 2 * value;
                pumpGeometry = new PumpGeometry(outfallSize);
                tankGeometry = new TankGeometry(outfallSize);
            }
        }
        /// <summary>
        /// Geometry used for the pump
        /// </summary>
        private PumpGeometry pumpGeometry;
        /// <summary>
        /// Geometry used for the storage tanks
        /// </summary>
        private TankGeometry tankGeometry;

        public System.Collections.Generic.IList<DateTime> Dates
        {
            get
            {
                return dates;
            }
            private set
            {
                dates = value;
            }
        }
        private System.Collections.Generic.IList<DateTime> dates;

        public DateTime? CurrentDate
        {
            get
            {
                return date;
            }
            private set
            {
                date = value;
            }
        }
        DateTime? date;        
        string filePath;
        public string FilePath
        {
            get
            {
                return filePath;
            }

            set
            {
                filePath = value;
            }
        }
        private ValroDor.HidraulicStructures.Domain.SWMMStructures displayStructure;
        private string displayProperty;
        private string fullDisplayProperty;
        private bool enabled;
        public double MinVisible
        {
            get
            {
                return minVisible;
            }

            set
            {
                minVisible = value;
            }
        }
        double minVisible;
        public double MaxVisible
        {
            get
            {
                return maxVisible;
            }

            set
            {
                maxVisible = value;
            }
        }
        double maxVisible;

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            // Enabled also drives the base layer's Visible flag.
            set
            {
                this.enabled = value;
                Visible = value;
            }
        }

        public string LayerName
        {
            get
            {
                return base.Name;
            }
            // LayerName is the base layer's Name. The constructor replaces it with a new GUID
            // string, so each layer gets a different name.
            set
            {
                base.Name = value;
            }
        }

        private System.Drawing.Color[] colors;
        bool loaded;
        public Colors.IGiveColor ColorProvider
        {
            get
            {
                return colorProvider;
            }

            set
            {
                colorProvider = value;
            }
        }
        private Colors.IGiveColor colorProvider;

        public int SRID
        {
            get
            {
                return sRID;
            }

            set { sRID = value; }
        }
        int sRID;

        public string DisplayProperty
        {
            get
            {
                return fullDisplayProperty;
            }
            set
            {
                // The value is expected as "property@STRUCTURE". For example, "Depth@JUNCTION"
                // gives a displayProperty of "Depth" and a displayStructure of JUNCTION. The text
                // after the first '@' must be an exact SWMMStructures member name, or Enum.Parse
                // throws, and any further '@' segment is ignored. A value without '@' only
                // replaces the full string and keeps the earlier property and structure.
                fullDisplayProperty = value;
                var splitm = fullDisplayProperty.Split(new char[]{'@'});
                if (splitm.Length > 1)
                {
                    displayStructure = (SWMMStructures)Enum.Parse(typeof(SWMMStructures),splitm[1]);
                    displayProperty = splitm[0];
                }
            }
        }

        public System.Collections.Generic.IList<devDept.Eyeshot.Entities.Entity> Entities
        {
            get
            {
                return entities;
            }
            private set
            {
                entities = value;
            }
        }
        private System.Collections.Generic.IList<devDept.Eyeshot.Entities.Entity> entities;
        public System.Collections.Generic.IList<ValroDor.HydraulicStructures.Domain.WaterStructure> LoadedStructures
        {
            get
            {
                return loadedStructures;
            }
            set
            {
                loadedStructures = value;
            }
        }
        private System.Collections.Generic.IList<ValroDor.HydraulicStructures.Domain.WaterStructure> loadedStructures;
        /// <summary>
        /// Create a new SWMM project layer
        /// </summary>
        /// <remarks>The layer name is not important will be replaced later but cannot be EmtpyString</remarks>
        public SWMMLayer()
            : base("SWMM data Layer")
        {
            // With a size of 5 the setter builds both geometries at 10. The next two lines then
            // rebuild them, leaving the pump at 10 and the tank at 20 until BaseStructureSize is
            // set again.
            BaseStructureSize = 5;
            pumpGeometry = new PumpGeometry(10);
            tankGeometry = new TankGeometry(20);            
            glHelper = new GLHelper();
            Entities = new List<Entity>();
            LayerName = System.Guid.NewGuid().ToString();
        }

        #region Non-Public Methods
        public void Configure(string configStr)
        {

        }
        public void BuildProvider(string assemblyName, string assemblyType)
        {
            // ProviderBuilder creates the object from the assembly and type names, and the cast
            // throws if that object is not an ISWMMProvider. The structure type is copied at this
            // point, so a later change to DisplayProperty does not reach the provider.
            provider = (ISWMMProvider)Galretor.Maps.Base.Providers.ProviderBuilder.GetProvider(assemblyName, assemblyType);
            provider.DisplayStructure = displayStructure;


        }

        /// <summary>
        /// Set a new provider
        /// </summary>
        /// <param name="newProvider">Provider used to supply information to the projected
        /// layer</param> 
        public void SetProvider(ISWMMProvider newProvider)
        {

            provider = newProvider;
            // As in BuildProvider, the structure type is copied only once, when the provider is
            // set.
            provider.DisplayStructure = displayStructure;


        }
        /// <summary>
        /// Update the provider using a new file
        /// </summary>
        /// <param name="fileName">New file to use as provider</param>

        public void UpdateProvider(string fileName)
        {
            FilePath = fileName;
            // A provider must already be set. The source is refreshed before Dates and the
            // structures are read from it. Entities is cleared here, so each call holds only the
            // entities for the current structure type.
            provider.UpdateProviderSource(fileName);
            Entities.Clear();
            Dates = provider.Dates;
            loadStructures();

        }

        private void loadStructures()
        {
            // Only one structure type is loaded per call. PIPE and VIRTUAL both come from
            // provider.Pipes. CONDUIT, DIVIDER, ORIFICE and any other value add no entities and
            // leave LoadedStructures as it was.
            switch (displayStructure)
            {
                case SWMMStructures.JUNCTION:
                    loadJunctions();
                    break;
                case SWMMStructures.OUTFALL:
                    loadOutfalls();
                    break;
                case SWMMStructures.DIVIDER:
                    loadDividers();
                    break;
                case SWMMStructures.STORAGE:
                    loadStorageUnits();
                    break;
                case SWMMStructures.CONDUIT:
                    break;
                case SWMMStructures.ORIFICE:
                    loadOrifices();
                    break;
                case SWMMStructures.PIPE:
                    loadPipes();
                    break;
                case SWMMStructures.PUMP:
                    loadPumps();
                    break;
                case SWMMStructures.WEIR:
                    loadWeirs();
                    break;
                case SWMMStructures.VIRTUAL:
                    loadPipes();
                    break;
                default:
                    break;
            }
        }

        #region Load Structures
        private void loadJunctions()
        {
            // All junctions go into one entity sized by BaseStructureSize. LoadedStructures keeps
            // the provider's order, which SetDisplayDate relies on when it assigns colors by
            // index. An empty collection adds nothing and keeps the previous LoadedStructures.
            if (provider.Junctions.Count > 0)
            {
                JunctionEntity entity = new JunctionEntity(provider.Junctions, BaseStructureSize);
                LoadedStructures = provider.Junctions.Select(p => (WaterStructure)p).ToList();
                Entities.Add(entity);
            }
        }
        private void loadOutfalls()
        {
            if (provider.Outfals.Count > 0)
            {
                // Outfalls are drawn with BaseStructureSize, not outfallSize.
                OutFallsEntity entity = new OutFallsEntity(provider.Outfals, BaseStructureSize);
                LoadedStructures = provider.Outfals.Select(p => (WaterStructure)p).ToList();
                Entities.Add(entity);
            }
        }
        private void loadDividers()
        {

        }
        private void loadStorageUnits()
        {
            if (provider.StorageUnits.Count > 0)
            {
                // Storage units share the tank geometry instead of a size.
                StorageUnitEntity entity = new StorageUnitEntity(provider.StorageUnits, tankGeometry);
                LoadedStructures = provider.StorageUnits.Select(p => (WaterStructure)p).ToList();
                Entities.Add(entity);
            }
        }
        private void loadOrifices()
        {

        }
        private void loadPipes()
        {
            // Unlike the other types, each pipe gets its own entity. LoadedStructures is replaced
            // even when there are no pipes.
            foreach (Pipe pipe in provider.Pipes)
            {
                PipeEntity entity = new PipeEntity(pipe, 2);
                Entities.Add(entity);
            }
            LoadedStructures = provider.Pipes.Select(p => (WaterStructure)p).ToList() ;
        }

        private void loadPumps()
        {
            if (provider.Pumps.Count > 0)
            {
                // All pumps go into one entity drawn with the shared pump geometry.
                SWMMPumpEntity entity = new SWMMPumpEntity(provider.Pumps, pumpGeometry);
                LoadedStructures = provider.Pumps.Select(p => (WaterStructure)p).ToList();
                Entities.Add(entity);
            }
        }

        private void loadWeirs()
        {
            if (provider.Weirs.Count > 0)
            {
                // All weirs go into one entity sized by BaseStructureSize.
                WeirEntity entity = new WeirEntity(provider.Weirs, BaseStructureSize);
                LoadedStructures = provider.Weirs.Select(p => (WaterStructure)p).ToList();
                Entities.Add(entity);
            }
        }
        #endregion

        /// <summary>
        /// For the complete layer, while date does not change nothing much happens
        /// </summary>
        /// <param name="date"></param>
        public void SetDisplayDate(DateTime? date)
        {
            // On the first call with no property set, colors come from whatever data the provider
            // already holds, without calling LoadData. Once loaded is true, every later call takes
            // the else branch, even when displayProperty is empty.
            if (string.IsNullOrEmpty(displayProperty) && !loaded)
            {
                //First time display 
                if (ColorProvider != null)
                    colors = ColorProvider.GetColors(provider.Data);

                // colors[i] goes to LoadedStructures[i], so the provider data must hold no more
                // entries than the loaded structures and be in the same order. When ColorProvider
                // is null, the colors from an earlier call are reused.
                for (int i = 0; i < colors.Length; i++)
                {
                    LoadedStructures[i].Color = colors[i];
                }
                
            }
            else
            {
                // Loads the values for this date and property before provider.Data is read.
                provider.LoadData(date, displayProperty);
                if (ColorProvider != null)
                    colors = ColorProvider.GetColors(provider.Data);

                for (int i = 0; i < colors.Length; i++)
                {
                    LoadedStructures[i].Color = colors[i];
                }
                // After the first load, each entity is flagged to be regenerated and compiled
                // again so that the new colors reach the drawn geometry.
                if (loaded)
                {
                    foreach (var entity in Entities)
                    {
                        entity.RegenMode = devDept.Eyeshot.Entities.regenType.RegenAndCompile;
                    }
                }
            }
            // Set after either branch, so only the very first call can take the first branch.
            loaded = true;
 
        }

        /// <summary>
        /// Layer update to be used to update internal layer information based on the operation
        /// executed
        /// </summary>
        public void Update()
        {

        }

        public void Dispose()
        {
            
        }



        #endregion

        #region IEntityLayer

        public System.Collections.Generic.IList<EntityDescription> GetEntities()
        {
            // Only entities that implement ISelectableEntity contribute, and their descriptions
            // are merged into one list.
            return Entities.OfType<ISelectableEntity>().SelectMany(e => e.GetExistingData()).ToList();
        }

        public System.Collections.Generic.IList<EntityDescription> GetSelectedEntities()
        {
            // Collects the current selection from every selectable entity in the same way.
            return Entities.OfType<ISelectableEntity>().SelectMany(e => e.GetSelection()).ToList();
        }

        public void SelectEntities(Geometries.EntityDescription entity)
        {
            // The description is passed to every selectable entity, and each one decides whether
            // it holds a match.
            foreach (var selectable in Entities.OfType<ISelectableEntity>())
                selectable.SelectEntity(entity);
        }
        #endregion
    }
}
