/*
 * Names a group of pump operators; the constructor starts the pump list empty so callers can add
 * pumps without a null check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValroDor.DataSources.Base.Domain
{
    [Serializable, DataContract]
    public class PumpGroup
    {
        [DataMember]
        public virtual Int64 Id { get; set; }
        [DataMember]
        public virtual String GroupName { get; set; }
        [DataMember]
        public virtual IList<PumpOperator> Pumps { get; set; }
        public PumpGroup()
        {
            Pumps = new List<PumpOperator>();
        }
    }
}
