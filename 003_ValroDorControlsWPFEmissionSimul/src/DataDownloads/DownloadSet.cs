using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;

namespace ValroDor.Controls.WPF.EmissionSimulation.DataDownloads
{
    /// <summary>
    /// Collection of server files that
    /// will be downloaded together in the same job,
    /// they will also share their download folder.
    /// The collection could actually contain only 
    /// one file.
    /// </summary>
    [Serializable]
    public class DownloadSet
    {
        /// <summary>
        /// Corners of the map area this set covers, lower-left then upper-right; the setters keep
        /// values as given, so corner order is up to the caller.
        /// </summary>
        private double lowerLeftX;
        public double LowerLeftX
        {
            get { return lowerLeftX; }
            set { lowerLeftX = value; }
        }

        private double lowerLeftY;
        public double LowerLeftY
        {
            get { return lowerLeftY; }
            set { lowerLeftY = value; }
        }

        private double upperRightX;
        public double UpperRightX
        {
            get { return upperRightX; }
            set { upperRightX = value; }
        }

        private double upperRightY;
        public double UpperRightY
        {
            get { return upperRightY; }
            set { upperRightY = value; }
        }

        /// <summary>
        /// Hindcast and forecast spans are whole numbers; any int is stored, zero included.
        /// </summary>
        private int hindcast;
        public int Hindcast
        {
            get { return hindcast; }
            set { hindcast = value; }
        }

        private int forecast;
        public int Forecast
        {
            get { return forecast; }
            set { forecast = value; }
        }        
        
        /// <summary>
        /// Name of the Set of Downloads
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Description of the Set
        /// </summary>
        private string description;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// list of folders or files at the server
        /// </summary>
        private List<DownloadFile> serverFiles;
        /// <summary>
        /// Null until assigned, as is Downloads below, so readers must check before iterating.
        /// </summary>
        public List<DownloadFile> ServerFiles
        {
            get { return serverFiles; }
            set {
                serverFiles = value;
            }
        }

        /// <summary>
        /// downloaded jobs in the local system
        /// </summary>
        private List<DownloadedJob> downloads;
        /// <summary>
        /// Records downloads already made for this set, apart from ServerFiles, which lists what to
        /// fetch.
        /// </summary>
        public List<DownloadedJob> Downloads
        {
            get { return downloads; }
            set { downloads = value; }
        }


    }
}
