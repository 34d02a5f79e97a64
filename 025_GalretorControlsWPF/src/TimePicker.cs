/*
 * Builds three two-digit text boxes for hours, minutes and seconds, separated by colons, and keeps
 * them in step with the SelectedTime dependency property in both directions. A change of
 * SelectedTime, from code or from a binding, rewrites the boxes and raises the bubbling
 * SelectedTimeChanged event. Arrow keys, or leaving a box, read all three boxes back into
 * SelectedTime. Each box carries its own upper bound in Tag, so one key handler serves all three
 * fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Galretor.Controls.WPF
{
    /// <summary>
    /// Picks a time of day as hours, minutes and seconds. Up and Down step the focused field with
    /// wrap-around; typed text is clamped to its range when the field loses focus.
    /// </summary>
    public class TimePicker : UserControl
    {
        /// <summary>
        /// BindsTwoWayByDefault lets a binding on SelectedTime write back without Mode=TwoWay; the
        /// change callback fires only when the value actually differs.
        /// </summary>
        public static readonly DependencyProperty SelectedTimeProperty = DependencyProperty.Register(
            "SelectedTime", typeof(TimeSpan), typeof(TimePicker),
            new FrameworkPropertyMetadata(TimeSpan.Zero, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedTimeChanged));

        public static readonly RoutedEvent SelectedTimeChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedTimeChanged", RoutingStrategy.Bubble, typeof(TimeSelectedChangedEventHandler), typeof(TimePicker));

        /// <summary>
        /// Tag holds the field's maximum (23 or 59), which field_PreviewKeyDown reads back as the
        /// upper bound for stepping.
        /// </summary>
        private readonly TextBox hours = Field(23);
        private readonly TextBox minutes = Field(59);
        private readonly TextBox seconds = Field(59);

        public TimePicker()
        {
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (TextBox box in new[] { hours, minutes, seconds })
            {
                // A colon goes before every box but the first, giving hh:mm:ss.
                if (panel.Children.Count > 0)
                    panel.Children.Add(new TextBlock { Text = ":", VerticalAlignment = VerticalAlignment.Center });
                panel.Children.Add(box);
                box.PreviewKeyDown += field_PreviewKeyDown;
                box.LostFocus += field_LostFocus;
            }
            Content = panel;
            // The default TimeSpan.Zero never fires the change callback, so the boxes are filled
            // here and start as 00:00:00.
            ShowTime(SelectedTime);
        }

        public TimeSpan SelectedTime
        {
            get { return (TimeSpan)GetValue(SelectedTimeProperty); }
            set { SetValue(SelectedTimeProperty, value); }
        }

        public event TimeSelectedChangedEventHandler SelectedTimeChanged
        {
            add { AddHandler(SelectedTimeChangedEvent, value); }
            remove { RemoveHandler(SelectedTimeChangedEvent, value); }
        }

        private static TextBox Field(int maxValue)
        {
            return new TextBox { Width = 24, MaxLength = 2, Tag = maxValue, HorizontalContentAlignment = HorizontalAlignment.Center };
        }

        private static void OnSelectedTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TimePicker picker = (TimePicker)d;
            picker.ShowTime((TimeSpan)e.NewValue);
            picker.RaiseEvent(new TimeSelectedChangedRoutedEventArgs(SelectedTimeChangedEvent)
            {
                OldTime = (TimeSpan)e.OldValue,
                NewTime = (TimeSpan)e.NewValue
            });
        }

        private void ShowTime(TimeSpan time)
        {
            // Only the time-of-day components are shown: a span of 1.02:03:04 displays as
            // 02:03:04.
            hours.Text = time.Hours.ToString("00");
            minutes.Text = time.Minutes.ToString("00");
            seconds.Text = time.Seconds.ToString("00");
        }

        private void field_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Up && e.Key != Key.Down)
                return;
            TextBox box = (TextBox)sender;
            box.Text = MathUtil.IncrementDecrementNumber(box.Text, 0, (int)box.Tag, e.Key == Key.Up).ToString("00");
            ReadTime();
            // Marking the key handled keeps the TextBox from also acting on Up or Down.
            e.Handled = true;
        }

        private void field_LostFocus(object sender, RoutedEventArgs e)
        {
            ReadTime();
        }

        private void ReadTime()
        {
            SelectedTime = new TimeSpan(
                MathUtil.ValidateNumber(hours.Text, 0, 23),
                MathUtil.ValidateNumber(minutes.Text, 0, 59),
                MathUtil.ValidateNumber(seconds.Text, 0, 59));
            // Rewritten explicitly because an unchanged value fires no callback: typing 99 into
            // hours while they already hold 23 clamps back to 23, and only this call turns the
            // visible 99 back into 23.
            ShowTime(SelectedTime);
        }
    }
}
