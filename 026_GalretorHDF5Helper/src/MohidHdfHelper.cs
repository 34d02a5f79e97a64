using System;
using System.Collections.Generic;

namespace Galretor.HDF5Helper
{
    /// <summary>
    /// The instants of a MOHID results file.
    /// </summary>
    public class MohidHdfHelper
    {
        public IList<DateTime> GetDates(string file)
        {
            lock (typeof(HDFIO))
            {
                using (HDFIO io = new HDFIO(file))
                {
                    return io.GetInstantsInFile();
                }
            }
        }

        /// <summary>
        /// 1-based position of the first instant at or after date; past the last instant, the last one.
        /// </summary>
        public int GetDateIndex(DateTime date, IList<DateTime> dates)
        {
            for (int i = 0; i < dates.Count; i++)
                if (dates[i] >= date) return i + 1;
            return dates.Count;
        }
    }
}
