using System;
using System.Collections.Generic;
using ValroDor.RiskManagement.Domain;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.RiskCalculation.Assemblies
{
    /// <summary>
    /// Combines a risk's time series into one risk level. A risk names its implementation in
    /// Risk.CombinationAssembly, and the alarm layer loads it by that assembly and type name.
    /// </summary>
    public interface ICombination
    {
        int CalulateIntegratedRisk(IList<TimeSerie> series, IList<RiskLevelInterval> intervals, TimeSpan persistence);
    }
}
