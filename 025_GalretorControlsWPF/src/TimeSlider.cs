using System.Windows.Controls;

namespace Galretor.Controls.WPF
{
    /// <summary>
    /// The map's time slider; the tool bars react to the mouse release over it
    /// (PreviewMouseLeftButtonUp).
    /// </summary>
    public class TimeSlider : Slider
    {
    }
}
