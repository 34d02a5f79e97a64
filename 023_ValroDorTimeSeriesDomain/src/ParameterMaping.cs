using System;
using System.Xml.Serialization;

namespace ValroDor.TimeSeries.Domain
{
    /// <summary>
    /// Maps a model parameter name to the system's group, name and unit, with the factor used to
    /// convert between them.
    /// </summary>
    [Serializable]
    public class ParameterMaping
    {
        /// <summary>
        /// If it is not a timeserie has to specify the structure type (navigation, syphon, lockgate, intake)
        /// </summary>
        public string StructureType { get; set; }

        public string ModelParameterName { get; set; }

        public string ValroDorGroupName { get; set; }

        public string ValroDorName { get; set; }

        public string ValroDorUnit { get; set; }

        public double ConvertionValue { get; set; }
    }
}
