/*
 * A measured series: a station, a parameter with its unit, a data source, and a list of
 * timestamped values that each point back to the series. Adding values through the two Add methods
 * keeps that back-link set. The start and end instants are read off the ends of the list, so
 * whoever fills the list must keep it in time order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValroDor.Topology.Domain;

namespace ValroDor.TimeSeries.Domain
{
    [DataContract, Serializable]
    public class TimeSerie
    {
        private long _id;
        private MonitoringStation _station;
        private ParameterUnits _parameter;
        /// <summary>
        /// Typed as IList, so any list implementation can be assigned. The constructor starts it as
        /// an empty List.
        /// </summary>
        private IList<TimeSerieValue> _values;
        private DataSource _dataSource;
        private string _name;

        #region Properties

        /// <summary>
        /// Id of the element
        /// </summary>
        [DataMember]
        public virtual long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the Station.
        /// </summary>
        [DataMember]
        public virtual MonitoringStation Station
        {
            get { return _station; }
            set { _station = value; }
        }

        /// <summary>
        /// Gets or sets the Parameter.
        /// </summary>
        [DataMember]
        public virtual ParameterUnits Parameter
        {
            get { return _parameter; }
            set { _parameter = value; }
        }

        /// <summary>
        /// Gets or sets the time series Values.
        /// </summary>
        [DataMember]
        public virtual IList<TimeSerieValue> Values
        {
            set { _values = value; }
            get { return _values; }
        }

        /// <summary>
        /// Gets or sets the DataSource.
        /// </summary>
        [DataMember]
        public virtual DataSource Source
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        /// <summary>
        /// Gets the start date.
        /// </summary>
        /// <value>
        /// The start date.
        /// </value>
        public virtual DateTime? StartInstant
        {
            get
            {
                // Returns the first element, not the earliest timestamp: with values added as
                // 10:00 and then 09:00, it reports 10:00. An empty list gives null.
                if (Values.Count > 0) return Values[0].DateTime;
                return null;
            }
        }

        /// <summary>
        /// Gets the end date.
        /// </summary>
        public virtual DateTime? EndInstant
        {
            get
            {
                // Likewise returns the last element in list order, or null for an empty list.
                if (Values.Count > 0) return Values[Values.Count - 1].DateTime;
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public virtual string Name
        {
            // Name has no DataMember, so data-contract serialization drops it and only binary
            // serialization keeps it.
            get { return _name; }
            set { _name = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeSerie"/> class with default values
        /// </summary>
        public TimeSerie()
        {
            Values = new List<TimeSerieValue>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds the series value.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        public virtual void AddSeriesValue(TimeSerieValue newValue)
        {
            // Appends without sorting or duplicate checks, then points the value at this series.
            Values.Add(newValue);
            newValue.TimeSerie = this;
        }

        /// <summary>
        /// Adds the series values (do not check is values parameter is null).
        /// </summary>
        /// <param name="newValues">The new values.</param>
        public virtual void AddSeriesValues(IList<TimeSerieValue> newValues)
        {
            // A null list throws on enumeration. Values are appended in the given order, so
            // StartInstant and EndInstant stay right only if the values are sorted and later than
            // the current last one.
            foreach (TimeSerieValue val in newValues)
            {
                Values.Add(val);
                val.TimeSerie = this;
            }

        }
        #endregion
    }
}
