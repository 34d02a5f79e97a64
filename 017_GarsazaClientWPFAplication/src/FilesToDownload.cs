using System;
using ValroDor.Controls.WPF.EmissionSimulation;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
using ValroDor.Client.Proxy.LuceneDataServiceProxy;

namespace Garsaza.Client.WPF.Aplication
{
    /// <summary>
    /// File that can be downloaded
    /// </summary>
    [Serializable]
    public class FilesToDownload : DownloadFile, ICloneable
    {
        /// <summary>
        /// Provider, solution and model are held separately from the inherited file data and may be
        /// null until assigned.
        /// </summary>
        private Provider dlProvider;
        private Solution dlSolution;

        /// <summary>
        /// Download Provider
        /// </summary>
        public Provider DlProvider
        {
            get { return dlProvider; }
            set { dlProvider = value; }
        }

        /// <summary>
        /// Download Solution
        /// </summary>
        public Solution DlSolution
        {
            get { return dlSolution; }
            set { dlSolution = value; }
        }

        private Model dlModel;

        /// <summary>
        /// Download Model
        /// </summary>
        public Model DlModel
        {
            get { return dlModel; }
            set { dlModel = value; }
        }

        /// <summary>
        /// Tracks whether the user selected this file; false by default, so new entries start
        /// unselected.
        /// </summary>
        private bool isChecked;

        /// <summary>
        /// Is Checked
        /// </summary>
        public bool IsChecked
        {
            // Plain field property with no change notification, so a binding will not see updates
            // made in code.
            get { return isChecked; }
            set { isChecked = value; }
        }
    }
}
