// Small working replacement of the Fluent ribbon buttons: plain WPF buttons whose Header is
// shown as their content.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Fluent
{
    public class Button : System.Windows.Controls.Button
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            "Header", typeof(object), typeof(Button), new PropertyMetadata(null, OnHeaderChanged));

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        static void OnHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Button)d).Content = e.NewValue;
        }
    }

    /// <summary>
    /// A click opens its items (ItemsSource, shown by DisplayMemberPath) in a menu under it; choosing one raises
    /// MenuItem.Click, which the menu raises again from the button, so it bubbles up the button's parents.
    /// </summary>
    public class DropDownButton : Button
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(DropDownButton));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public string DisplayMemberPath { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            if (ItemsSource != null)
                // The menu's popup has no parent, where a routed event stops (WPF's Popup ends the route there).
                new ContextMenu { ItemsSource = ItemsSource, DisplayMemberPath = DisplayMemberPath, PlacementTarget = this, Placement = PlacementMode.Bottom, IsOpen = true }
                    .AddHandler(MenuItem.ClickEvent, new RoutedEventHandler((s, e) => RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent, e.OriginalSource))));
        }
    }

    public class SplitButton : DropDownButton
    {
    }
}
