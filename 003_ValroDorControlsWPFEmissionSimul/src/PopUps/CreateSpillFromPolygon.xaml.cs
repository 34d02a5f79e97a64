/*
 * Pop-up user control that reports its outcome only through the DialogResult event: the close
 * button raises it with false and the publish button with true, and nothing is raised when no
 * handler is attached.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galretor.Controls.Utilities;

namespace ValroDor.Controls.WPF.EmissionSimulation.PopUps
{
    /// <summary>
    /// Interaction logic for CreateSpillFromPolygon.xaml
    /// </summary>
    public partial class CreateSpillFromPolygon : UserControl, IDialog
    {
        public event Action<bool> DialogResult;

        private void dialogResults(bool value)
        {
            // Copying the event to a local first keeps the null check and the call on the same
            // delegate, even if a subscriber detaches in between.
            Action<bool> handler = this.DialogResult;
            if (handler != null)
            {
                handler(value);
            }
        }
        public void Return(bool result)
        {

        } 
        public CreateSpillFromPolygon()
        {
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            dialogResults(false);
        }

        private void btnPublish_Click(object sender, RoutedEventArgs e)
        {
            dialogResults(true);
        }
    }
}
