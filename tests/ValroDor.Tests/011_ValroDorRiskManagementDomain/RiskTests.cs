/*
 * Checks how risk intervals show their bounds and that a risk survives data contract
 * serialization. StartValue and EndValue show a provider's text only when its list holds exactly
 * one provider; a constant shows its value, and a time-series provider shows the location name
 * with the station code in brackets.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using ValroDor.RiskManagement.Domain;
using ValroDor.TimeSeries.Domain;
using ValroDor.Topology.Domain;
using Xunit;

namespace ValroDor.Tests.RiskManagement
{
    public class RiskTests
    {
        [Fact]
        public void RiskLevelInterval_ShowsItsSingleBoundaryProvider()
        {
            var station = new MonitoringStation { StationCode = "A1", Location = new MonitoringLocation("Lake", 0, 0) };
            var interval = new RiskLevelInterval
            {
                Start = new List<RiskBoundaryConditionProvider> { new RiskConstantValueProvider { Value = 3 } },
                End = new List<RiskBoundaryConditionProvider> { new RiskTimeSerieProvider { TimeSerie = new TimeSerie { Station = station } } },
            };
            Assert.Equal("3", interval.StartValue);
            Assert.Equal("Lake [A1]", interval.EndValue);

            // Two start providers and a null end list both give an empty string.
            interval.Start.Add(new RiskConstantValueProvider());
            interval.End = null;
            Assert.Equal("", interval.StartValue);
            Assert.Equal("", interval.EndValue);
            // A constant with no value set shows a dash, and the base provider shows Unknow.
            Assert.Equal("-", interval.Start[1].StringValue);
            Assert.Equal("Unknow", new RiskBoundaryConditionProvider().StringValue);
        }

        [Fact]
        public void Risk_WithTimeSerieBound_CrossesTheDataContract()
        {
            var station = new MonitoringStation { StationCode = "A1", Location = new MonitoringLocation("Lake", 0, 0) };
            var risk = new Risk { Intervals = new List<RiskLevelInterval> { new RiskLevelInterval {
                End = new List<RiskBoundaryConditionProvider> { new RiskTimeSerieProvider { TimeSerie = new TimeSerie { Station = station } } } } } };
            var serializer = new DataContractSerializer(typeof(Risk));
            var stream = new MemoryStream();

            serializer.WriteObject(stream, risk);
            // The stream must be rewound before reading, or ReadObject would start at the end.
            stream.Position = 0;

            // The derived provider type and its station come back intact.
            Assert.Equal("Lake [A1]", ((Risk)serializer.ReadObject(stream)).Intervals[0].End[0].StringValue);
        }
    }
}
