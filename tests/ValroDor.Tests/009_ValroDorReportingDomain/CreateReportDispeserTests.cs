/*
 * Checks that CreateReportDispeser.Current builds report creators by assembly and type name: this
 * test assembly's own TestReportCreator is looked up through one AssemblyDescription for both user
 * and execution reports. The creator implements both interfaces with fixed or empty results, since
 * only the type that comes back is checked.
 */
using System.Collections.Generic;
using ValroDor.Reporting.Domain;
using ValroDor.TimeSeries.Domain;
using Xunit;

namespace ValroDor.Tests.Reporting
{
    // The plug-in: a report creator the dispenser loads by assembly and type name.
    public class TestReportCreator : ICreateUserReport, ICreateExecutionReport
    {
        public string HeadertText { get { return "test"; } }
        public string ReportText { get { return null; } }
        public string ErrorLog { get { return null; } }
        public List<string> ReportFiles { get { return null; } }
        public List<GridConvertionDescription> GridConvertions { get { return null; } }
        public void CreateReport(Report report, string workingDir) { }
        public void CreateReport(ExecutionReport report, string workingDir) { }
        public ReportCreatorDescription GetDescription() { return null; }
        public IList<ReportMarkerID> ValidateMarkers(string templateFile, IList<ReportMarkerID> markers) { return markers; }
    }

    public class CreateReportDispeserTests
    {
        [Fact]
        public void LoadsCreatorsByAssemblyAndTypeName()
        {
            // The second and third arguments name this test assembly and the creator's full type
            // name, so the dispenser has to load the creator by name.
            var description = new AssemblyDescription("test", "ValroDor.Tests", typeof(TestReportCreator).FullName);
            Assert.IsType<TestReportCreator>(CreateReportDispeser.Current.GetUserReportCreator(description));
            Assert.IsType<TestReportCreator>(CreateReportDispeser.Current.GetExecutionReportCreator(description));
        }
    }
}
