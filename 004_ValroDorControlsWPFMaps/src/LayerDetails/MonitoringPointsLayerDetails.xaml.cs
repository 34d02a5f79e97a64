/*
 * Keeps the details list in step with the MapControl held in DataContext: when that control raises
 * ScrollToSelection, the selected entry is scrolled into view and focused. The SelectItem mouse
 * handler passes selection back to the control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ValroDor.Controls.WPF.Maps.LayerDetails
{
    public partial class MonitoringPointsLayerDetails : UserControl
    {
        MapControl model;
        public MonitoringPointsLayerDetails()
        {
            InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(LayerDetails_DataContextChanged);

        }

       
        void LayerDetails_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The direct cast means DataContext must be a MapControl or null; any other object
            // throws InvalidCastException.
            model = (MapControl)DataContext;
            if (model != null)
                model.ScrollToSelection += new Action<bool>(model_ScrollToSelection);

        }

        void model_ScrollToSelection(bool obj)
        {
            detailsList.ScrollIntoView(detailsList.SelectedItem);
            // ContainerFromItem returns null when no container has been generated for the item,
            // hence the null check before focusing.
            ListBoxItem item = (ListBoxItem)detailsList.ItemContainerGenerator.ContainerFromItem(detailsList.SelectedItem);
            if (item != null)
                item.Focus();
        }

        private void SelectItem(object sender, MouseButtonEventArgs e)
        {
            model.SelectItem();
        }
    }
}
