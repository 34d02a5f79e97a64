/*
 * Busy indicator control that becomes visible and runs the StoryBoardRotate storyboard resource
 * while IsRunning is true, and otherwise hides or collapses itself and stops that storyboard.
 * Changing IsRunning fires ChangeRunningState, which forwards the new value to SetState. UseHidden
 * is read only when stopping.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Galretor.Controls.WPF
{
    public partial class ProgressControll : UserControl
    {
        public bool IsRunning
        {
           get { return (bool)GetValue(IsRunningProperty); } 
           set { SetValue(IsRunningProperty, value); }
        }

        public bool UseHidden
        {
           get { return (bool)GetValue(UseHiddenProperty); }
           set { SetValue(UseHiddenProperty, value); }
        }

        /// <summary>
        /// Because this is a change callback, SetState runs only when the value actually changes;
        /// the default of false never fires it, so the control keeps its starting visibility until
        /// IsRunning changes.
        /// </summary>
        public static readonly DependencyProperty IsRunningProperty = DependencyProperty.Register("IsRunning", typeof(bool), typeof(ProgressControll), new FrameworkPropertyMetadata(ChangeRunningState));
        public static readonly DependencyProperty UseHiddenProperty = DependencyProperty.Register("UseHidden", typeof(bool), typeof(ProgressControll), new FrameworkPropertyMetadata(ChangeColapseState));

        private static void ChangeRunningState(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            (source as ProgressControll).SetState((bool)e.NewValue);
        }

        private static void ChangeColapseState(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
        }
        
        public ProgressControll()
        {
            InitializeComponent();
        }

        public void SetState(bool isRunning)
        {
            if (isRunning)
            {
                Visibility = System.Windows.Visibility.Visible;
                StarAnimation();
            }
            else
            {
                // Hidden keeps the control's layout space reserved, while Collapsed frees that
                // space so neighbouring elements reflow.
                if (UseHidden)
                    Visibility = System.Windows.Visibility.Hidden;
                else
                    Visibility = System.Windows.Visibility.Collapsed;
                StopAnimation();
            }
        }

        public void StarAnimation()
        {
            // FindResource throws if the key cannot be found. Both methods look up the same key,
            // so Stop targets the storyboard that Begin started.
            Storyboard storyboard = (Storyboard)FindResource("StoryBoardRotate");
            storyboard.Begin();
        }

        public void StopAnimation()
        {
            Storyboard storyboard = (Storyboard)FindResource("StoryBoardRotate");
            storyboard.Stop();
        }
    }
}
