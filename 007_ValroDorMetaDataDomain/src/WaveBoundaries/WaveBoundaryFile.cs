/*
 * Holds the settings of a wave boundary file on top of MetaFile: the child domain name, the start
 * and end dates, a time step in seconds and a list of point names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValroDor.MetaData.Domain.WaveBoundaries
{
    [DataContract()]
    public class WaveBoundaryFile : MetaFile
    {
        public WaveBoundaryFile() { }

        private string childDomainName;
        private DateTime startDate;
        private DateTime endDate;
        private double timeStepsSeconds;
        /// <summary>
        /// Stays null until Points is assigned, because the constructor does not create a list.
        /// </summary>
        private IList<String> points;

        public virtual string ChildDomainName
        {
            get { return this.childDomainName; }
            set { this.childDomainName = value; }
        }

        public virtual DateTime StartDate
        {
            get { return this.startDate; }
            set { this.startDate = value; }
        }

        public virtual DateTime EndDate
        {
            get { return this.endDate; }
            set { this.endDate = value; }
        }

        /// <summary>
        /// The time step between records, in seconds.
        /// </summary>
        public virtual double TimeStepSeconds
        {
            get { return this.timeStepsSeconds; }
            set { this.timeStepsSeconds = value; }
        }

        public virtual IList<string> Points
        {
            get { return this.points; }
            set { this.points = value; }
        }
    }
}
