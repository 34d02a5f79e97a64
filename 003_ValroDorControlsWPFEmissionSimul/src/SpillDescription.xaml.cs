/*
 * Start-button handler that gives the view model this control's spill event binder when it has no
 * current spill event, then runs its spill-run command with "FromExisting".
 */
#pragma warning disable 1591

#region Usings
using System.Windows;
using System.Windows.Controls;
using Galretor.Controls.Utilities;
using System.Windows.Media.Animation;
using ValroDor.Oil.Domain;
using ValroDor.Controls.WPF;
using System.Windows.Threading;
#endregion


namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public partial class SpillDescription : UserControl
    {
        /// <summary>
        /// Used only as the fallback current spill event.
        /// </summary>
        private SpillEventBinder seb;

        public SpillDescription()
        {            
            InitializeComponent();
        }

        private void btnStartSim_Click(object sender, RoutedEventArgs e)
        {
            IViewModel viewModel = DataContext as IViewModel;
            if (viewModel.CurrentSpillEvent==null)
                viewModel.CurrentSpillEvent = this.seb;

            // Refreshes command availability, since the current spill event may have just changed.
            viewModel.CreateSpillRunCommand.RaiseCanExecuteChanged();
            viewModel.CreateSpillRunCommand.Execute("FromExisting");
        }
    }
}
