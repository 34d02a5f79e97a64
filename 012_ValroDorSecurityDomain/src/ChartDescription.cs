using System;
using System.Runtime.Serialization;
namespace ValroDor.Security.Domain
{
   /// <summary>
    /// Represented class to the ChartDescription Table
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChartDescription
    {
        /// <summary>
        /// Id of the Chart
        /// </summary>
        [DataMember]
        public virtual long Id { get; set; }

        /// <summary>
        /// Name of the chart 
        /// </summary>
        [DataMember]
        public virtual string Name { get; set; }

        /// <summary>
        /// Description of the chart
        /// </summary>
        [DataMember]
        public virtual string Description { get; set; }

        /// <summary>
        /// Stream containing Chart XML
        /// </summary>
        [DataMember]
        public virtual byte[] Data { get; set; }
    }
}
