// Small working replacement of the Stema NavigationPane controls: a side pane of headed items
// (a tab strip on the left) and a collapsible details pane, both with IsMinimized.
using System.Windows;
using System.Windows.Controls;

namespace Stema.Controls
{
    public class NavigationPane : TabControl
    {
        public static readonly DependencyProperty IsMinimizedProperty = DependencyProperty.Register(
            "IsMinimized", typeof(bool), typeof(NavigationPane), new PropertyMetadata(false, OnIsMinimizedChanged));

        public NavigationPane()
        {
            TabStripPlacement = Dock.Left;
        }

        public bool IsMinimized
        {
            get { return (bool)GetValue(IsMinimizedProperty); }
            set { SetValue(IsMinimizedProperty, value); }
        }

        // Minimized, only the tab strip stays visible.
        static void OnIsMinimizedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((NavigationPane)d).MaxWidth = (bool)e.NewValue ? 32 : double.PositiveInfinity;
        }
    }

    public class NavigationPaneItem : TabItem
    {
    }

    public class NavigationPaneExpander : Expander
    {
        public static readonly DependencyProperty IsMinimizedProperty = DependencyProperty.Register(
            "IsMinimized", typeof(bool), typeof(NavigationPaneExpander), new PropertyMetadata(false, OnIsMinimizedChanged));

        public NavigationPaneExpander()
        {
            IsExpanded = true;
            ExpandDirection = ExpandDirection.Left;
            Expanded += (s, e) => IsMinimized = false;
            Collapsed += (s, e) => IsMinimized = true;
        }

        public bool IsMinimized
        {
            get { return (bool)GetValue(IsMinimizedProperty); }
            set { SetValue(IsMinimizedProperty, value); }
        }

        static void OnIsMinimizedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((NavigationPaneExpander)d).IsExpanded = !(bool)e.NewValue;
        }
    }
}
