/*
 * A list control in which double-clicking the selected item switches its Selected flag on or off.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace ValroDor.Controls.WPF.Maps
{
    public partial class SingleStructureSelector : UserControl
    {
        public SingleStructureSelector()
        {
            InitializeComponent();
        }

        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBox listbox = (ListBox)sender;
            // A double-click that leaves nothing selected toggles nothing. Items must be
            // SelectedParameter, or the cast throws.
            if (listbox.SelectedItem != null)
                ((SelectedParameter)listbox.SelectedItem).Selected = !((SelectedParameter)listbox.SelectedItem).Selected;
        }
    }
}
