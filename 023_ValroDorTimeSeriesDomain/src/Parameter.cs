/*
 * A named parameter with a display name and description that owns a list of ParameterUnits.
 * AddUnits keeps both sides linked, and equality falls back to the name when either side has no
 * Id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValroDor.TimeSeries.Domain
{
    [Serializable]
    [DataContract]
    public class Parameter : IEquatable<Parameter>
    {
        [DataMember]
        public virtual long Id { get; set; }
        [DataMember]
        public virtual string Name { get; set; }
        [DataMember]
        public virtual string DisplayName { get; set; }
        [DataMember]
        public virtual string Description { get; set; }
        public virtual IList<ParameterUnits> Units { get; set; }

        public Parameter()
        {
            Units = new List<ParameterUnits>();
        }

        public Parameter(string name) : this() { Name = name; }

        public Parameter(string name, string displayName) : this(name) { DisplayName = displayName; }

        public virtual void AddUnits(ParameterUnits unit)
        {
            // Sets the back reference first, so the unit's FullName and the name lookups in
            // ParameterHelper can reach this parameter.
            unit.Parameter = this;
            Units.Add(unit);
        }

        public virtual bool Equals(Parameter other)
        {
            if (other == null) return false;
            else if (other.Id == 0 || Id == 0) return Name.Equals(other.Name, StringComparison.InvariantCultureIgnoreCase);
            return other.Id == Id;
        }
    }
}
