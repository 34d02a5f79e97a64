/*
 * Keeps one shared clock whose UTC now is shifted by a static offset, plus helpers converting date
 * lists between UTC and local time. SetCurrentDate stores the shift, and GetUTCNow and the
 * truncating getters apply it.
 */
using System;
using System.Collections.Generic;

namespace Galretor.TimeManager
{
    [Serializable]
    public class TimeManager
    {
        /// <summary>
        /// Created lazily by Current; Create throws once it is set.
        /// </summary>
        private static TimeManager current;
        private static TimeSpan offset;
        public static TimeSpan OffSet
        {
            get { return offset; }
            set { offset = value; }
        }
        public static TimeManager Current
        {
            get
            {
                if (current == null)
                    current = new TimeManager();
                return current;
            }
        }

        public static TimeManager Create()
        {
            // Any earlier read of Current also sets the field, so Create then throws.
            if (current != null) throw new ApplicationException("Only one view manager at a time please");
            current = new TimeManager();
            return Current;
        }
        private TimeManager() { }

        public static IList<DateTime> ConvertToUTC(IList<DateTime> dates)
        {
            var list = new List<DateTime>();

            for (int i = 0; i < dates.Count; i++)
            {
                list.Add(dates[i].ToUniversalTime());
            }
            return list;
        }
        public IList<DateTime> ConvertToLocal(IList<DateTime> dates)
        {
            var list = new List<DateTime>();
            for (int i = 0; i < dates.Count; i++)
            {
                var t = dates[i];
                // Ticks are read as UTC whatever the input Kind says.
                var tm = new DateTime(t.Ticks, DateTimeKind.Utc);
                list.Add(tm.ToLocalTime());
            }
            return list;
        }

        public DateTime GetUTCNow()
        {
            return DateTime.Now.ToUniversalTime() + OffSet;
        }

        public DateTime GetUTCPreviousMinute()
        {
            var now = GetUTCNow();
            // Drops seconds and sub-second ticks: 10:15:42.7 becomes 10:15:00.
            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0, DateTimeKind.Utc);
        }
        public DateTime GetUTCPreviousSecond()
        {
            var now = GetUTCNow();
            // Drops sub-second ticks: 10:15:42.7 becomes 10:15:42.
            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc);
        }

        public void SetCurrentDate(DateTime date)
        {
            // A date one hour ahead of the local clock gives an offset of one hour, so GetUTCNow
            // runs one hour ahead.
            OffSet = date - DateTime.Now;
        }
    }
}
