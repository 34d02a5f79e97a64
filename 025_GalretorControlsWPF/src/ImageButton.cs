using System.Windows.Controls;

namespace Galretor.Controls.WPF
{
    /// <summary>
    /// The small toolbar button of the lists and popups. The project's buttons set no image; they
    /// use the Button's Tag, ToolTip and Click.
    /// </summary>
    public class ImageButton : Button
    {
    }
}
