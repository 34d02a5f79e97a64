/*
 * Pairs a GMap.NET map type with the text shown for it in the background selector list.
 */
using GMap.NET;
namespace ValroDor.Controls.WPF.Maps
{
	public class MapBackGroundTypeContainer
	{
		public MapType Tipe { get; set; }
		public string Display { get; set; }
		public MapBackGroundTypeContainer()
		{
		}
		public MapBackGroundTypeContainer(MapType tipe, string display)
		{
			this.Tipe = tipe;
			this.Display = display;
		}
	}
}
