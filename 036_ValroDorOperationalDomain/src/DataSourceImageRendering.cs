// A type of the operational domain that the first commit names but does not hold: the data-service contract
// returns it (GetDataSourceRenderingImages) and 004 groups the renderings by their Source.
using System.Runtime.Serialization;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.Operational.Domain
{
    [DataContract]
    public class DataSourceImageRendering
    {
        [DataMember]
        public virtual DataSource Source { get; set; }
    }
}
