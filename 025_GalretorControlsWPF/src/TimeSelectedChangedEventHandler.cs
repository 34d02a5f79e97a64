/*
 * Delegate signature for handlers receiving a sender and TimeSelectedChangedRoutedEventArgs.
 */
using System.Windows;

namespace Galretor.Controls.WPF
{
    public delegate void TimeSelectedChangedEventHandler(object sender, TimeSelectedChangedRoutedEventArgs e);
}
