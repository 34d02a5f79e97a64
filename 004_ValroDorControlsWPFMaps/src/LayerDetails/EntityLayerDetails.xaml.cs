/*
 * Code-behind for a WPF user control; the constructor only loads the layout declared in its XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;
using ValroDor.RiskManagement.Domain;

namespace ValroDor.Controls.WPF.Maps.LayerDetails
{
    /// <summary>
    /// Interaction logic for EntityLayerDetails.xaml
    /// </summary>
    public partial class EntityLayerDetails : UserControl
    {
        public EntityLayerDetails()
        {
            InitializeComponent();
        }
    }
}
