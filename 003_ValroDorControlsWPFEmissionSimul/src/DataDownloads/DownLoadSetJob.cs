using System;
using System.Collections.Generic;
using System.Linq;

namespace ValroDor.Controls.WPF.EmissionSimulation.DataDownloads
{
    /// <summary>
    /// Under runtime serialization the private fields are written by name, so renaming one breaks
    /// reading data stored earlier.
    /// </summary>
    [Serializable]
    public class DownloadSetJob
    {
        /// <summary>
        /// download dedicated time expression 
        /// from scheduler plugin
        /// </summary>
        private string cronExpression;
        public string CronExpression
        {
            get { return cronExpression; }
            set { cronExpression = value; }
        }

        /// <summary>
        /// is download set job enabled?
        /// </summary>
        private bool enabled;
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// collection of download sets
        /// </summary>
        private List<DownloadSet> downloadSets;
        /// <summary>
        /// Null until assigned, so callers must check before iterating.
        /// </summary>
        public List<DownloadSet> DownloadSets
        {
            get { return downloadSets; }
            set { downloadSets = value; }
        }
    }
}
