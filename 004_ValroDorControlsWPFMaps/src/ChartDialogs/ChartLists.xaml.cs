/*
 * Code-behind for a WPF user control whose only logic loads the XAML-defined layout in its
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.Controls.WPF.Maps.ChartDialogs
{
    /// <summary>
    /// Interaction logic for ChartLists.xaml
    /// </summary>
    public partial class ChartLists : UserControl
    {
        public ChartLists()
        {
            InitializeComponent();
        }
    }
}
