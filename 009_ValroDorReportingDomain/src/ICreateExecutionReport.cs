/*
 * Declares what an execution report creator provides: building a report from an ExecutionReport in
 * a working directory, describing itself, and checking markers against a template.
 */
using System.Collections.Generic;
using ValroDor.MetaData.Domain;
using ValroDor.Operational.Domain;
using ValroDor.Security.Domain;

namespace ValroDor.Reporting.Domain
{
    /// <summary>
    /// Implementations are instantiated through CreateReportDispeser.GetExecutionReportCreator.
    /// </summary>
    public interface ICreateExecutionReport
    {
        string HeadertText { get; }
        string ReportText { get; }
        string ErrorLog { get;}  
        List<string> ReportFiles { get;}
        void CreateReport(ExecutionReport report, string workingDir);
        ReportCreatorDescription GetDescription();
        IList<ReportMarkerID> ValidateMarkers(string templateFile, IList<ReportMarkerID> markers);
    }
}
