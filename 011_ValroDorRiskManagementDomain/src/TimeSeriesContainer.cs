/*
 * Links one time series into a risk, together with the assembly description kept under
 * TransformationAssembly and a back-reference to the owning Risk.
 */
using System;
using ValroDor.TimeSeries.Domain;
using System.Runtime.Serialization;

namespace ValroDor.RiskManagement.Domain 
{
    [Serializable]
    [DataContract]
    public class TimeSeriesContainer 
    {
        private Int64 _id;
        private TimeSerie _timeSerie;
        private AssemblyDescription _transformationAssembly;
        private Risk _ownerRisk;

        [DataMember]
        public virtual Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public virtual TimeSerie TimeSerie
        {
            get { return _timeSerie; }
            set { _timeSerie = value; }
        }
        [DataMember]
        public virtual AssemblyDescription TransformationAssembly
        {
            get { return _transformationAssembly; }
            set { _transformationAssembly = value; }
        }

        /// <summary>
        /// Not a data member, so it is null after data-contract deserialization and must be set
        /// again by the caller.
        /// </summary>
        public virtual Risk OwnerRisk
        {
            get { return _ownerRisk; }
            set { _ownerRisk = value; }
        }
    }
}
