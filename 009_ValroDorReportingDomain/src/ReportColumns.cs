/*
 * Names the kinds of column a report can refer to, covering node, Parametro, data source, value
 * and date fields.
 */
using ValroDor.MetaData.Domain;

namespace ValroDor.Reporting.Domain
{
    public enum ReportColumns
    {
        NetworkNode,
        Parametro,
        ValueColumn,
        DateColumn,
        DataSourceID,
        DataSourceName,
        NetworkNodeID,
        NetworkNodeLocation,
        ParametroID,
        ParametroUnidade,
    }
}
