/*
 * Code-behind for the color scale interval editor: the constructor loads the XAML, and both
 * rectangle mouse-up handlers have empty bodies, so those clicks do nothing here.
 */
namespace ValroDor.Controls.WPF.Maps.ColorEditing
{
    /// <summary>
    /// Interaction logic for EditColorScaleInterval.xaml
    /// </summary>
    public partial class EditColorScaleInterval
    {
        public EditColorScaleInterval()
        {
            InitializeComponent();
        }

        private void RectangleMin_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void RectangleMax_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }
    }
}
