/*
 * Checks the time-series domain in four parts. ModelParameterManager maps a model's parameter
 * names to and from ValroDor names. ModelParameterContainer is saved and loaded, CyclicTimeSerie
 * interpolates and expands cycles, and PointerTimeSeries builds SQL. The mapping test loads into
 * the shared ModelParameterManager.Current, and the cyclic tests use a daily cycle of minute
 * offsets and values.
 */
using System;
using System.IO;
using System.Linq;
using ValroDor.TimeSeries.Domain;
using Xunit;

namespace ValroDor.Tests.TimeSeries
{
    /// <summary>
    /// xUnit runs tests of one collection one after another, not in parallel, which matters because
    /// ModelParameterManager.Current is shared.
    /// </summary>
    [Collection("ModelParameterManager")]
    public class TimeSeriesTests
    {
        private static ModelParameterContainer SwanMap()
        {
            var swan = new ModelParameters { ModelKey = "Swan" };
            swan.Parameters.Add(new ParameterMaping { ModelParameterName = "Hsig", ValroDorGroupName = "Waves", ValroDorName = "Wave height", ValroDorUnit = "m", ConvertionValue = 1 });
            var map = new ModelParameterContainer();
            map.ModelList.Add(swan);
            return map;
        }

        [Fact]
        public void ModelParameterManager_MapsModelAndValroDorNames()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file,
                "<ModelParameterContainer><ModelList><ModelParameters><ModelKey>Swan</ModelKey><Parameters><ParameterMaping>" +
                "<ModelParameterName>Hsig</ModelParameterName><ValroDorGroupName>Waves</ValroDorGroupName><ValroDorName>Wave height</ValroDorName>" +
                "<ValroDorUnit>m</ValroDorUnit><ConvertionValue>1</ConvertionValue></ParameterMaping></Parameters></ModelParameters></ModelList></ModelParameterContainer>");

            ModelParameterManager.Current.LoadParameters(file);

            // The parameter name is matched without regard to case: "hsig" finds the Hsig mapping.
            ParameterUnits unit = ModelParameterManager.Current.FromModelToValroDor("Swan", "hsig");
            Assert.Equal("m", unit.Unit);
            Assert.Equal("Wave height", unit.Parameter.Name);
            // An unknown name gives null from model to ValroDor, but an empty string from ValroDor
            // to model.
            Assert.Null(ModelParameterManager.Current.FromModelToValroDor("Swan", "Dir"));
            Assert.Equal("Hsig", ModelParameterManager.Current.FromValroDorToModel("Swan", "Wave height"));
            Assert.Equal("", ModelParameterManager.Current.FromValroDorToModel("Swan", "Wind"));
            File.Delete(file);
        }

        [Fact]
        public void PSerializable_XmlAndBinaryRoundTrip()
        {
            string file = Path.GetTempFileName();
            // Save is expected to return an empty string when it succeeds. The map is then read
            // back both from the XML file and from the string SaveToString gives.
            Assert.Equal("", SwanMap().Save(file));
            ModelParameterContainer fromXml = ModelParameterContainer.Load(file);
            ModelParameterContainer fromBin = ModelParameterContainer.LoadFromString(SwanMap().SaveToString());
            File.Delete(file);

            foreach (var map in new[] { fromXml, fromBin })
            {
                ParameterMaping p = map.ModelList.Single().Parameters.Single();
                Assert.Equal("Swan", map.ModelList[0].ModelKey);
                Assert.Equal("Wave height", p.ValroDorName);
            }
        }

        private static CyclicTimeSerie DailyCycle()
        {
            var serie = new CyclicTimeSerie { CyclicValuesStartDate = new DateTime(2020, 1, 1) };
            // Offsets are minutes into the cycle: 2 at 0, 4 at 720 (noon) and 2 again at 1440, so
            // the value rises to 4 at noon and falls back by midnight.
            serie.CyclicValues.Add(new CyclicTSValues(0, 2));
            serie.CyclicValues.Add(new CyclicTSValues(720, 4));
            serie.CyclicValues.Add(new CyclicTSValues(1440, 2));
            return serie;
        }

        [Fact]
        public void CyclicTimeSerie_InterpolatesOnTheOffsetIntoItsCycleAndExpandsCycles()
        {
            CyclicTimeSerie serie = DailyCycle();
            // At 06:00 the offset is 360 minutes, halfway from 0 to 720, so the value is halfway
            // from 2 to 4, which is 3.
            Assert.Equal(3, serie.GetValue(new DateTime(2020, 1, 5, 6, 0, 0)), 9);
            // A cycle starting at 06:00 is 6 hours in at noon.
            serie.CyclicValuesStartDate = new DateTime(2020, 1, 1, 6, 0, 0);
            Assert.Equal(3, serie.GetValue(new DateTime(2020, 1, 5, 12, 0, 0)), 9);
            serie.CyclicValuesStartDate = new DateTime(2020, 1, 1);

            // For 03:00 to 13:00 of one day, GetValues gives the cycle points around the range:
            // the midnight before the start, noon, and the midnight after the end, with values 2,
            // 4, 2.
            var values = serie.GetValues(new DateTime(2020, 1, 2, 3, 0, 0), new DateTime(2020, 1, 2, 13, 0, 0));

            Assert.Equal(new[] { new DateTime(2020, 1, 2), new DateTime(2020, 1, 2, 12, 0, 0), new DateTime(2020, 1, 3) }, values.Select(v => v.DateTime));
            Assert.Equal(new double[] { 2, 4, 2 }, values.Select(v => v.Value));
        }

        [Fact]
        public void CyclicTimeSerie_GetValues_GivesEachCycleBoundaryOnce()
        {
            // Over two days, the midnight between them ends one cycle at 1440 and starts the next
            // at 0, yet it must appear only once among the five points.
            var values = DailyCycle().GetValues(new DateTime(2020, 1, 2, 3, 0, 0), new DateTime(2020, 1, 3, 13, 0, 0));

            Assert.Equal(new[] { new DateTime(2020, 1, 2), new DateTime(2020, 1, 2, 12, 0, 0), new DateTime(2020, 1, 3), new DateTime(2020, 1, 3, 12, 0, 0), new DateTime(2020, 1, 4) },
                values.Select(v => v.DateTime));
        }

        [Fact]
        public void CyclicTimeSerie_GetValues_ThrowsWhenNoOffsetLiesAfterStart()
        {
            var serie = new CyclicTimeSerie { CyclicValuesStartDate = new DateTime(2020, 1, 1) };
            serie.CyclicValues.Add(new CyclicTSValues(1440, 2));
            Assert.Throws<ArgumentOutOfRangeException>(() => serie.GetValues(new DateTime(2020, 1, 2), new DateTime(2020, 1, 3)));
        }

        [Fact]
        public void PointerTimeSeries_BuildsEscapedQueries()
        {
            // Arguments in order: connection string, table, date column, signal column, value
            // column and signal value; the table and value hold characters that need escaping.
            var serie = new PointerTimeSeries("cs", "Da]ta", "Date", "Sig", "Val", "O'Neil");
            DateTime start = new DateTime(2020, 1, 2, 3, 4, 0), end = new DateTime(2020, 1, 3, 0, 0, 0);

            // A ] inside a bracketed name is doubled, a quote in the value is doubled, and dates
            // are written to the minute as year-month-day hours:minutes.
            Assert.Equal("SELECT [Date] AS [Data], [Val] AS [value] FROM [Da]]ta] WHERE [Sig]= 'O''Neil' AND [Date] >= '2020-01-02 03:04'  AND [Date] <= '2020-01-03 00:00' ORDER BY [Date] ASC",
                serie.GetQuery(start, end));
            // The min-date query takes rows before start, newest first, and the max-date query
            // rows after end, oldest first, so each one's first row is the nearest outside the
            // range.
            Assert.EndsWith("WHERE [Sig]= 'O''Neil' AND [Date] < '2020-01-02 03:04' ORDER BY [Date] DESC", serie.GetMinDateQuery(start));
            Assert.EndsWith("WHERE [Sig]= 'O''Neil' AND [Date] > '2020-01-03 00:00' ORDER BY [Date] ASC", serie.GetMaxDateQuery(end));
        }
    }
}
