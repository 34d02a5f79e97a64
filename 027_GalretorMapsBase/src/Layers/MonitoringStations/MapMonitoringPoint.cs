/*
 * Carries the identifiers, label, parameter name and map position of one monitoring-station
 * parameter; it has no behaviour of its own.
 */
namespace Galretor.Maps.Base.Layers.MonitoringStations
{
    /// <summary>A monitoring station's parameter placed on the map (MonitoringPointEntity).</summary>
    public class MapMonitoringPoint
    {
        public long Id { get; set; }
        public string Description { get; set; }
        public long StationID { get; set; }
        public long ParameterID { get; set; }
        public long SourceID { get; set; }
        public string ParameterName { get; set; }
        public double XPos { get; set; }
        public double YPos { get; set; }
    }
}
