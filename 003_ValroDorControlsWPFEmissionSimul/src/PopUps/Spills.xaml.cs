using System;
using System.Windows;
using System.Windows.Controls;
using Galretor.Controls.Utilities;
using WFSBrowser;

namespace ValroDor.Controls.WPF.EmissionSimulation.PopUps
{
    /// <summary>
    /// Lists the observed and modelled spill events of the WFS server (its DataContext is the view model); Import
    /// runs ImportSpillCommand with the chosen event's name.
    /// </summary>
    public partial class Spills : UserControl, IDialog
    {
        public event Action<bool> DialogResult;

        public Spills()
        {
            InitializeComponent();
        }

        public void Return(bool result)
        {
        }

        private void btnImport_Click(object sender, RoutedEventArgs e)
        {
            SpillEvent selected = (SpillEvent)(lbObserved.SelectedItem ?? lbModelled.SelectedItem);
            if (selected == null)
                return;
            IViewModel viewModel = DataContext as IViewModel;
            viewModel.ImportSpillCommand.Execute(selected.EventName);
            if (DialogResult != null)
                DialogResult(true);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (DialogResult != null)
                DialogResult(false);
        }
    }
}
