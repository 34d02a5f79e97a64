// A type of the operational domain: the renderings
// of the parameters of one structure of a network data source.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValroDor.Operational.Domain
{
    [DataContract]
    public class StructureParameterRenderingMaping
    {
        [DataMember]
        public virtual string StructureID { get; set; }
        [DataMember]
        public virtual IList<ParameterRenderingMaping> Parameters { get; set; }
    }
}
