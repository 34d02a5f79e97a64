/*
 * Describes a report creator for serialization: its name and description, the template extension
 * it expects, its marker format and description, and the AssemblyDescription used to instantiate
 * it.
 */
using System;
using System.Runtime.Serialization;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.Reporting.Domain
{
    [Serializable]
    [DataContract]
    public class ReportCreatorDescription
    {
        private string name;
        [DataMember]
        public string CreatorName
        {
            get { return name; }
            set { name = value; }
        }

        private string description;
        [DataMember]
        public string CreatorDescription
        {
            get { return description; }
            set { description = value; }
        }

        private string templateExtention;

        [DataMember]
        public string ReportTemplateExtention
        {
            get { return templateExtention; }
            set { templateExtention = value; }
        }

        private string markerFormat;

        [DataMember]
        public string MarkerFormat
        {
            get { return markerFormat; }
            set { markerFormat = value; }
        }

        /// <summary>
        /// Derived on each read and carries no DataMember, so it is not serialized. A null or empty
        /// ReportTemplateExtention gives false; any other value gives true.
        /// </summary>
        public bool NeedsTemplate
        {
            get { return !string.IsNullOrEmpty(ReportTemplateExtention); }
        }




        private string markerDescription;

        [DataMember]
        public string MarkerDescription
        {
            get { return markerDescription; }
            set { markerDescription = value; }
        }

        /// <summary>
        /// This is the value that CreateReportDispeser.GetUserReportCreator or
        /// GetExecutionReportCreator takes to load and create the creator.
        /// </summary>
        private AssemblyDescription assembly;

        [DataMember]
        public AssemblyDescription Assembly
        {
            get { return assembly; }
            set { assembly = value; }
        }
    }
}
