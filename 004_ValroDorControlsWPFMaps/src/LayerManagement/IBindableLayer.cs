using System;
using System.Windows;
namespace ValroDor.Controls.WPF.Maps.LayerManagement
{
	/// <summary>
	/// Interface for bindable map layers.
	/// </summary>
	public interface IBindableLayer : IDisposable
	{
		/// <summary>
		/// Is (TimeSeries dependent) layer downloading data.
		/// </summary>
		Visibility DownloadVisibility
		{ get; set; }

		/// <summary>
		/// The name of the layer
		/// </summary>
		string LayerDisplayName
		{ get; set; }

		/// <summary>
		/// The layer order.
		/// </summary>
		int LayerID
		{ get; set; }

		/// <summary>
		/// Is the layer loading data
		/// </summary>
		bool Loading
		{ get; set; }

		/// <summary>
		/// Maximum date that the layer can issue.
		/// </summary>
		System.DateTime Maxdate
		{ get; }

		/// <summary>
		/// Mnimum date that the layer can issue.
		/// </summary>
		System.DateTime Mindate
		{ get; }

		/// <summary>
		/// Inform about the state of the download client.
		/// </summary>
		double ProgressBarValue
		{ get; set; }

		/// <summary>
		/// Event to request external application about the necessity of redraw this layer
		/// </summary>
		event Action<IBindableLayer> RedrawLayer;

		/// <summary>
		/// Allow to the external source impose a timeline to the current layer reflecting the
		/// seletion of the other layers.
		/// The layer shoud ontain the ability to use it only last display date 
		/// </summary>
		/// <param name="date"></param>
		void UpdateDisplayDate(System.Nullable<System.DateTime> date);

		/// <summary>
		/// Is the layer visible
		/// </summary>
		bool Visible
		{ get; set; }
	}
}
