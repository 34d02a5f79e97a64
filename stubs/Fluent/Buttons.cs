// Small working replacement of the Fluent ribbon buttons: plain WPF buttons whose Header is
// shown as their content.
using System.Windows;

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

    public class DropDownButton : Button
    {
    }

    public class SplitButton : DropDownButton
    {
    }
}
