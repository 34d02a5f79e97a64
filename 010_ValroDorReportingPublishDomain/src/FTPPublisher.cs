/*
 * Holds FTP connection settings for a publisher. Its constructor sets NeedDistList to false, so it
 * is not marked as one that takes distribution lists.
 */
using System;
using System.Runtime.Serialization;

namespace ValroDor.Reporting.Publish.Domain
{ 
    [Serializable]
    public class FTPPublisher : PublishBase
    {
        [DataMember]
        public virtual string FTPHost { get; set; }

        [DataMember]
        public virtual string Username { get; set; }

        [DataMember]
        public virtual bool UsePassiveMode { get; set; }

        [DataMember]
        public virtual string Password { get; set; }

        [DataMember]
        public virtual string FTPDirectory { get; set; }

        [DataMember]
        public virtual double HammerMinutes { get; set; }

        [DataMember]
        public virtual double HammerTries { get; set; }

        public FTPPublisher()
        {
            NeedDistList = false;
        }

    }
}
