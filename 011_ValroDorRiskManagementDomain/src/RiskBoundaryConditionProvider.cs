/*
 * Base type for the values that bound a risk level interval; the KnownType attributes let the
 * data-contract serializer carry the two shown subclasses wherever this base type is declared.
 */
using System;
using System.Runtime.Serialization;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.RiskManagement.Domain
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(RiskConstantValueProvider))]
    [KnownType(typeof(RiskTimeSerieProvider))]
    public class RiskBoundaryConditionProvider
    {
        private Int64 _id;

        [DataMember]
        public virtual Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Built on read and not serialized: a constant provider yields Value's text or "-" when
        /// Value is null, a time-series provider yields its station's FullName and needs TimeSerie
        /// and Station non-null, and any other subtype yields "Unknow".
        /// </summary>
        public virtual string StringValue 
        {
            get 
            {
                if (this is RiskConstantValueProvider)
                {
                    if (((RiskConstantValueProvider)this).Value == null) return "-";
                    else return ((RiskConstantValueProvider)this).Value.ToString();
                }
                else if (this is RiskTimeSerieProvider)
                    return ((RiskTimeSerieProvider)this).TimeSerie.Station.FullName;
                else
                    return "Unknow";
            }
        }
    }
}
