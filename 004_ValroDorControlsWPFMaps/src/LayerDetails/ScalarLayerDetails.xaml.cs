/*
 * Code-behind for a WPF user control whose time slider, when the left mouse button is released on
 * it, tells the MapControl serving as its data context to update the map time.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galretor.Maps.UI.OpenGL;
using Galretor.Maps.Base;
using Galretor.Controls.WPF;

namespace ValroDor.Controls.WPF.Maps.LayerDetails
{
    /// <summary>
    /// Interaction logic for ScalarLayerDetails.xaml
    /// </summary>
    public partial class ScalarLayerDetails : UserControl
    {
        public ScalarLayerDetails()
        {
            InitializeComponent();
        }

        private void TimeSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // If the data context is null or is not a MapControl, the cast gives null and the
            // release is ignored.
            MapControl mapControl = this.DataContext as MapControl;

            if (mapControl != null)
                mapControl.UpdateMapTime();
        }
    }
}
