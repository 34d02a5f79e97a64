/*
 * A serializable group of dated images that share one data source and a list of parameters with
 * units, identified by an id, a name and a description. Images are linked in two directions: the
 * group lists its DateImage entries and each DateImage points back through Group. Neither link is
 * serialized, so a serialized group carries its metadata but not its images.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.MetaData.Domain.Images
{
    [DataContract]
    [Serializable()]
    public class DataImageGroup
    {
        private long id;
        private string name;
        private string description;
        private DataSource dataSource;
        private IList<DateImage> images;
        private IList<ParameterUnits> parameters;
                
        [DataMember]
        public virtual long Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public virtual string GroupName
        {
            get { return name; }
            set { name = value; }
        }

        [DataMember]
        public virtual string GroupDescription
        {
            get { return description; }
            set { description = value; }
        }

        [DataMember]
        public virtual DataSource Source
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        /// <summary>
        /// Marked XmlIgnore and given no DataMember, so the image list is left out of both XML
        /// serialization and data-contract serialization.
        /// </summary>
        [XmlIgnore]
        public virtual IList<DateImage> Images
        {
            get { return images; }
            set { images = value; }
        }

        [DataMember]
        public virtual IList<ParameterUnits> Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }
        
        /// <summary>
        /// No field has an initializer, so Images and Parameters stay null until they are assigned.
        /// </summary>
        public DataImageGroup()
        {
        }
    }
}
