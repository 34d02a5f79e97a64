using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Galretor.Controls.WPF
{
    /// <summary>
    /// Base of the dialog windows: hosts a UserControl, follows its size with a short resize
    /// animation and closes with the result its content reports.
    /// </summary>
    public class AnimatedWindow : Window
    {
        protected Grid _contentGrid;
        protected Grid innerContentGrid;

        public AnimatedWindow()
        {
            ShowHeader = true;
        }

        /// <summary>Whether the template's header (PART_Header, showing Title) is visible.</summary>
        public bool ShowHeader { get; set; }

        /// <summary>The window size ApplyResizeAnimation moves to.</summary>
        public Size NewSize { get; set; }

        public virtual void SetContent(UserControl content)
        {
            Content = content;
            content.SizeChanged += content_SizeChanged;
        }

        public void SetHeader(bool show)
        {
            ShowHeader = show;
            FrameworkElement header = GetChildControl<FrameworkElement>("PART_Header");
            if (header != null)
                header.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
        }

        public void ApplyResizeAnimation()
        {
            Duration duration = new Duration(TimeSpan.FromMilliseconds(300));
            BeginAnimation(WidthProperty, new DoubleAnimation(NewSize.Width, duration) { FillBehavior = FillBehavior.Stop });
            BeginAnimation(HeightProperty, new DoubleAnimation(NewSize.Height, duration) { FillBehavior = FillBehavior.Stop });
            Width = NewSize.Width;
            Height = NewSize.Height;
        }

        protected T GetChildControl<T>(string name) where T : DependencyObject
        {
            return GetTemplateChild(name) as T;
        }

        protected virtual void content_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            NewSize = e.NewSize;
            ApplyResizeAnimation();
        }

        /// <summary>The content reported its result: close the dialog with it.</summary>
        protected void AnimatedWindow_DialogResult(bool result)
        {
            DialogResult = result;
        }
    }
}
