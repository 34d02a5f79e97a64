/*
 * Extends MetaFile with a template name and description, and treats two template files as equal by
 * Id, Path and TemplateName.
 */
using System;
using ValroDor.MetaData.Domain;
using System.Runtime.Serialization;
namespace ValroDor.Reporting.Domain
{
    [Serializable()]
    [DataContract]
    public class ReportTemplateFile : MetaFile
    {
        private string templateName;
        [DataMember]
        public virtual string TemplateName
        {
            get { return templateName; }
            set { templateName = value; }
        }

        private string templateDescription;
        [DataMember]
        public virtual string TemplateDescription
        {
            get { return templateDescription; }
            set { templateDescription = value; }
        }

        /// <summary>
        /// Returns false for null or for any object that is not a ReportTemplateFile. Path and
        /// TemplateName are compared with object.Equals, so two nulls count as equal.
        /// TemplateDescription plays no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj is ReportTemplateFile && Id == ((ReportTemplateFile)obj).Id
                && object.Equals(Path, ((ReportTemplateFile)obj).Path) && object.Equals(TemplateName, ((ReportTemplateFile)obj).TemplateName))
                return true;
            else
                return false;
        }
    }
}
