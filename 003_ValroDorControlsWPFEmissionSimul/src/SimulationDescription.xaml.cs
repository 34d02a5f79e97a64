using System.Windows.Controls;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    /// <summary>
    /// Details of the current simulation (status, progress, estimated end) with its publish, export and delete
    /// commands; its DataContext is the view model.
    /// </summary>
    public partial class SimulationDescription : UserControl
    {
        public SimulationDescription()
        {
            InitializeComponent();
        }
    }
}
