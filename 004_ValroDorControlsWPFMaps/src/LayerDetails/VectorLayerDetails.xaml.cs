/*
 * Code-behind for a WPF user control whose layout and bindings come from its XAML markup; the
 * constructor only loads that markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galretor.Maps.Base;
using Galretor.Maps.UI.OpenGL;

namespace ValroDor.Controls.WPF.Maps.LayerDetails
{
    /// <summary>
    /// Interaction logic for VectorLayerDetails.xaml
    /// </summary>
    public partial class VectorLayerDetails : UserControl
    {
        public VectorLayerDetails()
        {
            // Creates the elements declared in the XAML markup.
            InitializeComponent();
                        
        }

        private void TimeSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            
        }

	
    }
}
