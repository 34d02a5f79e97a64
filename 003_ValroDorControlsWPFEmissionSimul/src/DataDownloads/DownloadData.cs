/*
 * Holds the state that is saved and restored through the Serializable base: the download jobs and
 * three separate lists of spill events (imported, point-created and polygon-created).
 * DownloadedJob records one download's start and end times and its files. Both constructors start
 * every list empty, so callers can add items without checking for null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValroDor.Controls.WPF.EmissionSimulation.DataDownloads
{
    [Serializable]
    public class DownloadData : Galretor.Controls.Utilities.Serializable<DownloadData>
    {
        public List<DownloadSetJob> DownloadJobs { get; set; }

        public List<SpillEventBinder> ImportedSpills { get; set; }

        public List<SpillEventBinder> CreatedPointSpills { get; set; }

        public List<SpillEventBinder> CreatedPolygonSpills { get; set; }

        /// <summary>
        /// XmlIgnore keeps this derived value out of the XML. Each get builds a new list by
        /// flattening every job's DownloadSets, so adding to or removing from the returned list
        /// leaves DownloadJobs unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<DownloadSet> AvaylableSets
        {
            get
            {
                if (DownloadJobs.Count > 0)
                return DownloadJobs.SelectMany(l => l.DownloadSets).ToList();
                else return new List<DownloadSet>();
            }
        }

        public DownloadData()
        {
            DownloadJobs = new List<DownloadSetJob>();
            ImportedSpills = new List<SpillEventBinder>();
            CreatedPointSpills = new List<SpillEventBinder>();
            CreatedPolygonSpills = new List<SpillEventBinder>();
        }
        
    }

    [Serializable]
    public class DownloadedJob
    {
        public DateTime DownloadStart { get; set; }
        public DateTime DownloadEnd { get; set; }
        public List<DownloadFile> Files { get; set; }

        public DownloadedJob()
        {
            Files = new List<DownloadFile>();
        }

    }

}
