using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValroDor.Security.Domain
{
     /// <summary>
    /// Represented class mapping to the DistributionList table
    /// </summary>
    [Serializable]
    [DataContract]
    public class Distributions
    {
        /// <summary>
        /// Unique Id for the Distribution
        /// </summary>
        [DataMember]
        public virtual long Id { get; set; }

        /// <summary>
        /// Name of the Distribution
        /// </summary>
        [DataMember]
        public virtual string Name { get; set; }

        /// <summary>
        /// Comment for the Distribution
        /// </summary>
        [DataMember]
        public virtual string Comment { get; set; }

        /// <summary>
        /// List of users tied to this distribution
        /// </summary>
        [DataMember]
        public virtual IList<Users> DistributionUsers { get; set; }

        /// <summary>
        /// Collection of email addresses for this distribution
        /// </summary>
        [DataMember]
        public virtual IList<string> DistributionEmails { get; set; }
        

        /// <summary>
        /// Default Ctor
        /// </summary>
        public Distributions()
        {
            // Empty lists let users and emails be added at once. DataContractSerializer does not
            // run this constructor, so a payload without these members leaves them null.
            DistributionUsers = new List<Users>();
            // Emails are plain strings, and nothing here checks their format or removes
            // duplicates.
            DistributionEmails = new List<string>();
        }
    }
}
