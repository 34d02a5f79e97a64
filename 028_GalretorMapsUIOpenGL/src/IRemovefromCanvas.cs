using System;
using System.Windows.Controls;
namespace Galretor.Maps.UI.OpenGL
{
	/// <summary>
	/// Creates a satandard for removing an usercontrol from the cavas.
	/// </summary>
    public interface IRemoveFromCanvas
    {
        /// <summary>
        /// Raised with the control that asks to be taken off the canvas.
        /// </summary>
        event Action<UserControl> RemoveMe;
    }
}
