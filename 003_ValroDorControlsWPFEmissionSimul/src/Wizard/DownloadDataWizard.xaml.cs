/*
 * Hosts the download wizard in a window that closes on cancel or finish; finishing also asks the
 * view model in DataContext to run its download command.
 */
using System.Windows;
using AvalonWizard;

namespace ValroDor.Controls.WPF.EmissionSimulation.Wizard
{
    /// <summary>
    /// Interaction logic for DownloadDataWizard.xaml
    /// </summary>
    public partial class DownloadDataWizard : Window
    {
        public DownloadDataWizard()
        {
            InitializeComponent();
            // The wizard element exists only after InitializeComponent, so handlers are attached
            // afterwards.
            wizard.Finished += new RoutedEventHandler(wizard_Finished);
            wizard.Cancelled += new RoutedEventHandler(wizard_Cancelled);
        }

        private void wizard_Cancelled(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void wizard_Finished(object sender, RoutedEventArgs e)
        {
            this.Close();

            // DataContext must implement IViewModel, because the cast result is used without a
            // null check.
            IViewModel viewModel = DataContext as IViewModel;
            viewModel.DownloadFilesCommand.RaiseCanExecuteChanged();
            viewModel.DownloadFilesCommand.Execute(null);
        }
    }
}
