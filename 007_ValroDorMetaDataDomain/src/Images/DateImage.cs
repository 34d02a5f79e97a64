/*
 * A MetaFile tagged with the date it represents and with the group it belongs to.
 */
using System;
using System.Runtime.Serialization;

namespace ValroDor.MetaData.Domain.Images
{
    [DataContractAttribute]
    public class DateImage : MetaFile
    {
        private DateTime date;
        private DataImageGroup group;

        [DataMember]
        public virtual DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        /// <summary>
        /// Not a DataMember, so this back-link is not serialized, and setting it does not add the
        /// image to the group's Images list.
        /// </summary>
        public virtual DataImageGroup Group
        {
            get { return group; }
            set { group = value; }
        }
    }
}
