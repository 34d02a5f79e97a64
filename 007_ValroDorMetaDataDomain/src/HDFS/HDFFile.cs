/*
 * Holds the metadata for one HDF file: its data sets, mapping element names, scalar and vector
 * parameter lists and time instants. AddHDFDataSet is how data sets join the file, linking each
 * back to this file and recording its parameter once in ParameterInFile. GetDataSetByParameter
 * then looks data sets up by parameter name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValroDor.TimeSeries.Domain;
using ValroDor.Topology.Domain;
using System.Collections;

namespace ValroDor.MetaData.Domain.HDFS
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class HDFFile : MetaFile
    {
        /// <summary>
        /// Every list starts empty, so Add and Contains work at once; a setter given null would
        /// make those calls throw.
        /// </summary>
        public HDFFile()
        {
            DataSets = new List<HDFDataSet>();
            MappingElements = new List<string>();
            ParameterInFile = new List<ParameterUnits>();
            VectorParameterInFile = new List<ParameterUnits>();
            HDFInstants = new List<DateTime>();
        }
        private IList<HDFDataSet> dataSets;
        public virtual IList<HDFDataSet> DataSets
        {
            get { return dataSets; }
            set { dataSets = value; }
        }

        private IList<string> mappingElements;
        public virtual IList<string> MappingElements
        {
            get { return mappingElements; }
            set { mappingElements = value; }
        }
        private IList<ParameterUnits> parameterInFile;
        public virtual IList<ParameterUnits> ParameterInFile
        {
            get { return parameterInFile; }
            set { parameterInFile = value; }
        }

        private IList<ParameterUnits> vectorParameterInFile;
        public virtual IList<ParameterUnits> VectorParameterInFile
        {
            get { return vectorParameterInFile; }
            set { vectorParameterInFile = value; }
        }
        private IList<DateTime> hdfInstants;
        public virtual IList<DateTime> HDFInstants
        {
            get { return hdfInstants; }
            set { hdfInstants = value; }
        }
        /// <summary>
        /// DataSets is not checked for duplicates, so adding the same set twice stores it twice,
        /// while ParameterInFile stays unique through Contains. Contains uses ParameterUnits
        /// equality, which is reference equality unless that type overrides Equals.
        /// VectorParameterInFile is never updated here.
        /// </summary>
        public virtual void AddHDFDataSet(HDFDataSet hDFDataSet)
        {
            hDFDataSet.HDFFile = this;
            this.DataSets.Add(hDFDataSet);
            if (!this.ParameterInFile.Contains(hDFDataSet.ParameterUnit))
                this.ParameterInFile.Add(hDFDataSet.ParameterUnit);
        }

        /// <summary>
        /// Builds a new list, empty when nothing matches, using a case-sensitive ordinal name
        /// match.
        /// </summary>
        public virtual IList<HDFDataSet> GetDataSetByParameter(ParameterUnits param)
        {
            IList<HDFDataSet> list = new List<HDFDataSet>();

            // For this parameter, a data set also needs "/Results/fecal coliforms" in its
            // FullPath, so a same-named set stored elsewhere in the file is left out.
            if (param.Parameter.Name == "fecal coliforms")
            {
                foreach (HDFDataSet item in this.DataSets)
                {
                    if (item.ParameterUnit.Parameter.Name.Equals(param.Parameter.Name) && item.FullPath.Contains("/Results/fecal coliforms"))
                        list.Add(item);
                }
            }
            else
            {
                foreach (HDFDataSet item in this.DataSets)
                {
                    if (item.ParameterUnit.Parameter.Name.Equals(param.Parameter.Name))
                        list.Add(item);
                }
            }

            return list;
        }
    }
}
