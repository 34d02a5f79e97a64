/*
 * Attached Offset property that sets a ScrollViewer's horizontal scroll position, so the offset
 * can be bound or animated even though ScrollViewer's own HorizontalOffset is read-only.
 */
using System.Windows;
using System.Windows.Controls;

namespace Galretor.Controls.WPF
{
    public class SetHorizontalOffset
    {
        public static readonly DependencyProperty OffsetProperty = DependencyProperty.RegisterAttached("Offset", typeof(double), typeof(SetHorizontalOffset), new UIPropertyMetadata((double)0, OnOffsetChanged));

        public static double GetOffset(DependencyObject obj)
        {
            return (double)obj.GetValue(OffsetProperty);
        }

        public static void SetOffset(DependencyObject obj, double value)
        {
            obj.SetValue(OffsetProperty, value);
        }

        private static void OnOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Other elements store the value but nothing scrolls. The callback runs only when the
            // value changes, so setting the same offset twice does not scroll again.
            ScrollViewer scrollViewer = d as ScrollViewer;
            if (scrollViewer != null)
            {
                scrollViewer.ScrollToHorizontalOffset((double)e.NewValue);
            }
        }
    }
}
