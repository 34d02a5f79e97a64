// The namespace AlarmLayer imports; the alarm gauges themselves are AlarmDisplay.
namespace ValroDor.Controls.WPF.Maps.Gauges
{
}
