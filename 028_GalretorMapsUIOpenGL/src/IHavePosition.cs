using System.Windows;

namespace Galretor.Maps.UI.OpenGL
{
    /// <summary>
    /// A interface that is used to fix an element to the dimension of the map. Could be described as a PushPin.
    /// </summary>
    public interface IHaveCanvasPosition
    {
        /// <summary>
        /// Canvas size and the element's starting position on that canvas.
        /// </summary>
        double CanvasWidth { get; set; }
        double CanvasHeight { get; set; }
        double InitialcanvasPositionX { get; set; }
        double InitialcanvasPositionY { get; set; }
    }

	/// <summary>
	/// Represents an element that has a real cordinate.
	/// </summary>
    public interface IHaveCanvasCoordinate
    {
        /// <summary>
        /// Position in map coordinates rather than canvas coordinates, plus the layer it belongs
        /// to.
        /// </summary>
        double RealX { get; set; }
        double RealY { get; set; }
        int LayerID { get; set; }
    }
}
