/*
 * Routed event arguments that carry the previous and new TimeSpan of a time selection change.
 * Callers set OldTime and NewTime after passing the routed event to raise to the constructor.
 */
using System;
using System.Windows;

namespace Galretor.Controls.WPF
{
    public class TimeSelectedChangedRoutedEventArgs : RoutedEventArgs
    {
        private TimeSpan _newTime;
        public TimeSpan NewTime
        {
            get { return _newTime; }
            set { _newTime = value; }
        }

        private TimeSpan _oldTime;
        public TimeSpan OldTime
        {
            get { return _oldTime; }
            set { _oldTime = value; }
        }

        // This constructor just invokes the same constructor in the base class.
        public TimeSelectedChangedRoutedEventArgs(RoutedEvent routedEvent)
            : base(routedEvent)
        {
        }


    }
}
