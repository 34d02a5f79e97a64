using System;
using System.Collections.Generic;
using System.Linq;
using ValroDor.RiskManagement.Domain;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.RiskCalculation.Assemblies.RCC
{
    /// <summary>
    /// The highest level whose interval holds the values of one of the series without a break for
    /// at least the persistence span; 0 when no interval is held that long. A value is inside an
    /// interval when it is at or above every Start bound and below every End bound; a constant
    /// bound gives its value, a time-series bound its last value at or before the instant, and a
    /// missing bound leaves that side open.
    /// </summary>
    public class PersistenceCombination : ICombination
    {
        public int CalulateIntegratedRisk(IList<TimeSerie> series, IList<RiskLevelInterval> intervals, TimeSpan persistence)
        {
            int level = 0;
            foreach (RiskLevelInterval interval in intervals)
                if (interval.Level > level && series.Any(s => persists(s.Values, interval, persistence)))
                    level = interval.Level;
            return level;
        }

        private static bool persists(IList<TimeSerieValue> values, RiskLevelInterval interval, TimeSpan persistence)
        {
            DateTime? runStart = null;
            foreach (TimeSerieValue v in values.OrderBy(p => p.DateTime))
            {
                if (!inside(v, interval))
                {
                    runStart = null;
                    continue;
                }
                if (runStart == null)
                    runStart = v.DateTime;
                if (v.DateTime - runStart.Value >= persistence)
                    return true;
            }
            return false;
        }

        private static bool inside(TimeSerieValue v, RiskLevelInterval interval)
        {
            if (interval.Start != null)
                foreach (RiskBoundaryConditionProvider p in interval.Start)
                {
                    double? bound = boundAt(p, v.DateTime);
                    if (bound != null && v.Value < bound.Value) return false;
                }
            if (interval.End != null)
                foreach (RiskBoundaryConditionProvider p in interval.End)
                {
                    double? bound = boundAt(p, v.DateTime);
                    if (bound != null && v.Value >= bound.Value) return false;
                }
            return true;
        }

        private static double? boundAt(RiskBoundaryConditionProvider provider, DateTime instant)
        {
            if (provider is RiskConstantValueProvider)
                return ((RiskConstantValueProvider)provider).Value;
            TimeSerie serie = provider is RiskTimeSerieProvider ? ((RiskTimeSerieProvider)provider).TimeSerie : null;
            if (serie == null || serie.Values == null || serie.Values.Count == 0)
                return null;
            TimeSerieValue last = serie.Values.Where(p => p.DateTime <= instant).OrderBy(p => p.DateTime).LastOrDefault();
            return (last ?? serie.Values.OrderBy(p => p.DateTime).First()).Value;
        }
    }
}
