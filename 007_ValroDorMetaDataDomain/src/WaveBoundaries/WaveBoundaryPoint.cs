/*
 * Describes a named wave boundary point by its identifier, latitude and longitude, all kept in
 * plain get/set properties.
 */
using System.Runtime.Serialization;

namespace ValroDor.MetaData.Domain.WaveBoundaries
{
    [DataContract()]
    public class WaveBoundaryPoint
    {
        public WaveBoundaryPoint() { }

        private long id;
        private string pointName;
        private double latitude;
        private double longitude;

        public virtual long Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public virtual string PointName
        {
            get { return this.pointName; }
            set { this.pointName = value; }
        }

        public virtual double Latitude
        {
            get { return this.latitude; }
            set { this.latitude = value; }
        }

        public virtual double Longitude
        {
            get { return this.longitude; }
            set { this.longitude = value; }
        }

    }
}
