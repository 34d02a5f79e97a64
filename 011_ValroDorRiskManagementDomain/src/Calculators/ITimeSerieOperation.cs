using ValroDor.TimeSeries.Domain;
using System.Collections.Generic;

namespace ValroDor.RiskManagement.Domain.Calculators
{
    /// <summary>
    /// Time Serie interface
    /// </summary>
    public interface ITimeSerieOperation
    {
        /// <summary>
        /// Returns the list of derived Time Serie Value
        /// </summary>
        List<TimeSerieValue> GetValues(IList<TimeSerieValue> originalValues);
    }
}
