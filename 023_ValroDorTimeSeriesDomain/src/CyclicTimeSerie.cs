/*
 * Turns a repeating pattern of minute-offset points into dated values, and interpolates a value at
 * any date. The pattern is anchored at CyclicValuesStartDate, and its last offset is the cycle
 * length, so the points are read as ascending offsets ending at that length. GetValues walks
 * forward point by point and cycle by cycle. GetValue folds a date into a single cycle and
 * interpolates between the points on either side. Both read Last() first, so the pattern needs at
 * least one point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ValroDor.TimeSeries.Domain
{
    [Serializable()]
    [DataContract]
    public class CyclicTimeSerie : TimeSerie
    {
        #region Public Properties

        /// <summary>
        /// Start of cycle zero; every other cycle starts a whole number of cycle lengths before or
        /// after this date.
        /// </summary>
        [DataMember]
        public virtual DateTime CyclicValuesStartDate { get; set; }

        /// <summary>
        /// Pattern points in ascending offset order; the last offset also serves as the cycle
        /// length.
        /// </summary>
        [DataMember]
        public virtual IList<CyclicTSValues> CyclicValues { get; set; }

        #endregion Public Properties

        #region Public Constructors

        public CyclicTimeSerie()
        {
            CyclicValues = new List<CyclicTSValues>();
        }

        #endregion Public Constructors

        #region Public Methods

        public virtual IList<TimeSerieValue> GetValues(DateTime startDate, DateTime endDate)
        {
            IList<TimeSerieValue> cyclicValues = new List<TimeSerieValue>();
            // Clears the inherited Values list; the generated points go only into the returned
            // list.
            this.Values.Clear();
            // Cycle length comes from the last pattern point; for example, offsets 0, 60 and 120
            // give a 120-minute cycle.
            TimeSpan cyclicSpan = TimeSpan.FromMinutes(CyclicValues.Last().OffSetMinutes);
            TimeSpan difDates = startDate - CyclicValuesStartDate;
            // Counts whole cycles from the anchor to startDate, and Floor rather than truncation
            // puts a start before the anchor in the earlier cycle. Example: anchor 00:00, start
            // 05:30 and a 2-hour cycle give 2.75, floored to 2, so the cycle starts at 04:00.
            var flModulesStart = Math.Floor(difDates.TotalHours / cyclicSpan.TotalHours);
            DateTime tsStartCicle = CyclicValuesStartDate + TimeSpan.FromHours(flModulesStart * cyclicSpan.TotalHours);
            DateTime currentDate = tsStartCicle;
            int currentCyclicValuesIndex = 0;
            // Finds the first point after startDate and emits the point before it, so the result
            // opens at or before startDate. In the example, offset 60 gives 05:00, which is not
            // after 05:30, and offset 120 gives 06:00, so (05:00, second value) is added and the
            // index becomes 2.
            for (int i = 1; i < CyclicValues.Count; i++)
            {
                currentDate = tsStartCicle + TimeSpan.FromMinutes(CyclicValues[i].OffSetMinutes);

                if (currentDate > startDate)
                {
                    TimeSerieValue tsValueStart = new TimeSerieValue(tsStartCicle + TimeSpan.FromMinutes(CyclicValues[i - 1].OffSetMinutes), CyclicValues[i - 1].Value);
                    cyclicValues.Add(tsValueStart);
                    currentCyclicValuesIndex = i;
                    break;
                }
            }
            currentDate = tsStartCicle + TimeSpan.FromMinutes(CyclicValues[currentCyclicValuesIndex - 1].OffSetMinutes);
            // The test uses the date of the point added last, so the final point added lies at or
            // after endDate. With endDate 06:30 in the example, (06:00, third value) is added, the
            // next cycle starts at 06:00, and (07:00, second value) is added before the loop
            // stops.
            while (currentDate < endDate)
            {
                currentDate = tsStartCicle + TimeSpan.FromMinutes(CyclicValues[currentCyclicValuesIndex].OffSetMinutes);
                cyclicValues.Add(new TimeSerieValue(currentDate, CyclicValues[currentCyclicValuesIndex].Value));
                currentCyclicValuesIndex++;
                // After the last point, moves to the next cycle and restarts from the first point,
                // or from the second when the first (offset 0) is the instant just added.
                if (currentCyclicValuesIndex > CyclicValues.Count - 1)
                {
                    tsStartCicle += cyclicSpan;
                    currentCyclicValuesIndex = CyclicValues[0].OffSetMinutes == 0 ? 1 : 0;
                }
            }
            return cyclicValues;
        }

        /// <summary>
        /// Interpolates linearly between the two pattern points around the date's offset into its cycle.
        /// </summary>
        public virtual double GetValue(DateTime date)
        {
            // The whole cycles since CyclicValuesStartDate are taken off, as GetValues finds the
            // cycle holding its start; the last offset is the cycle length.
            TimeSpan cyclicSpan = TimeSpan.FromMinutes(CyclicValues.Last().OffSetMinutes);
            TimeSpan cicleStartDate = date - CyclicValuesStartDate;
            // Floor takes off whole cycles, so the remainder lies between 0 and the cycle length
            // even for dates before the anchor. Example: with offsets 0, 60 and 120, a date 150
            // minutes after the anchor leaves 30 minutes.
            cicleStartDate -= TimeSpan.FromMinutes(Math.Floor(cicleStartDate.TotalMinutes / cyclicSpan.TotalMinutes) * cyclicSpan.TotalMinutes);
            var valueOffSetMinutes = cicleStartDate.TotalMinutes;
            // Looks for the first point whose offset is above the remainder; the line runs through
            // that point and the one before it.
            for (int i = 1; i < CyclicValues.Count; i++)
            {
                if (valueOffSetMinutes < CyclicValues[i].OffSetMinutes)
                {
                    // Slope and intercept of the line through the two neighbouring points. With
                    // values 10 at offset 0 and 20 at offset 60, m = (10 - 20) / (0 - 60) = 1/6
                    // and b = 10, so offset 30 yields 15.
                    double m = ((CyclicValues[i - 1].Value - CyclicValues[i].Value) / (CyclicValues[i - 1].OffSetMinutes - CyclicValues[i].OffSetMinutes));
                    double b = CyclicValues[i - 1].Value - m * CyclicValues[i - 1].OffSetMinutes;
                    return m * valueOffSetMinutes + b;
                }
            }
            // Reached when the loop finds no point with an offset above the remainder.
            return 0;
        }

        #endregion Public Methods
    }
}
