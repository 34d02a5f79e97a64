/*
 * Plain data holder that identifies one time series by station, parameter and source IDs, along
 * with the parameter's name.
 */
namespace ValroDor.Client.WPF.CommonDialogs
{
    public class TimeSeriesIDS
    {
        public long MonitoringStationID { get; set; }

        public long ParameterID { get; set; }

        public long SourceID { get; set; }

        public string ParameterName { get; set; }
    }
}
