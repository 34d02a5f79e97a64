/*
 * Compares TimeSerie objects by their Station alone.
 */
using System.Collections.Generic;

namespace ValroDor.TimeSeries.Domain
{
    public class MonitoringStationEqualityComparer : IEqualityComparer<TimeSerie>
    {
        public bool Equals(TimeSerie x, TimeSerie y)
        {
            // Uses Station.Equals when y has a station; otherwise both series must lack a station.
            if (y.Station != null)
                return y.Station.Equals(x.Station);

            return x.Station == y.Station;
        }

        public int GetHashCode(TimeSerie obj)
        {
            // The hash joins the station's Id, location name and code into one string.
            return (obj.Station.Id + obj.Station.Location.Name + obj.Station.StationCode).GetHashCode();
        }
    }
}
