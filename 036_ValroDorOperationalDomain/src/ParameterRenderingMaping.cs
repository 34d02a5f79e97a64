// A type of the operational domain: one way the
// server offers to draw a parameter of a data source (004 builds a map layer from it).
using System.Runtime.Serialization;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.Operational.Domain
{
    [DataContract]
    public class ParameterRenderingMaping
    {
        [DataMember]
        public virtual string RenderingName { get; set; }
        [DataMember]
        public virtual string Description { get; set; }
        [DataMember]
        public virtual ParameterUnits Parameter { get; set; }
        /// <summary>The layer's display property: the parameter names joined by '@'.</summary>
        [DataMember]
        public virtual string ConcatenatedParameterNames { get; set; }
        [DataMember]
        public virtual RenderingStatisticOperator StatisticOperator { get; set; }
        [DataMember]
        public virtual AssemblyDescription LayerProviderAssembly { get; set; }
        [DataMember]
        public virtual AssemblyDescription DataProviderAssembly { get; set; }
        [DataMember]
        public virtual AssemblyDescription ColorProvider { get; set; }
        [DataMember]
        public virtual string ColorProviderConfig { get; set; }
        [DataMember]
        public virtual string LayerConfiguration { get; set; }
    }
}
