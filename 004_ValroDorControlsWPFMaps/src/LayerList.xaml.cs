using System.Windows;
using System.Windows.Controls;

namespace ValroDor.Controls.WPF.Maps
{
    /// <summary>
    /// Interaction logic for LayerList.xaml
    /// </summary>
    public partial class LayerList 
    {

        public LayerList()
        {
            // Builds the XAML content; it does not exist before this call.
            InitializeComponent();
        }
    }
}
