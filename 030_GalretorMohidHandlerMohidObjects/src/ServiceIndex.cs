using Galretor.Utilities.DataStructures;
using Galretor.Controls.Utilities;
using System;
using System.Collections.Generic;

namespace Galretor.MohidHandler.MohidObjects
{
    /// <summary>
    /// Service index holding update stamps, instance count, folder paths and mappings;
    /// serialization comes from the Serializable base class.
    /// </summary>
    public class ServiceIndex : Serializable<ServiceIndex>
    {
        /// <summary>
        /// Both update stamps are plain longs with no unit or epoch enforced here; callers must
        /// agree on one.
        /// </summary>
        private long lastConfigUpdate;
        private long lastDataUpdate;
        /// <summary>
        /// Not checked against the mapping count or any folder; zero or negative values are
        /// accepted as set.
        /// </summary>
        private int instancesNumber;
        private string referenceWorkingDir;
        private string workingDir;
        private string resultsDir;
        private string originClones;
        private string iiSHDF;
        private List<ServiceMapping> mappings;

        /// <summary>
        /// Gets or sets the last config update.
        /// </summary>
        /// <value>
        /// The last config update.
        /// </value>
        public long LastConfigUpdate
        {
            get
            {
                return lastConfigUpdate;
            }
            set
            {
                lastConfigUpdate = value;
            }
        }
        /// <summary>
        /// Gets or sets the last data update.
        /// </summary>
        /// <value>
        /// The last data update.
        /// </value>
        public long LastDataUpdate
        {
            get
            {
                return lastDataUpdate;
            }
            set
            {
                lastDataUpdate = value;
            }
        }
        /// <summary>
        /// Gets or sets the instances number.
        /// </summary>
        /// <value>
        /// The instances number.
        /// </value>
        public int InstancesNumber
        {
            get
            {
                return instancesNumber;
            }
            set
            {
                instancesNumber = value;
            }
        }
        /// <summary>
        /// Gets or sets the reference working dir.
        /// </summary>
        /// <value>
        /// The reference working dir.
        /// </value>
        public string ReferenceWorkingDir
        {
            get
            {
                return referenceWorkingDir;
            }
            set
            {
                referenceWorkingDir = value;
            }
        }
        /// <summary>
        /// Gets or sets the working dir.
        /// </summary>
        /// <value>
        /// The working dir.
        /// </value>
        public string WorkingDir
        {
            get
            {
                return workingDir;
            }
            set
            {
                workingDir = value;
            }
        }
        /// <summary>
        /// Gets or sets the results dir.
        /// </summary>
        /// <value>
        /// The results dir.
        /// </value>
        public string ResultsDir
        {
            get
            {
                return resultsDir;
            }
            set
            {
                resultsDir = value;
            }
        }
        /// <summary>
        /// Gets or sets the origin clones.
        /// </summary>
        /// <value>
        /// The origin clones.
        /// </value>
        public string OriginClones
        {
            get
            {
                return originClones;
            }
            set
            {
                originClones = value;
            }
        }
        /// <summary>
        /// Gets or sets the iiSHDF.
        /// </summary>
        /// <value>
        /// The iiSHDF.
        /// </value>
        public string IISHDF
        {
            get
            {
                return iiSHDF;
            }
            set
            {
                iiSHDF = value;
            }
        }

        /// <summary>
        /// The setter accepts null, which replaces the empty list the constructor creates, so
        /// callers that iterate must not assume a list is present.
        /// </summary>
        public List<ServiceMapping> Mappings
        {
            get
            {
                return mappings;
            }
            set
            {
                mappings = value;
            }
        }

        /// <summary>
        /// Starts with an empty mappings list so a fresh index can be added to without a null
        /// check.
        /// </summary>
        public ServiceIndex()
        {
            // Goes through the property, so any later logic in the setter also runs here.
            Mappings = new List<ServiceMapping>();
        }
    }
}
