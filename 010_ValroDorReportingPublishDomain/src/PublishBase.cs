/*
 * Base for publishers. It holds the shared identity and settings, plus two virtual Publish
 * overloads that throw NotImplementedException unless a subclass overrides them. Subclasses can
 * write ErrorLog and NeedDistList, but other code can only read them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValroDor.Security.Domain;
using Galretor.Utilities;
using Galretor.Utilities.Mailer;

namespace ValroDor.Reporting.Publish.Domain
{
    [Serializable]
    public class PublishBase
    {
        [DataMember]
        public virtual long Id { get; set; }

        [DataMember]
        public virtual string Name { get; set; }

        [DataMember]
        public virtual string Description { get; set; }

        public virtual string ErrorLog { get; protected set; }

        [DataMember]
        public virtual bool RemovePublishedFiles { get; set; }

        /// <summary>
        /// Set by subclass constructors: EMailPublisher sets it to true and FTPPublisher to false.
        /// </summary>
        [DataMember]
        public virtual bool NeedDistList { get; protected set; }

        public virtual void Publish(string subject, string publishText, List<string> files)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// EMailPublisher overrides this overload; the three-argument overload above has no
        /// override among the publishers shown.
        /// </summary>
        public virtual void Publish(string subject, string publishText, List<string> files, IList<Distributions> targetUsers)
        {
            throw new NotImplementedException();
        }
      
    }
}
