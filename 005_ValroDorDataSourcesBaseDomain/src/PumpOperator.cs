/*
 * Describes one pump: its name, the energy schedules pricing its operation, its monitoring
 * station, the data sources tied to it and its head-flow curve.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValroDor.TimeSeries.Domain;
using ValroDor.Topology.Domain;

namespace ValroDor.DataSources.Base.Domain
{
    [Serializable, DataContract]
    public class PumpOperator
    {
        [DataMember]
        public virtual Int64 Id { get; set; }
        [DataMember]
        public virtual String PumpName { get; set; }
        [DataMember]
        public virtual IList<EnergySchedulle> EnergySchedules { get; set; }
        [DataMember]
        public virtual MonitoringStation Station { get; set; }
        [DataMember]
        public virtual IList<DataSource> DataSources { get; set; }
        [DataMember]
        public virtual PumpCurve Curve { get; set; }
        /// <summary>
        /// Only the schedule and data source lists start empty; Station and Curve stay null until
        /// assigned.
        /// </summary>
        public PumpOperator()
        {
            EnergySchedules = new List<EnergySchedulle>();
            DataSources = new List<DataSource>();
        }
    }
}
