/*
 * Holds one point of a repeating pattern: a value and its offset in minutes from the start of a
 * cycle. The link to the owning CyclicTimeSerie is left out of the data contract, and the
 * two-argument constructor leaves that link unset.
 */
using System;
using System.Runtime.Serialization;

namespace ValroDor.TimeSeries.Domain
{
    [Serializable]
    [DataContract]
    public class CyclicTSValues
    {
        [DataMember]
        public virtual long Id { get; set; }

        public virtual CyclicTimeSerie TimeSerie { get; set; }

        [DataMember]
        public virtual double OffSetMinutes { get; set; }

        [DataMember]
        public virtual double Value { get; set; }

        public CyclicTSValues()
        {

        }

        public CyclicTSValues(double offSetMinutes, double value)
        {
            this.OffSetMinutes = offSetMinutes;
            this.Value = value;
        }
    }
}
