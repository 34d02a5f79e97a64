/*
 * One timestamped reading of a series: a value, its time, a one-character signal, and a link back
 * to the owning TimeSerie.
 */
using System;
using System.Runtime.Serialization;

namespace ValroDor.TimeSeries.Domain
{
    [DataContract, Serializable]
    public class TimeSerieValue
    {
        #region fields

        private long _id;

        /// <summary>
        /// This back-reference is set by the TimeSerie add methods. It has no DataMember, which
        /// keeps the series-to-values-to-series loop out of data-contract output. A value read that
        /// way has a null TimeSerie until it is added to a series again.
        /// </summary>
        private TimeSerie _timeSerie;
        private double _value;
        private DateTime _timeStamp;
        /// <summary>
        /// Holds the null character unless set, since neither constructor assigns it.
        /// </summary>
        private char _signal;

        #endregion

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
        /// Gets or sets the TimeSerie.
        /// </summary>
        public virtual TimeSerie TimeSerie
        {
            get { return _timeSerie; }
            set { _timeSerie = value; }
        }

        /// <summary>
        /// Gets or sets the Value.
        /// </summary>
        [DataMember]
        public virtual double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Gets or sets the DateTime.
        /// </summary>
        [DataMember]
        public virtual DateTime DateTime
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        /// <summary>
        /// Gets or sets the Signal.
        /// </summary>
        [DataMember]
        public virtual char Signal
        {
            get { return _signal; }
            set { _signal = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeSerieValue"/> class with default values
        /// </summary>
        public TimeSerieValue()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeSerieValue"/> class.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="value">The value.</param>
        public TimeSerieValue(DateTime date, double value)
        {
            // Id stays 0 and TimeSerie stays null until the value is stored or added to a series.
            DateTime = date;
            Value = value;
        }

        #endregion
    }
}
