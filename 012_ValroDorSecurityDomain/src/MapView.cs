using System;
using System.Runtime.Serialization;

namespace ValroDor.Security.Domain
{
    /// <summary>
    /// Represented class to the map view table
    /// </summary>
    [Serializable]
    [DataContract]
    public class MapView
    {
        /// <summary>
        /// Id of  the MapView
        /// </summary>
        [DataMember]
        public virtual long Id { get; set; }

        /// <summary>
        /// Name of the map view
        /// </summary>
        [DataMember]
        public virtual string Name { get; set; }

        /// <summary>
        /// Comment concering map view
        /// </summary>
        [DataMember]
        public virtual string Description { get; set; }

        /// <summary>
        /// Cinfiguration stream for MapView
        /// </summary>
        [DataMember]
        public virtual byte[] Configuration { get; set; }

        /// <summary>
        /// Thumbnail of MapView
        /// </summary>
        [DataMember]
        public virtual byte[] ScreenShot { get; set; }

        /// <summary>
        /// Shared Flag
        /// </summary>
        [DataMember]
        public virtual bool Shared { get; set; }


               

    }
}
