/*
 * Boundary condition provider that supplies a single optional constant number, serializable both
 * as a data contract and binary.
 */
using System;
using System.Runtime.Serialization;

namespace ValroDor.RiskManagement.Domain
{
    [DataContract]
    [Serializable]
    public class RiskConstantValueProvider : RiskBoundaryConditionProvider
    {
        [DataMember]
        public virtual Nullable<double> Value { get; set; }
    }
}
