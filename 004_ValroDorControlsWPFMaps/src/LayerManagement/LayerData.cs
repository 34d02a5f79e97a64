using System;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Remoting;
using Galretor.Maps.Base.Layers.FieldLayers;
using Galretor.Maps.Base.Layers;
using Galretor.Maps.Base.Colors;
using ValroDor.TimeSeries.Domain;
using ValroDor.Operational.Domain;

namespace ValroDor.Controls.WPF.Maps.LayerManagement
{
    /// <summary>
    /// Describes one map layer and how to rebuild it; the live layer is not serialized, so after
    /// deserialization Layer is null until BuildLayer runs.
    /// </summary>
    [Serializable]
    public class LayerData
    {
        /// <summary>
        /// Excluded from serialization because the built layer holds loaded data and runtime
        /// objects; it is recreated from the assembly descriptions and configs.
        /// </summary>
        [NonSerialized]
        private ILayer layer;

        private string colorProviderName;

        /// <summary>
        /// Name of the layer
        /// </summary>
        private string layerName;
        /// <summary>
        /// Name of the layer
        /// </summary>
        public string LayerName
        {
            get { return layerName; }
            set { layerName = value; }
        }

        /// <summary>
        /// Layer enabled
        /// </summary>
        public bool IsVisible
        {
            // With no built layer the getter reports false and the setter has no effect, so
            // visibility cannot be stored before BuildLayer.
            get { return ( ( Layer != null ) ? Layer.Enabled : false ); }
            set 
            { 
                if( Layer != null )
                    Layer.Enabled = value; 
            }
        }

        /// <summary>
        /// The index of the layer
        /// </summary>
        private int index;
        /// <summary>
        /// The index of the layer
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// The ID of the DataSource
        /// </summary>
        private long dataSourceId;
        /// <summary>
        /// The ID of the DataSource
        /// </summary>
        public long DataSourceID
        {
            get { return dataSourceId; }
            set { dataSourceId = value; }
        }

        /// <summary>
        /// The properties path
        /// </summary>
        private string displayPropertyPath;
        /// <summary>
        /// The properties path
        /// </summary>
        public string DisplayPropertyPath
        {
            get { return displayPropertyPath; }
            set { displayPropertyPath = value; }
        }

        /// <summary>
        /// The structure path
        /// </summary>
        private string displayStructurePath;
        /// <summary>
        /// The structure path
        /// </summary>
        public string DisplayStructurePath
        {
            get { return displayStructurePath; }
            set { displayStructurePath = value; }
        }

        /// <summary>
        /// The Statistic Operator
        /// </summary>
        private RenderingStatisticOperator statisticOperator;
        /// <summary>
        /// The Statistic Operator
        /// </summary>
        public RenderingStatisticOperator StatisticOperator
        {
            get { return statisticOperator; }
            set { statisticOperator = value; }
        }

        /// <summary>
        /// The dataStart
        /// </summary>
        private DateTime dataStart;
        /// <summary>
        /// The dataStart 
        /// </summary>
        public DateTime DataStart
        {
            get { return dataStart; }
            set { dataStart = value; }
        }

        /// <summary>
        /// The data end
        /// </summary>
        private DateTime dataEnd;
        /// <summary>
        /// The data End
        /// </summary>
        public DateTime DataEnd
        {
            get { return dataEnd; }
            set { dataEnd = value; }
        }

        /// <summary>
        /// Last download of the layer
        /// </summary>
        private DateTime lastDownload;
        /// <summary>
        /// Last download of the layer
        /// </summary>
        public DateTime LastDownload
        {
            get { return lastDownload; }
            set { lastDownload = value; }
        }

        /// <summary>
        /// Production date of the layer
        /// </summary>
        private DateTime? productionDate;
        /// <summary>
        /// Production date of the layer
        /// </summary>
        public DateTime? ProductionDate
        {
            get { return productionDate; }
            set { productionDate = value; }
        }

        /// <summary>
        /// The property
        /// </summary>
        private ParameterUnits unit;
        /// <summary>
        /// The property
        /// </summary>
        public ParameterUnits LayerUnit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// The dataSource
        /// </summary>
        private DataSource source;
        /// <summary>
        /// The dataSource
        /// </summary>
        public DataSource LayerSource
        {
            get { return source; }
            set { source = value; }
        }

        /// <summary>
        /// The step
        /// </summary>
        private double step;
        /// <summary>
        /// The step
        /// </summary>
        public double Step
        {
            get { return step; }
            set { step = value; }
        }

        /// <summary>
        /// The assembly of the layer
        /// </summary>
        private AssemblyDescription layerAssembly;
        /// <summary>
        /// The assembly of the layer
        /// </summary>
        public AssemblyDescription LayerAssembly
        {
            get { return layerAssembly; }
            set { layerAssembly = value; }
        }

        /// <summary>
        /// The assembly with the type that will provide the parameter
        /// </summary>
        private AssemblyDescription providerAssembly;
        /// <summary>
        /// The assembly with the type that will provide the
        /// parameter
        /// </summary>
        public AssemblyDescription ProviderAssembly
        {
            get { return providerAssembly; }
            set { providerAssembly = value; }
        }

        /// <summary>
        /// The assembly with the type that will provide the
        /// colors
        /// </summary>
        private AssemblyDescription colorProviderAssembly;
        /// <summary>
        /// The assembly with the type that will provide the
        /// colors
        /// </summary>
        public AssemblyDescription ColorProviderAssembly
        {
            get { return colorProviderAssembly; }
            set { colorProviderAssembly = value; }
        }

        /// <summary>
        /// Configurations to create new Color Provider Object
        /// </summary>
        private string colorProviderConfig;
        /// <summary>
        /// Configurations to create new Color Provider Object
        /// </summary>
        public string ColorProviderConfig
        {
            get { return colorProviderConfig; }
            set { colorProviderConfig = value; }
        }

        /// <summary>
        /// Configurations to create new Layer Object
        /// </summary>
        private string layerConfig;
        /// <summary>
        /// Configurations to create new Layer Object
        /// </summary>
        public string LayerConfig
        {
            get { return layerConfig; }
            set { layerConfig = value; }
        }

        /// <summary>
        /// The color provider object
        /// </summary>
        private IGiveColor layerColorTheme;
        /// <summary>
        /// The color provider object
        /// </summary>
        public IGiveColor LayerColorTheme
        {
            get { return layerColorTheme; }
            set { layerColorTheme= value; }
        }

        /// <summary>
        /// Read-only and skipped by XML serialization; it is only set by BuildLayer and cleared by
        /// ClearLayer.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ILayer Layer
        {
            get { return layer; }
        }

        private bool downLoadable;
        public bool DownLoadable
        {
            get { return downLoadable; }
            set { downLoadable = value; }
        }

        //Parameter Full Name
        private string fullParameterName;
        public string FullParameterName
        {
            get { return fullParameterName; }
            set { fullParameterName = value; }
        }

        private double parameterOffset;
        public double ParameterOffset
        {
            get { return parameterOffset; }
            set { parameterOffset = value; }
        }
        

        private Galretor.Maps.Base.Layers.FieldLayers.ArrowType arrowType;
        public Galretor.Maps.Base.Layers.FieldLayers.ArrowType ArrowType
        {
            get { return arrowType; }
            set { arrowType = value; }
        }

        private double scaleX;
        public double ScaleX
        {
            get { return scaleX; }
            set { scaleX = value; }
        }

        private double scaleY;
        public double ScaleY
        {
            get { return scaleY; }
            set { scaleY = value; }
        }

        /// <summary>
        /// LayerData Constructor
        /// </summary>
        public LayerData()
        {
            // Defaults for a new description: offset of one, downloadable, and no statistic
            // appended to the display property.
            ParameterOffset = 1;
            DownLoadable = true;
            StatisticOperator = RenderingStatisticOperator.None;         
        }


        /// <summary>
        /// Build de Layer
        /// </summary>
        public void BuildLayer(string pathFile)
        {
            // Order matters: the colour provider must exist and be configured before the layer
            // takes it, and the provider must be built before UpdateProvider loads the file.
            ObjectHandle myHandle = Activator.CreateInstance(ColorProviderAssembly.AssemblyName,
                ColorProviderAssembly.AssemblyType);
            LayerColorTheme = (IGiveColor)myHandle.Unwrap();
            // Configure returns the provider to use, which replaces the one just created.
            LayerColorTheme = LayerColorTheme.Configure(ColorProviderConfig);

            myHandle = Activator.CreateInstance(layerAssembly.AssemblyName,
                layerAssembly.AssemblyType);
            layer = (ILayer)myHandle.Unwrap();
            layer.ColorProvider = LayerColorTheme;
            layer.DisplayProperty = DisplayPropertyPath;
            // The display property is a chain joined by '@', e.g. "Temp@Surface@Max" for property
            // Temp, structure Surface and a Max statistic; an empty structure path or None
            // operator adds nothing.
            if ( DisplayStructurePath != null && DisplayStructurePath != String.Empty )
                layer.DisplayProperty += '@' + DisplayStructurePath;

            if ( StatisticOperator != RenderingStatisticOperator.None )
                layer.DisplayProperty += '@' + StatisticOperator.ToString();

            layer.BuildProvider(providerAssembly.AssemblyName,
                    providerAssembly.AssemblyType);
            
            // A null or empty LayerConfig leaves the layer with its defaults.
            if (!String.IsNullOrEmpty(LayerConfig))
                layer.Configure(LayerConfig);

            // Loading the file fills the dates of a time layer, which sets DataStart and DataEnd
            // before the layer is shown.
            UpdateProvider(pathFile);
            Layer.Enabled = true;
        }//end build layer


        ///<summary>
        /// Method that Updates the layer color prvider and redraw the layer
        /// </summary>
        /// <param name="newColorProvide">New color provider</param>
        public void UpdateLayerColors(IGiveColor newColorProvide)
        {
            LayerColorTheme = newColorProvide;
            layer.ColorProvider = LayerColorTheme;
            ColorProviderConfig = newColorProvide.GetConfigurations();

            string asmName = System.Reflection.Assembly.GetAssembly(newColorProvide.GetType()).ToString();
            string asmType = newColorProvide.GetType().ToString();
            // The assembly description is rebuilt from the provider's runtime type, so BuildLayer
            // can instantiate it again through Activator.
            ColorProviderAssembly = new AssemblyDescription("new", asmName, asmType);

            // Resetting the current date makes a time layer re-render with the new colours.
            if (layer is ITimeLayer)
                ((ITimeLayer)layer).SetDisplayDate(((ITimeLayer)layer).CurrentDate);
        }


        /// <summary>
        /// Clear de layer, free memory
        /// </summary>
        public void ClearLayer()
        {
            if (layer != null)
            {
                layer.Dispose();
                layer = null;
            }
        }

        /// <summary>
        /// Load of DataSource and visualization of the parameter
        /// </summary>
        public void UpdateProvider(string pathFile)
        {   
            layer.UpdateProvider(pathFile);
            if (Layer is Galretor.Maps.Base.Layers.ITimeLayer)
            {
                DataStart = ((Galretor.Maps.Base.Layers.ITimeLayer)layer).Dates.First();
                DataEnd = ((Galretor.Maps.Base.Layers.ITimeLayer)layer).Dates.Last();
                Step = 1;
            }
        }

        /// <summary>
        /// Has no effect on layers that are not time layers.
        /// </summary>
        public void SetDisplayDate(DateTime? date)
        {
            if (layer is ITimeLayer)
                ((ITimeLayer)layer).SetDisplayDate(date);
        }
    }
}
