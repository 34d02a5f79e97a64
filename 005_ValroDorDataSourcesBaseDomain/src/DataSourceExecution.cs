using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ValroDor.MetaData.Domain;

namespace ValroDor.DataSources.Base.Domain
{
    /// <summary>
    /// One run of a source or calculation. Only members marked DataMember are serialized, so the
    /// log paths, storage directory and file list do not travel with the contract.
    /// </summary>
    [Serializable, DataContract]
    public class DataSourceExecution
    {
        /// <summary>
        /// Unique identifier of each execution
        /// </summary>
        [DataMember]
        public virtual long Id { get; set; }
        /// <summary>
        /// Date and time when the execution was started
        /// </summary>
        [DataMember]
        public virtual DateTime StartTime { get; set; }
        /// <summary>
        /// Date and time when the execution ended 
        /// </summary>
        [DataMember]
        public virtual Nullable<DateTime> EndTime { get; set; }
        /// <summary>
        /// Error produced during the preparation of the execution (only time saving if error happens, could be restored from logs and this error file should be deleted).
        /// </summary>
        [DataMember]
        public virtual String PreparationError { get; set; }
        /// <summary>
        /// Whole logging of the preparation, including stack trace, would make the database enormous quickly, this thing, if necessary it is stored in disk with a txt file name. Although this log will still be deleted after the logs backup time.
        /// </summary>
        public virtual String PreparationErrorLog { get; set; }
        /// <summary>
        /// Error produced during the execution of a source or calculation
        /// </summary>
        [DataMember]
        public virtual String ExecutionError { get; set; }
        /// <summary>
        /// Log saved to a txt in the same directory of calculations or datasources, with the same name as the execution id.
        /// </summary>
        public virtual String ExecutionErrorLog { get; set; }
        /// <summary>
        /// Error produced while storing the data fetched or calculated in the database.
        /// </summary>
        [DataMember]
        public virtual String StorageError { get; set; }
        /// <summary>
        /// Big log file, stored on disk, this logs should be deleted since this class calculator class will save the logs of the files created in meta data
        /// </summary>
        public virtual String StorageErrorLog { get; set; }
        /// <summary>
        /// Directory where the files created in this execution are stored
        /// </summary>
        public virtual String StorageDirectory { get; set; }
        /// <summary>
        /// Referenced source executed
        /// </summary>
        [DataMember]
        public virtual WorkingDataSource Source { get; set; }
        /// <summary>
        /// Meta file created while executing the source
        /// </summary>
        public virtual IList<MetaFile> Files { get; set; }
        /// <summary>
        /// Defines if the execution was made by the user through the user interface
        /// </summary>
        [DataMember]
        public virtual Boolean UserExecution { get; set; }
        [DataMember]
        public virtual bool InExecution { get; set; }
        /// <summary>
        /// Files starts as an empty list so callers can add to it without a null check.
        /// UserExecution starts false unless the user interface sets it.
        /// </summary>
        public DataSourceExecution()
        {
            Files = new List<MetaFile>();
            UserExecution = false;
        }
        /// <summary>
        /// True when any of the three error texts is non-empty. Null and empty both count as no
        /// error, and the log fields are never checked.
        /// </summary>
        public virtual bool HasErrors
        {
            get { return (!String.IsNullOrEmpty(PreparationError) || !String.IsNullOrEmpty(StorageError) || !String.IsNullOrEmpty(ExecutionError)); }
            // Assigning a value has no effect; the result is always computed from the error
            // fields.
            set { }
        }
    }
}
