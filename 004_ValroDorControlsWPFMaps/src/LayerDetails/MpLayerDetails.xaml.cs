/*
 * Code-behind for a WPF user control whose content is declared entirely in its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace ValroDor.Controls.WPF.Maps.LayerDetails
{
    /// <summary>
    /// Interaction logic for MpLayerDetails.xaml
    /// </summary>
    public partial class MpLayerDetails : UserControl
    {
        public MpLayerDetails()
        {
            // Loads the XAML-defined content into this control.
            InitializeComponent();
        }
    }
}
