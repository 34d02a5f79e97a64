/*
 * Holds the settings of a file-based data source: four directory paths, a scheduling flag, two
 * geometry file paths, a UTM zone with its north flag, an X/Y bounding box and the executions run
 * against it. Every setting except Executions carries DataMember, so data contract serialization
 * writes the settings but not the execution list. Both constructors run the parameterless one
 * first, so Executions starts as a fresh empty list. AddExecution keeps the link between the
 * source and each of its executions in both directions. The WeekDays enum beside it lists day
 * categories as data contract members.
 */
using System;
using System.Runtime.Serialization;

namespace ValroDor.DataSources.Base.Domain
{
    [Serializable, DataContract]
    public class WorkingDataSource : TimeSeries.Domain.DataSource
    {
        /// <summary>
        /// Starts UTMZone at -1 rather than the default 0, and creates the list that AddExecution
        /// adds to.
        /// </summary>
        public WorkingDataSource()
        {
            Executions = new System.Collections.Generic.List<DataSourceExecution>();
            UTMZone = -1;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the list and UTM zone are set before
        /// Name.
        /// </summary>
        public WorkingDataSource(string name)
            : this()
        {
            Name = name;
        }

        private string _workingDirectory;
        [DataMember]
        public virtual string WorkingDirectory
        {
            get { return _workingDirectory; }
            set { _workingDirectory = value; }
        }

        private string _dataDirectory;
        [DataMember]
        public virtual string DataDirectory
        {
            get { return _dataDirectory; }
            set { _dataDirectory = value; }
        }

        private string _storageDirectory;
        [DataMember]
        public virtual string StorageDirectory
        {
            get { return _storageDirectory; }
            set { _storageDirectory = value; }
        }

        private string _originalDirectory;
        [DataMember]
        public virtual string OriginalDirectory
        {
            get { return _originalDirectory; }
            set { _originalDirectory = value; }
        }


        private bool _enableScheduling;
        [DataMember]
        public virtual bool EnableScheduling
        {
            get { return _enableScheduling; }
            set { _enableScheduling = value; }
        }

        private string _verticalGeometryFile;
        [DataMember]
        public virtual string VerticalGeometryFile
        {
            get { return _verticalGeometryFile; }
            set { _verticalGeometryFile = value; }
        }

        private string _gridGeometryFile;
        [DataMember]
        public virtual string GridGeometryFile
        {
            get { return _gridGeometryFile; }
            set { _gridGeometryFile = value; }
        }

        private int _utmZone;
        [DataMember]
        public virtual int UTMZone
        {
            get { return _utmZone; }
            set { _utmZone = value; }
        }

        private bool _utmZoneNorth;
        [DataMember]
        public virtual bool UTMZoneNorth
        {
            get { return _utmZoneNorth; }
            set { _utmZoneNorth = value; }
        }

        private double _xMin, _yMin, _xMax, _yMax;

        [DataMember]
        public virtual double XMin
        {
            get { return _xMin; }
            set { _xMin = value; }
        }

        [DataMember]
        public virtual double YMin
        {
            get { return _yMin; }
            set { _yMin = value; }
        }

        [DataMember]
        public virtual double XMax
        {
            get { return _xMax; }
            set { _xMax = value; }
        }

        [DataMember]
        public virtual double YMax
        {
            get { return _yMax; }
            set { _yMax = value; }
        }

        /// <summary>
        /// Has no DataMember, so the contract carries no executions. Data contract deserialization
        /// runs no constructor, which can leave this field null on a deserialized instance.
        /// </summary>
        private System.Collections.Generic.IList<DataSourceExecution> _executions;


        public virtual System.Collections.Generic.IList<DataSourceExecution> Executions
        {
            get { return _executions; }
            set { _executions = value; }
        }

        /// <summary>
        /// Points the execution's Source back at this instance before adding it. A null execution
        /// throws on that first line, before the list is touched.
        /// </summary>
        public virtual void AddExecution(DataSourceExecution execution)
        {
            execution.Source = this;
            this.Executions.Add(execution);
        }
    }

    /// <summary>
    /// Values start at 1, so default(WeekDays), which is 0, matches no named member.
    /// </summary>
    [Serializable, DataContract]
    public enum WeekDays
    {
        [EnumMember]
        WeekDays = 1,
        [EnumMember]
        WeekEnds = 2,
        [EnumMember]
        Saturday = 3,
        [EnumMember]
        Sunday = 4,
        [EnumMember]
        Holidays = 5
    }
}
