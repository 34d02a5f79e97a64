/*
 * One unit in which a Parameter is measured, with a conversion factor and a list of
 * ParameterConversion entries. FullName is a display name built from the parameter and the unit,
 * and equality uses Id or, when an Id is missing, that name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValroDor.TimeSeries.Domain
{
    [Serializable]
    [DataContract]
    public class ParameterUnits : IEquatable<ParameterUnits>
    {
        [DataMember]
        public virtual long Id { get; set; }
        [DataMember]
        public virtual string Unit { get; set; }
        [DataMember]
        public virtual double Convertion { get; set; }
        [DataMember]
        public virtual Parameter Parameter { get; set; }
        public virtual IList<ParameterConversion> Convertions { get; set; }
        public virtual string FullName
        {
            get
            {
                // Example: DisplayName "Flow" with Unit "m3/s" gives "Flow [m3/s]"; a null
                // DisplayName joins as empty text, and Trim leaves "[m3/s]".
                if (Parameter != null) return (Parameter.DisplayName + " [" + Unit + "]").Trim();
                return "[" + Unit + "]";
            }
        }

        public virtual bool Equals(ParameterUnits other)
        {
            if (other == null) return false;
            else if (other.Id == 0 || Id == 0) return FullName.Equals(other.FullName, StringComparison.InvariantCultureIgnoreCase);
            return other.Id == Id;
        }

        public ParameterUnits()
        {
            Convertions = new List<ParameterConversion>();
        }
    }
}
