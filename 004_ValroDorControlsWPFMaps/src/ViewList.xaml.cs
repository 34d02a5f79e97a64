/*
 * Code-behind for a list of map views that exposes the selection as MapView objects and loads a
 * view into the MapControl DataContext on double-click.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ValroDor.Security.Domain;

namespace ValroDor.Controls.WPF.Maps
{
    /// <summary>
    /// Interaction logic for MapViewList.xaml
    /// </summary>
    public partial class ViewList
    {
        public IList<ValroDor.Security.Domain.MapView> GetSelectedViews
        {
            get
            {
                // Builds a new list on each read, and every selected item must be a MapView or the
                // cast throws.
                return ViewListBox.SelectedItems.Cast<ValroDor.Security.Domain.MapView>().ToList();
            }
        }
        public ViewList()
        {
            InitializeComponent();
        }

        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click with nothing selected does nothing, and with several items selected
            // only SelectedItem, the first one, is loaded.
            if (ViewListBox.SelectedItem != null)
                ((MapControl) this.DataContext).LoadMapView((ValroDor.Security.Domain.MapView)ViewListBox.SelectedItem);
        }
    }
}
