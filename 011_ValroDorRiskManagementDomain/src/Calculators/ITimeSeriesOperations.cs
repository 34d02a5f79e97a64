using ValroDor.TimeSeries.Domain;
using System.Collections.Generic;

namespace ValroDor.RiskManagement.Domain.Calculators
{
    /// <summary>
    /// Time series calculation interface
    /// </summary>
    public interface ITimeSeriesOperations
    {
        //Return the list of Time Serie Value
        List<TimeSerieValue> GetValues();
    }
}
