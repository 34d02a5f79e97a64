/*
 * Describes one graded band of a risk: a level number, a color code, and lists of boundary
 * providers for its start and end. StartValue and EndValue reduce those lists to one display
 * string through each provider's StringValue. The link to the owning Risk sits outside the data
 * contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ValroDor.RiskManagement.Domain
{
    [Serializable]
    [DataContract]
    public class RiskLevelInterval
    {
        private Int64 _id;
        private string _name;
        private int _level;
        private IList<RiskBoundaryConditionProvider> _start;
        private IList<RiskBoundaryConditionProvider> _end;
        private string _colorCode;
        private Risk _ownerRisk;

        [DataMember]
        public virtual Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        [DataMember]
        public virtual int Level 
        {
            get { return _level; }
            set { _level = value; }
        }
        [DataMember]
        public virtual IList<RiskBoundaryConditionProvider> Start
        {
            get { return _start; }
            set { _start = value; }
        }
        [DataMember]
        public virtual IList<RiskBoundaryConditionProvider> End
        {
            get { return _end; }
            set { _end = value; }
        }
        [DataMember]
        public virtual string ColorCode
        {
            get { return _colorCode; }
            set { _colorCode = value; }
        }

        /// <summary>
        /// Without [DataMember] this is left out of data-contract serialization, so an interval
        /// read back that way has a null OwnerRisk until the caller sets it again.
        /// </summary>
        public virtual Risk OwnerRisk
        {
            get { return _ownerRisk; }
            set { _ownerRisk = value; }
        }

        /// <summary>
        /// Only a list holding exactly one provider gives a value; a null, empty or two-provider
        /// list gives an empty string, while a single constant provider whose Value is null gives
        /// "-".
        /// </summary>
        public virtual string StartValue 
        {
            get 
            {
                if (Start != null && Start.Count == 1) 
                    return Start.First().StringValue;
                else
                    return "";
            }
        }

        /// <summary>
        /// Same single-provider rule as StartValue, applied to End.
        /// </summary>
        public virtual string EndValue
        {
            get 
            {
                if (End != null && End.Count == 1) 
                    return End.First().StringValue;
                else
                    return "";
            }
        }
    }
}
