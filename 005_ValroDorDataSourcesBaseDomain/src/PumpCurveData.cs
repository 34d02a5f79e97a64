/*
 * One measured head and flow point of a pump curve; the back-link to its curve is not a
 * data-contract member.
 */
using System;
using System.Runtime.Serialization;

namespace ValroDor.DataSources.Base.Domain
{
    [Serializable, DataContract]
    public class PumpCurveData
    {
        [DataMember]
        public virtual Int64 Id { get; set; }
        public virtual PumpCurve Curve { get; set; }
        [DataMember]
        public virtual double Head { get; set; }
        [DataMember]
        public virtual double Flow { get; set; }
    }
}
