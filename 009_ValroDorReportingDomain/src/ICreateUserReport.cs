/*
 * Declares what a user report creator provides, matching the execution-report contract but taking
 * a Report and also exposing grid conversion descriptions.
 */
using System.Collections.Generic;
using ValroDor.MetaData.Domain;
using ValroDor.Topology.Domain;
using ValroDor.Operational.Domain;
using ValroDor.TimeSeries.Domain;
using ValroDor.Security.Domain;

namespace ValroDor.Reporting.Domain
{
    /// <summary>
    /// Implementations are instantiated through CreateReportDispeser.GetUserReportCreator, either
    /// by AssemblyDescription or by Type.
    /// </summary>
    public interface ICreateUserReport
    {
        string HeadertText { get; }
        string ReportText { get; }
        string ErrorLog { get; }   
        List<string> ReportFiles { get; }
        List<GridConvertionDescription> GridConvertions { get; }
        void CreateReport(Report report, string workingDir);
        ReportCreatorDescription GetDescription();
        IList<ReportMarkerID> ValidateMarkers(string templateFile, IList<ReportMarkerID> markers);
    }
}
