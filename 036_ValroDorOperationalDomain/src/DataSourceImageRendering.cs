// A type of the operational domain: the data-service contract
// returns it (GetDataSourceRenderingImages) and 004 groups the renderings by their Source,
// offering their parameters and structures as map layers.
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.Operational.Domain
{
    [DataContract]
    public class DataSourceImageRendering
    {
        [DataMember]
        public virtual DataSource Source { get; set; }
        [DataMember]
        public virtual IList<ParameterRenderingMaping> Parameters { get; set; }
        [DataMember]
        public virtual IList<StructureParameterRenderingMaping> Structures { get; set; }
    }
}
