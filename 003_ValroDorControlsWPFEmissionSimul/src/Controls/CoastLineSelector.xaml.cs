/*
 * A dialog control whose OK and Cancel buttons both run the data context's
 * ChangeCoastLinesCommand, passing true for OK and false for Cancel. Return lets a caller report
 * the outcome to DialogResult subscribers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galretor.Controls.Utilities;
using GMap.NET;
using Galretor.Utilities.DataStructures;

namespace ValroDor.Controls.WPF.EmissionSimulation.Controls
{
    /// <summary>
    /// Interaction logic for CoastLineSelector.xaml
    /// </summary>
    public partial class CoastLineSelector : UserControl, IDialog
    {
        IViewModel model;

        public CoastLineSelector()
        {
            InitializeComponent();
        }

        public event Action<bool> DialogResult;

        /// <summary>
        /// The event is raised only when something has subscribed; with no subscribers Return does
        /// nothing.
        /// </summary>
        public void Return(bool result)
        {
            if (DialogResult != null)
                DialogResult(result);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            model = this.DataContext as IViewModel;
            // The data context is read on each click, and CanExecuteChanged is raised before
            // Execute so bound controls re-query the command.
            model.ChangeCoastLinesCommand.RaiseCanExecuteChanged();
            model.ChangeCoastLinesCommand.Execute(true);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            model = this.DataContext as IViewModel;
            model.ChangeCoastLinesCommand.RaiseCanExecuteChanged();
            model.ChangeCoastLinesCommand.Execute(false);
        }
    }
}
