/*
 * Holds one risk definition as a data-contract entity: its identity and text, a persistence span,
 * the level intervals that grade it, the time series it draws on and an assembly description kept
 * under CombinationAssembly. Every property is a plain field-backed accessor marked [DataMember],
 * so all of them go through data-contract serialization. RiskLevelInterval and TimeSeriesContainer
 * point back here through OwnerRisk, and the caller must set that link on each item it adds to
 * keep both sides consistent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.RiskManagement.Domain
{    
    [Serializable]
    [DataContract]
    public class Risk
    {
        private Int64 _id;
        private string _name;
        private string _description;
        private TimeSpan _persistence;
        private IList<RiskLevelInterval> _intervals;
        private IList<TimeSeriesContainer> _timeSeries;
        private AssemblyDescription _combinationAssembly;

        /// <summary>
        /// The constructor sets nothing, so both lists start null and Persistence starts at
        /// TimeSpan.Zero; callers must assign a list before adding to it.
        /// </summary>
        public Risk()
        { }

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
        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        [DataMember]
        public virtual TimeSpan Persistence
        {
            get { return _persistence; }
            set { _persistence = value; }
        }
        [DataMember]
        public virtual IList<RiskLevelInterval> Intervals
        {
            get { return _intervals; }
            set { _intervals = value; }
        }
        
        [DataMember]
        public virtual IList<TimeSeriesContainer> TimeSeries
        {
            get { return _timeSeries; }
            set { _timeSeries = value; }
        }
        [DataMember]
        public virtual AssemblyDescription CombinationAssembly
        {
            get { return _combinationAssembly; }
            set { _combinationAssembly = value; }
        }
    }
}
