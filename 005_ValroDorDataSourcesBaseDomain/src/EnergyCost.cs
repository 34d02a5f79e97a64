/*
 * Holds one priced step of an energy schedule: an hour offset with a cost value, optionally linked
 * back to its owning schedule.
 */
using System;
using System.Runtime.Serialization;

namespace ValroDor.DataSources.Base.Domain
{
    [Serializable, DataContract]
    public class EnergyCost
    {
        [DataMember]
        public virtual long Id { get; set; }
        [DataMember]
        public virtual double OffsetHours { get; set; }
        [DataMember]
        public virtual double Value { get; set; }
        public virtual EnergySchedulle Schedulle { get; set; }
        public EnergyCost()
        { }

        public EnergyCost(double offSet, double value)
        {
            OffsetHours = offSet;
            Value = value;
        }
        /// <summary>
        /// Chains to the two-argument constructor first, so offset and value are set before the
        /// schedule link.
        /// </summary>
        public EnergyCost(double offSet, double value, EnergySchedulle sched):this(offSet,value)
        {
            Schedulle = sched;
        }
    }
}
