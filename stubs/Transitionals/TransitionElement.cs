// Small working replacement of the Transitionals TransitionElement: a content host that shows
// the new content at once, without an animated transition.
using System.Windows;
using System.Windows.Controls;

namespace Transitionals.Controls
{
    public class TransitionElement : ContentControl
    {
        // A control moved here from another container is first removed from it, as WPF requires.
        protected override void OnContentChanged(object oldContent, object newContent)
        {
            ContentControl previous = newContent is FrameworkElement ? ((FrameworkElement)newContent).Parent as ContentControl : null;
            if (previous != null && previous != this)
                previous.Content = null;
            base.OnContentChanged(oldContent, newContent);
        }
    }
}
