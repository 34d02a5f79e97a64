using System;
using System.Collections.Generic;
using Galretor.Controls.Utilities;
using System.Xml.Serialization;
using ValroDor.Controls.WPF.Maps.LayerManagement;
using Galretor.Maps.UI.OpenGL;
using Galretor.Maps.UI.OpenGL.MultiMaps;
using ValroDor.Controls.WPF.Maps.Alarms;

namespace ValroDor.Controls.WPF.Maps
{
    /// <summary>
    /// One saved map view: its layers, alarm layers, camera, visible bounds and background,
    /// persisted through Serializable&lt;MapView&gt;.
    /// </summary>
    [Serializable]
    public class MapView : Serializable<MapView>
    {
        /// <summary>
        /// Public field, so XmlSerializer writes it alongside the properties.
        /// </summary>
        public string MapBackGround;

        /// <summary>
        /// Gets or sets the name of the view.
        /// </summary>
        /// <value>The name of the view.</value>
        private string viewName;
        public string ViewName
        {
            get { return viewName; }
            set { viewName = value; }
        }

        /// <summary>
        /// Gets or sets the view description.
        /// </summary>
        /// <value>The view description.</value>
        private string viewDescription;
        public string ViewDescription
        {
            get { return viewDescription; }
            set { viewDescription = value; }
        }

        /// <summary>
        /// Gets or sets the map layer list.
        /// </summary>
        /// <value>The map layer list.</value>
        private List<LayerData> layers;
        public List<LayerData> Layers
        {
            get { return layers; }
            set { layers = value; }
        }

        /// <summary>
        /// Gets the list of alarms layers
        /// </summary>
        /// <value>The alarms.</value>
        private List<AlarmLayerConfiguration> alarms;
        /// <summary>
        /// The backing field is named alarms while the serialized name is AlarmLayers; renaming the
        /// property changes the stored element name.
        /// </summary>
        public List<AlarmLayerConfiguration> AlarmLayers
        {
            get { return alarms; }
            set { alarms = value; }
        }

        /// <summary>
        /// Gets or sets the map position.
        /// </summary>
        /// <value>The map position.</value>
        private double mapPosition;
        public double MapPosition
        {
            get { return mapPosition; }
            set { mapPosition = value; }
        }

        /// <summary>
        /// Gets or sets the camera settings.
        /// </summary>
        /// <value>The camera settings.</value>
        private SerializedCamera camera;
        public SerializedCamera CameraSettings
        {
            get { return camera; }
            set { camera = value; }
        }

        /// <summary>
        /// Gets or sets the world min X bound.
        /// </summary>
        /// <value>The world min X bound.</value>
        private double? viewMinX;
        /// <summary>
        /// The four view bounds are nullable so that a view saved without bounds comes back as null
        /// rather than a zero-sized box at the origin.
        /// </summary>
        public double? ViewMinX
        {
            get { return viewMinX; }
            set { viewMinX = value; }
        }


        /// <summary>
        /// Gets or sets the world max X bound.
        /// </summary>
        /// <value>The world max X bound.</value>
        private double? viewMaxX;
        public double? ViewMaxX
        {
            get { return viewMaxX; }
            set { viewMaxX = value; }
        }


        /// <summary>
        /// Gets or sets the world min Y bound.
        /// </summary>
        /// <value>The world min Y bound.</value>
        private double? viewMinY;
        public double? ViewMinY
        {
            get { return viewMinY; }
            set { viewMinY = value; }
        }


        /// <summary>
        /// Gets or sets the world max Y bound.
        /// </summary>
        /// <value>The world max Y bound.</value>
        private double? viewMaxY;
        public double? ViewMaxY
        {
            get { return viewMaxY; }
            set { viewMaxY = value; }
        }

        /// <summary>
        /// Gets or sets the map background type.
        /// </summary>
        /// <value>The background type</value>
        private int mapBackGroundType;
        public int MapBackGroundType
        {
            get { return mapBackGroundType; }
            set { mapBackGroundType = value; }
        }

    }

    /// <summary>
    /// Start-up settings for the map: initial bounds, panel states, default background, multi-map
    /// options and the views the user has stored.
    /// </summary>
    [Serializable]
    public class MapConfiguration : Serializable<MapConfiguration>
    {
        public MapConfiguration()
        {
            // StoredViews is set here because XmlSerializer skips it ([XmlIgnore]); without this,
            // a freshly deserialized configuration would hold a null list.
            this.StoredViews = new List<ValroDor.Security.Domain.MapView>();
        }

        private MapView loadedView;

        /// <summary>
        /// Runtime-only: the view currently loaded is not written with the configuration.
        /// </summary>
        [XmlIgnore]
        public MapView LoadedView
        {
            get { return loadedView; }
            set { loadedView = value; }
        }

        /// <summary>
        /// Null initial bounds mean no starting extent was saved.
        /// </summary>
        private double? initialMinX;
        public double? InitialMinX
        {
            get { return initialMinX; }
            set { initialMinX = value; }
        }

        private double? initialMaxX;
        public double? InitialMaxX
        {
            get { return initialMaxX; }
            set { initialMaxX = value; }
        }

        private double? initialMinY;
        public double? InitialMinY
        {
            get { return initialMinY; }
            set { initialMinY = value; }
        }

        private double? initialMaxY;
        public double? InitialMaxY
        {
            get { return initialMaxY; }
            set { initialMaxY = value; }
        }

        private bool isNavOpened;
        public bool IsNavOpened
        {
            get { return isNavOpened;}
            set { isNavOpened = value;}
        }

        private bool isDetailsOpen;
        public bool IsDetailsOpen
        {
            get { return isDetailsOpen; }
            set { isDetailsOpen = value; }
        }

        /// <summary>
        /// Gets or sets the type of the default map background.
        /// </summary>
        private int defaultMapBackGroundType;
        public int DefaultMapBackGroundType
        {
            get { return defaultMapBackGroundType; }
            set { defaultMapBackGroundType = value; }
        }

        #region Multi maps configuration

        /// <summary>
        /// Only meaningful together with MultiConfig, which may be null when this is false.
        /// </summary>
        private bool multiMapMode;
        public bool MultiMapMode
        {
            get { return multiMapMode; }
            set { multiMapMode = value; }
        }

        private MultiMapConfig multiConfig;
        public MultiMapConfig MultiConfig
        {
            get { return multiConfig; }
            set { multiConfig = value; }
        }

        #endregion

        private IList<ValroDor.Security.Domain.MapView> storedViews;
        /// <summary>
        /// Not part of the XML; stored views have to be loaded and saved by other code.
        /// </summary>
        [XmlIgnore]
        public IList<ValroDor.Security.Domain.MapView> StoredViews
        {
            get { return storedViews; }
            set { storedViews = value; }
        }
    }
}
