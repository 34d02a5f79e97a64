/*
 * Describes one dataset inside an HDF file, with its name, group, index, rank, time instant,
 * parameter unit and owning HDFFile. FullPath combines group, name and a zero-padded index into
 * the dataset's path. The six-argument constructor calls the five-argument one and then sets the
 * instant. The constructors leave Id and HDFFile unset; they must be assigned through their
 * properties.
 */
using System;

namespace ValroDor.MetaData.Domain.HDFS
{
    public class HDFDataSet
    {
        public HDFDataSet() { }

        /// <summary>
        /// Runs the five-argument constructor first, then adds the time instant.
        /// </summary>
        public HDFDataSet(ValroDor.TimeSeries.Domain.ParameterUnits parameter, string dataSetName, string dataSetGroup,
            int dataSetIndex, int rank, DateTime dataSetInstant) :
            this(parameter, dataSetName, dataSetGroup, dataSetIndex, rank)
        {
            this.DataSetInstant = dataSetInstant;
        }

        /// <summary>
        /// Sets everything except Id, DataSetInstant and HDFFile, which keep their defaults.
        /// </summary>
        public HDFDataSet(ValroDor.TimeSeries.Domain.ParameterUnits parameter, string dataSetName, string dataSetGroup,
            int dataSetIndex, int rank)
        {
            this.ParameterUnit = parameter;
            this.DataSetName = dataSetName;
            this.DataSetGroup = dataSetGroup;
            this.DataSetIndex = dataSetIndex;
            this.Rank = rank;
        }

        private long id;
        private string dataSetName;
        private string dataSetGroup;
        private int dataSetIndex;
        private int rank;
        private DateTime dataSetInstant;
        private HDFFile hdfFile;
        private ValroDor.TimeSeries.Domain.ParameterUnits parameterUnit;

        public virtual long Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public virtual string DataSetName
        {
            get { return this.dataSetName; }
            set { this.dataSetName = value; }
        }

        public virtual string DataSetGroup
        {
            get { return this.dataSetGroup; }
            set { this.dataSetGroup = value; }
        }

        /// <summary>
        /// Pads the index to at least five digits. Group "/Results", name "Velocity" and index 7
        /// give "/Results/Velocity_00007", while an index of 123456 keeps all six digits.
        /// </summary>
        public virtual string FullPath
        {
            get { return this.DataSetGroup + "/" + this.DataSetName + "_" + this.DataSetIndex.ToString("00000"); }
        }

        public virtual int DataSetIndex
        {
            get { return this.dataSetIndex; }
            set { this.dataSetIndex = value; }
        }

        public virtual int Rank
        {
            get { return this.rank; }
            set { this.rank = value; }
        }

        public virtual DateTime DataSetInstant
        {
            get { return this.dataSetInstant; }
            set { this.dataSetInstant = value; }
        }

        public virtual HDFFile HDFFile
        {
            get { return this.hdfFile; }
            set { this.hdfFile = value; }
        }

        public virtual ValroDor.TimeSeries.Domain.ParameterUnits ParameterUnit
        {
            get { return this.parameterUnit; }
            set { this.parameterUnit = value; }
        }


    }
}
