using System;
using System.Runtime.Serialization;
using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;

namespace ValroDor.Topology.Domain
{
    [Serializable]
    [DataContract]
    public class MonitoringStation : IEquatable<MonitoringStation>
    {
        /// <summary>
        /// The ID.
        /// </summary>
        [DataMember]
        public virtual long Id { get; set; }

        /// <summary>
        /// The official station code of the monitoring station.
        /// </summary>
        [DataMember]
        public virtual string StationCode { get; set; }

        /// <summary>
        /// The description of the monitoring station.
        /// </summary>
        [DataMember]
        public virtual string Description { get; set; }

        /// <summary>
        /// The monitoringlocation of the monitoring station.
        /// </summary>
        [DataMember]
        public virtual MonitoringLocation Location { get; set; }

        /// <summary>
        /// The full name of the monitoring station.
        /// </summary>
        public virtual string FullName 
        { 
            get 
            {
                // With Name "Lake" and code "A1" this gives "Lake [A1]"; Trim drops the leading
                // space when Name is null or empty.
                if (Location != null)
                    return (Location.Name + " [" + StationCode + "]").Trim();

                return "[" + StationCode + "]";
            }
            // Assignments are ignored; the name is always derived from Location and StationCode.
            set { }}

        public virtual bool Equals(MonitoringStation other)
        {
            if (other == null)
                return false;

            // Unsaved stations (Id 0) have no identity yet, so they match by FullName ignoring
            // case; "Lake [A1]" equals "LAKE [a1]".
            if(other.Id == 0 || Id == 0)
                return this.FullName.Equals(other.FullName, StringComparison.InvariantCultureIgnoreCase);

            // We are comparing by ID
            return other.Id == this.Id;
        }
    }

    [Serializable]
    [DataContract]
    public class MonitoringLocation
    {
        public MonitoringLocation()
        {
            Stations = new System.Collections.Generic.List<MonitoringStation>();
            Location = new Point(0,0);
        }

        public MonitoringLocation(string name, double latitude, double longitude)
        {
            Stations = new System.Collections.Generic.List<MonitoringStation>();
            Name = name;
            // Points store X then Y, so longitude goes first.
            Location = new Point(longitude, latitude);
        }

        /// <summary>
        /// The ID.
        /// </summary>
        [DataMember]
        public virtual long Id { get; set; }

        /// <summary>
        /// The name of the location.
        /// </summary>
        [DataMember]
        public virtual string Name { get; set; }

        /// <summary>
        /// The description of the location.
        /// </summary>
        [DataMember]
        public virtual string Description { get; set; }

        /// <summary>
        /// The geographical location (follows the format specified by OpenGIS spec srid 4326 (WGS 84))
        /// </summary>
        public virtual IGeometry Location { get; set; }

        /// <summary>
        /// The MonitoringStations at this location.
        /// </summary>
        [DataMember]
        public virtual System.Collections.Generic.IList<MonitoringStation> Stations { get; set;}

        /// <summary>
        /// The Latitude.
        /// </summary>
        [DataMember]
        public virtual double Latitude
        {
            // Location is not a data member, so coordinates travel through Latitude and Longitude;
            // Y holds latitude.
            get { return ((IPoint)Location).Y; }
            set 
            {
                // Deserialization skips constructors, leaving Location null, so a point is created
                // before either coordinate is set.
                if (Location == null)
                    Location = new Point(0, 0);

                ((IPoint)Location).Y = value;
            }
        }

        /// <summary>
        /// The Longitude.
        /// </summary>
        [DataMember]
        public virtual double Longitude
        {
            get { return ((IPoint)Location).X; }
            set 
            {
                if (Location == null)
                    Location = new Point(0, 0);
                
                ((IPoint)Location).X = value;
            }
        }


        public virtual void AddStation(MonitoringStation station)
        {
            // The back-reference is set before the station joins the list, so both sides agree; a
            // previous location's list keeps the station.
            station.Location = this;
            Stations.Add(station);
        }
    }
}
