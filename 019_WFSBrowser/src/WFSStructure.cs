/*
 * Small data classes: LayerDescription carries a layer's identifier, title and abstract, and
 * LatLonPoint holds the coordinate pair used by the modeled geometry classes.
 */
using Newtonsoft.Json;

namespace WFSBrowser
{
    /// <summary>
    /// Clase utilizada para mostrar la descripción de una capa
    /// </summary>
    public class LayerDescription
    {
        private string id;
        private string title;
        /// <summary>
        /// The underscore is needed because abstract is a C# keyword.
        /// </summary>
        private string _abstract;
        
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public string Abstract
        {
            get { return _abstract; }
            set { _abstract = value; }
        }
    }
    /// <summary>
    /// Simple implementación de un punto GPS
    /// </summary>
    public class LatLonPoint
    {
        /// <summary>
        /// Both coordinates are plain doubles with no range or NaN check, and a new point starts at
        /// 0, 0.
        /// </summary>
        private double latitude;
        private double longitude;

        public double Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }
        public double Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }
    }
}
