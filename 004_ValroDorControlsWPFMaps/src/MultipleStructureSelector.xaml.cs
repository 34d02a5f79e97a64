/*
 * Code-behind for a selector with two list boxes, one of structures and one of parameters.
 * Double-clicking either list flips the Selected flag of that list's current item, and does
 * nothing when no item is selected.
 */
namespace ValroDor.Controls.WPF.Maps
{
    /// <summary>
    /// Interaction logic for MultipleStructureSelector.xaml
    /// </summary>
    public partial class MultipleStructureSelector
    {
        public MultipleStructureSelector()
        {
            InitializeComponent();
        }

        private void strct_DoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The sender must be a ListBox whose items are SelectedStructure, otherwise the casts
            // throw.
            var lst = (System.Windows.Controls.ListBox)sender;
            if (lst.SelectedItem!=null)
                ((SelectedStructure) lst.SelectedItem).Selected=!((SelectedStructure) lst.SelectedItem).Selected;
        }

        private void prop_DbClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same toggle as the structure list, but the items must be SelectedParameter.
            var lst = (System.Windows.Controls.ListBox)sender;
            if (lst.SelectedItem != null)
                ((SelectedParameter)lst.SelectedItem).Selected = !((SelectedParameter)lst.SelectedItem).Selected;
        }

    }
}
