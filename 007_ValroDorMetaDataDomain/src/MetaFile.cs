using System;

using ValroDor.TimeSeries.Domain;

namespace ValroDor.MetaData.Domain
{
    /// <summary>
    ///   Meta-data representation.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public class MetaFile
    {
        #region Instance Variables
        /// <summary>
        /// An Id stays 0 until assigned. Nothing here generates or checks identifiers, so keeping
        /// them unique is left to the code that stores files.
        /// </summary>
        private long _id;
        private string _path;
        /// <summary>
        /// A new MetaFile has no source, so Source reads null until set and callers navigating to
        /// it must handle that.
        /// </summary>
        private DataSource _source = null;
        private double _size;
        #endregion Instance Variables

        #region Public Properties
        /// <summary>
        ///   The main Meta-data identifier.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Path to Mohid data' File.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        
        /// <summary>
        ///   Source of data. It is part of the _source_ table in the _MetadataStorage_ database. This property allows
        ///   navigation from the the Meta-data object to the Source object.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual DataSource Source
        {
            get { return _source; }
            set { _source = value; }
        }

        /// <summary>
        /// file size
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual double Size
        {
            get { return _size; }
            set { _size = value; }
        }
        #endregion

    }
}
