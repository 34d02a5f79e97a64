/*
 * Represents a named origin of data that can be switched on or off and carries a numeric Id. It
 * decides when two sources are the same: by Id once both have one, otherwise by name.
 */
using System;
using System.Runtime.Serialization;

namespace ValroDor.TimeSeries.Domain
{
    [DataContract, Serializable]
    public class DataSource : IEquatable<DataSource>
    {
        #region Private Fields

        private long _id;
        private string _name;
        private string _sourceDescription;
        private bool _enabled;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        [DataMember]
        public virtual long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        [DataMember]
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the SourceDescription.
        /// </summary>
        [DataMember]
        public virtual string SourceDescription
        {
            get { return _sourceDescription; }
            set { _sourceDescription = value; }
        }

        /// <summary>
        /// Gets or sets the Enabled flag.
        /// </summary>
        [DataMember]
        public virtual bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// New sources start enabled. Id stays 0, which Equals treats as not yet assigned.
        /// </summary>
        public DataSource()
        {
            Enabled = true;
        }

        public DataSource(String name)
        {
            Name = name;
            Enabled = true;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Weak comparison for data sources based on the Name
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public virtual bool Equals(DataSource other)
        {
            if (other == null)
                return false;
            // An Id of 0 on either side means there is no Id yet, so the names decide. For
            // example, Id 0 "Rain" equals Id 5 "RAIN" under the invariant ignore-case comparison.
            if (other.Id == 0 || Id == 0)
            {
                //id not defined so compare names
                if (other.Name == null || Name == null)
                    return other == this;
                // This line is reached only when both names are set. When either name is null,
                // reference identity alone decides, so two separate unnamed sources without Ids
                // never match.
                return Name.Equals(other.Name, StringComparison.InvariantCultureIgnoreCase);
            }
            // Both Ids are non-zero here, so names no longer matter: two sources named alike with
            // Ids 3 and 5 are different.
            return other.Id == this.Id;
        }
        #endregion
    }
}
