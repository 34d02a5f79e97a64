using System;
using System.Collections.Generic;
using System.Linq;
using Galretor.HDF5Helper;
using Galretor.Utilities.DataStructures;

namespace Galretor.Utilities.StandAlone
{
    /// <summary>
    /// Time span of a MOHID HDF5 file. The stand-alone HDF tool it is given (exe) is not part of the
    /// program, so the file's first and last instants are read here through HDFIO.
    /// </summary>
    public class StandAloneHDF
    {
        private readonly string exe;

        public StandAloneHDF(string exe)
        {
            this.exe = exe;
        }

        /// <summary>
        /// Start and End are the first and last instant of the file, null when it holds none.
        /// </summary>
        public TimeInterval GetDates(string hdf)
        {
            IList<DateTime> instants;
            lock (typeof(HDFIO))
                using (HDFIO io = new HDFIO(hdf))
                    instants = io.GetInstantsInFile();
            TimeInterval interval = new TimeInterval();
            if (instants.Count > 0)
            {
                interval.Start = instants.First();
                interval.End = instants.Last();
            }
            return interval;
        }
    }
}
