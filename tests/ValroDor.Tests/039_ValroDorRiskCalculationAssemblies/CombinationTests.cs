/*
 * Loads the persistence combination by name and checks that it returns the highest risk level the
 * series stay in for the whole persistence window. It also checks that it returns 0 when no level
 * lasts that long.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValroDor.RiskCalculation.Assemblies;
using ValroDor.RiskManagement.Domain;
using ValroDor.TimeSeries.Domain;
using Xunit;

namespace ValroDor.Tests.RiskCalculation
{
    public class CombinationTests
    {
        static readonly DateTime T0 = new DateTime(2026, 1, 1);

        /// <summary>
        /// Values are spaced 10 minutes apart from T0, so n values cover (n-1)*10 minutes.
        /// </summary>
        static TimeSerie Serie(params double[] values)
        {
            return new TimeSerie { Values = values.Select((v, i) => new TimeSerieValue(T0.AddMinutes(10 * i), v)).ToList() };
        }

        /// <summary>
        /// Start is a constant lower bound. End is a time-series bound, or null for a level with no
        /// upper bound.
        /// </summary>
        static RiskLevelInterval Interval(int level, double start, TimeSerie end)
        {
            return new RiskLevelInterval
            {
                Level = level,
                Start = new List<RiskBoundaryConditionProvider> { new RiskConstantValueProvider { Value = start } },
                End = end == null ? null : new List<RiskBoundaryConditionProvider> { new RiskTimeSerieProvider { TimeSerie = end } },
            };
        }

        [Fact]
        public void Rcc_GivesTheHighestLevelHeldForThePersistence()
        {
            // loaded by assembly and type name, as AlarmLayer.createCombinator does with Risk.CombinationAssembly
            var combination = (ICombination)Activator.CreateInstance("ValroDor.RiskCalculation.Assemblies",
                "ValroDor.RiskCalculation.Assemblies.RCC.PersistenceCombination").Unwrap();
            // level 1 from 5 up to a bound series (10, then 20 from 20 min on); level 2 from 10 up, open above
            var intervals = new List<RiskLevelInterval> { Interval(1, 5, Serie(10, 10, 20)), Interval(2, 10, null) };
            var persistence = TimeSpan.FromMinutes(20);

            // The series never reaches 5, so no level applies.
            Assert.Equal(0, combination.CalulateIntegratedRisk(new[] { Serie(1, 2, 3, 4) }, intervals, persistence));
            // The values at 10, 20 and 30 minutes (6, 7, 12) stay in level 1 for 20 minutes. 12
            // reaches level 2 only at the last step.
            Assert.Equal(1, combination.CalulateIntegratedRisk(new[] { Serie(1, 6, 7, 12) }, intervals, persistence));
            // The dip to 1 at 20 minutes splits the 12s into runs shorter than the 20-minute
            // persistence.
            Assert.Equal(0, combination.CalulateIntegratedRisk(new[] { Serie(12, 12, 1, 12) }, intervals, persistence));
            // The second series stays at 10 or above from 0 to 20 minutes, which gives 2 even
            // though the first series never reaches 5.
            Assert.Equal(2, combination.CalulateIntegratedRisk(new[] { Serie(1, 2), Serie(11, 30, 25) }, intervals, persistence));
        }
    }
}
