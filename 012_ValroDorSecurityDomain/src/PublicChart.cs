using System;
using System.Runtime.Serialization;



namespace ValroDor.Security.Domain
{
    /// <summary>
    /// Chart definition for the service library. Unlike ChartDescription, its settings are a string
    /// rather than a byte array, and it has no constructor that sets defaults.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PublicChart
    {

        /// <summary>
        /// Represented class to the ChartXml Table
        /// </summary>
        /// 
        /// <summary>
        /// Id of the Configured Chart
        /// </summary>
        [DataMember]
        public virtual long Id { get; set; }

        /// <summary>
        /// Name of the public chart for the Service library
        /// </summary>
        [DataMember]
        public virtual string ChartName { get; set; }

        /// <summary>
        /// Description of the public chart for the Service library
        /// </summary>
        [DataMember]
        public virtual string ChartDescription { get; set; }

        /// <summary>
        /// Stream containing Chart XML
        /// </summary>
        [DataMember]
        public virtual string ChartSettings { get; set; }


    }
}
