using System;
using System.Collections.Generic;
using System.Linq;

namespace Galretor.HDF5Helper
{
    /// <summary>
    /// Records for the same PathToFile compare equal, whatever their other fields hold.
    /// </summary>
    public class DataSetFile : IEquatable<DataSetFile>
    {
        private long id;

        /// <summary>
        /// Get or Set the Id.
        /// </summary>
        public long SourceID
        {
            get { return id; }
            set { id = value; }
        }

        private string path;

        /// <summary>
        /// Get or Set the path to the file.
        /// </summary>
        public string PathToFile
        {
            get { return path; }
            set { path = value; }
        }

        private Dictionary<string, string> interpolations;

        /// <summary>
        /// Get or Set the grid interpolations.
        /// </summary>
        /// <remarks>key=interpolation script, value=path of the interpolated file</remarks>
        public Dictionary<string, string> GridInterpolations
        {
            get { return interpolations; }
            set { interpolations = value; }
        }

        private HDFGeometry geometries;

        /// <summary>
        /// Get or Set the geometries.
        /// </summary>
        public HDFGeometry Geometries
        {
            get { return geometries; }
            set { geometries = value; }
        }

        private HDFGeometry destinationGeometrie;

        /// <summary>
        /// Get or Set the destination geometries.
        /// </summary>
        public HDFGeometry DestinationGeometrie
        {
            get { return destinationGeometrie; }
            set { destinationGeometrie = value; }
        }

        private List<string> fileParameters;

        /// <summary>
        /// Get or Set the file parameters.
        /// </summary>
        public List<string> FileParameters
        {
            get { return fileParameters; }
            set { fileParameters = value; }
        }

        private DateTime startDate;

        /// <summary>
        /// Get or Set the start date.
        /// </summary>
        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        private DateTime endDate;

        /// <summary>
        /// Get or Set the end date.
        /// </summary>
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        private DateTime executionTime;

        /// <summary>
        /// Get or Set the execution start time.
        /// </summary>
        public DateTime ExecutionStart
        {
            get { return executionTime; }
            set { executionTime = value; }
        }

        public DataSetFile()
        {
            // AddGridInterpolation reads this dictionary without a null check, so assigning null
            // to GridInterpolations makes it throw.
            GridInterpolations = new Dictionary<string, string>();
        }

        /// <summary>
        /// Set the path to the interpolated file.
        /// </summary>
        /// <param name="interpolationScript">An interpolation script.</param>
        /// <returns>The path to the interpolated file.</returns>
        public string AddGridInterpolation(string interpolationScript)
        {
            // The suffix is the entry count before any add, so paths are numbered in insertion
            // order: with PathToFile "a.h5" and two entries, the next path is "a.h5_int_2". The
            // suffix is computed on every call but is used only when the script is new.
            string interpolationFilePath = PathToFile + "_int_" + GridInterpolations.Keys.Count;

            if (interpolationScript == null || interpolationScript == string.Empty)
            {
                // A null or empty script is stored under "-", so it shares one entry with an
                // explicit "-" script.
                interpolationScript = "-";

                if (!GridInterpolations.Keys.Contains(interpolationScript))
                    GridInterpolations.Add(interpolationScript, interpolationFilePath);

            }
            else if (!GridInterpolations.Keys.Contains(interpolationScript))
                GridInterpolations.Add(interpolationScript, interpolationFilePath);

            // A repeated script returns the path stored on its first call, not a new one.
            return GridInterpolations[interpolationScript];

        }
        
        /// <summary>
        /// Returns true if the path is equal to the other path.
        /// </summary>
        public bool Equals(DataSetFile other)
        {
            if (other == null)
                return false;

            // Equality compares PathToFile only, and two records with null paths are equal.
            if (PathToFile != null)
                return PathToFile.Equals(other.PathToFile);
            else if (other.PathToFile == null)
                return true;
            else
                return false;
        }
    }
}
