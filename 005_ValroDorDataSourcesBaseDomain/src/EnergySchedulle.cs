/*
 * Describes a named energy tariff with a start value, its cost steps and the weekdays it applies
 * to, plus a readable day list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ValroDor.DataSources.Base.Domain
{
    [Serializable, DataContract]
    public class EnergySchedulle
    {
        [DataMember]
        public virtual Int64 Id { get; set; }
        [DataMember]
        public virtual String SchedulleName { get; set; }
        [DataMember]
        public virtual Double StartValue { get; set; }
        [DataMember]
        public virtual IList<EnergyCost> EnergyCosts { get; set; }
        [DataMember]
        public virtual IList<WeekDays> AplicableDays { get; set; }
        public virtual String Aplication
        {
            get
            {
                String ret = String.Empty;
                if (AplicableDays != null && AplicableDays.Count > 0)
                {
                    // Joins every day but the last with " and ", then appends the last; days A, B,
                    // C give "A and B and C", one day gives its name alone, and a null or empty
                    // list gives an empty string.
                    for (int i = 0; i < AplicableDays.Count - 1; i++)
                        ret += AplicableDays[i].ToString() + " and ";
                    ret += AplicableDays.Last().ToString();
                }
                return ret;
            }
        }
        public EnergySchedulle()
        {
            EnergyCosts = new List<EnergyCost>();
            AplicableDays = new List<WeekDays>();
        }
        /// <summary>
        /// Copies only the name and start value; cost steps and applicable days stay unchanged, and
        /// a null argument throws.
        /// </summary>
        public virtual void Update(EnergySchedulle schedulle)
        {
            SchedulleName = schedulle.SchedulleName;
            StartValue = schedulle.StartValue;
        }
    }
}
