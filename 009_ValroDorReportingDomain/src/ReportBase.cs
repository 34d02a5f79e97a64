using System;
using System.Runtime.Serialization;

namespace ValroDor.Reporting.Domain
{
    /// <summary>A stored report definition; the services save it (SaveReport) and creators fill it.</summary>
    [Serializable]
    [DataContract]
    public class ReportBase
    {
    }

    /// <summary>A report a user asks for, built by an ICreateUserReport.</summary>
    [Serializable]
    [DataContract]
    public class Report : ReportBase
    {
    }

    /// <summary>A report on a model execution, built by an ICreateExecutionReport.</summary>
    [Serializable]
    [DataContract]
    public class ExecutionReport : ReportBase
    {
    }

    /// <summary>A publication of reports.</summary>
    [Serializable]
    [DataContract]
    public class Publication
    {
    }

    /// <summary>A marker of a report template, as a creator validates it.</summary>
    [Serializable]
    [DataContract]
    public class ReportMarkerID
    {
    }

    /// <summary>A grid conversion a user report creator offers.</summary>
    [Serializable]
    [DataContract]
    public class GridConvertionDescription
    {
    }
}
