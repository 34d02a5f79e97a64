// Small working replacement of the Transitionals TransitionElement: a content host that shows
// the new content at once, without an animated transition.
using System.Windows.Controls;

namespace Transitionals.Controls
{
    public class TransitionElement : ContentControl
    {
    }
}
