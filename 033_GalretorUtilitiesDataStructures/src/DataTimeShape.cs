/*
 * Plain settable holder for a path and time data; nothing ties MinTime or the two indices to
 * Times.
 */
using System;
using System.Collections.Generic;

namespace Galretor.Utilities.DataStructures
{
    public class DataTimeShape
    {
        public string Path { get; set; }
        public DateTime MinTime { get; set; }
        public int MinTimeIndex { get; set; }
        public int MaxTimeIndex { get; set; }
        public List<DateTime> Times { get; set; }
    }
}
