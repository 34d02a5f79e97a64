/*
 * Gathers fixed descriptions of layer, time-provider and color-scale types, each as an
 * AssemblyDescription holding one assembly name and a full type name. Every property builds a new
 * instance on each read. Callers may therefore change what they get without affecting later reads,
 * and two reads are never the same object. Compare results with AssemblyDescription.Equals, which
 * checks only the assembly and type strings. The entries fall into field layers, network layers,
 * time providers and one color scale.
 */
namespace ValroDor.TimeSeries.Domain
{
    /// <summary>
    /// Every entry names the same assembly; only the type name and the Name string vary between
    /// entries.
    /// </summary>
    public static class MapProviders
    {
        #region Layer Creator Descriptions

        public static AssemblyDescription ScalarFieldLayer
        {
            get
            {
                return new AssemblyDescription("ScalarFieldLayer", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Layers.FieldLayers.ScalarFieldLayer");
            }
        }
        /// <summary>
        /// The Name returned here is ScalarFieldLayerNoLandPoints, not the property name. Code that
        /// matches on Name must use the returned string, not the property it came from.
        /// </summary>
        public static AssemblyDescription ScalarFieldLayerNoLand
        {
            get
            {
                return new AssemblyDescription("ScalarFieldLayerNoLandPoints", "Galretor.Maps.Base",
                   "Galretor.Maps.Base.Layers.FieldLayers.ScalarFieldLayerNoLandPoints");
            }
        }
        public static AssemblyDescription ScalarFieldLayerInterpolated
        {
            get
            {
                return new AssemblyDescription("ScalarFieldLayerInterpolated", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Layers.FieldLayers.ScalarFieldLayerInterpolated");
            }
        }
        public static AssemblyDescription ScalarFieldLayerInterpolatedNoLand
        {
            get
            {
                return new AssemblyDescription("ScalarFieldLayerInterpolatedNoLand", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Layers.FieldLayers.ScalarFieldLayerInterpolatedNoLand");
            }
        }
        public static AssemblyDescription LagrangeanLayer
        {
            get
            {
                return new AssemblyDescription("LagrangeanLayer", "Galretor.Maps.Base",
                   "Galretor.Maps.Base.Layers.FieldLayers.LagrangeanLayer");
            }
        }
        public static AssemblyDescription VectorFieldLayer
        {
            get
            {
                return new AssemblyDescription("VectorFieldLayer", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Layers.FieldLayers.VectorFieldLayer");
            }
        }


        /// <summary>
        /// The network layers sit under a NetworkLayers namespace while the field layers above sit
        /// under FieldLayers, all in the one assembly.
        /// </summary>
        public static AssemblyDescription SWMMLayer
        {
            get
            {
                return new AssemblyDescription("SWMMLayer", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Layers.NetworkLayers.SWMMLayer");
            }
        }
        public static AssemblyDescription WaterGemsLayer
        {
            get
            {
                return new AssemblyDescription("WaterGemsLayer", "Galretor.Maps.Base",
                  "Galretor.Maps.Base.Layers.NetworkLayers.WaterGemsLayer");
            }
        }
        /// <summary>
        /// The Name here is the entity-layers string that matches the type's short name, not the
        /// property name.
        /// </summary>
        public static AssemblyDescription SewerGemsLayer
        {
            get
            {
                return new AssemblyDescription("SewerGemsEntityLayers", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Layers.NetworkLayers.SewerGemsEntityLayers");
            }
        }
        /// <summary>
        /// The Name and type string differ from the property name and use their own casing. Equals
        /// compares the type string ordinally, so that casing must be kept exactly.
        /// </summary>
        public static AssemblyDescription WaterEntityLayer
        {
            get
            {
                return new AssemblyDescription("WatergemsEntityLayers", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Layers.NetworkLayers.WatergemsEntityLayers");
            }
        }
       
        #endregion

        #region TimeProviders Descriptions

        /// <summary>
        /// The time-provider entries sit under Providers.TimeProviders, split into Fields and
        /// Networks sub-namespaces with a further level per network kind.
        /// </summary>
        public static AssemblyDescription LagrangeanFieldProvider
        {
            get
            {
                return new AssemblyDescription("LagrangeanFieldProviderMohidHDF", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Providers.TimeProviders.Fields.Mohid.HDF.LagrangeanFieldProviderMohidHDF");
            }
        } 
        
        /// <summary>
        /// This type sits directly in the Fields namespace, one level above the other two field
        /// providers.
        /// </summary>
        public static AssemblyDescription ScalarFieldProvider
        {
            get
            {
                return new AssemblyDescription("HDFScalarFieldProvider", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Providers.TimeProviders.Fields.HDFScalarFieldProvider");
            }
        }

        public static AssemblyDescription VectorFieldProvider
        {
            get
            {
                return new AssemblyDescription("VectorFieldProviderMohidHDF", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Providers.TimeProviders.Fields.Mohid.HDF.VectorFieldProviderMohidHDF");
            }
        }
        public static AssemblyDescription SWMMProvider
        {
            get
            {
                return new AssemblyDescription("SWMMProviderHdf", "Galretor.Maps.Base",
                   "Galretor.Maps.Base.Providers.TimeProviders.Networks.SWMM.SWMMProviderHdf");
            }
        }
        public static AssemblyDescription WaterGemsProvider
        {
            get
            {
                return new AssemblyDescription("WaterGemsProviderHDF", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Providers.TimeProviders.Networks.WaterGems.WaterGemsProviderHDF");
            }
        }
        public static AssemblyDescription SewerGemsProvider
        {
            get
            {
                return new AssemblyDescription("SewerGemsProviderHDF", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Providers.TimeProviders.Networks.SewerGems.SewerGemsProviderHDF");
            }
        }
        #endregion

        #region Corlor Description 

        /// <summary>
        /// Despite the specific property name, this returns the general ColorScales entry as both
        /// its Name and its type.
        /// </summary>
        public static AssemblyDescription ColorProviderColiforms
        {
            get
            {
                return new AssemblyDescription("ColorScales", "Galretor.Maps.Base",
                    "Galretor.Maps.Base.Colors.ColorScales");
            }
        }
        #endregion
    }
}
