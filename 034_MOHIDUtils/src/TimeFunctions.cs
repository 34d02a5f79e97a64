using System;

namespace MOHID.Utils
{
    public static class TimeFunctions
    {
        /// <summary>A MOHID HDF time: six floats, year, month, day, hour, minute, second.</summary>
        public static float[] FloatFromTime(DateTime time)
        {
            return new float[] { time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second };
        }
    }
}
