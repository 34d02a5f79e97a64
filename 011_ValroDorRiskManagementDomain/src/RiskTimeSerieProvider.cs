/*
 * Boundary condition provider backed by a whole time serie instead of one constant, serialized as
 * a data contract member.
 */
using ValroDor.TimeSeries.Domain;
using System.Runtime.Serialization;
using System;

namespace ValroDor.RiskManagement.Domain
{
    [DataContract]
    [Serializable]
    public class RiskTimeSerieProvider : RiskBoundaryConditionProvider
    {
        [DataMember]
        public virtual TimeSerie TimeSerie { get; set; }
    }
}
