/*
 * Toolbar code-behind that forwards time-slider mouse releases to its MapControl DataContext.
 */
using System.Windows;
using System.Windows.Input;

namespace ValroDor.Controls.WPF.Maps
{
    public partial class MainToolBar
    {
        public MainToolBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Requires DataContext to be a MapControl; otherwise the cast throws.
        /// </summary>
        private void TimeSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ((MapControl) this.DataContext).UpdateMapTime();
        }
    }
}
