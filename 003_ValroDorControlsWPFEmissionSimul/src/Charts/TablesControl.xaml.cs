using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Galretor.Controls.Utilities;

namespace ValroDor.Controls.WPF.EmissionSimulation.Charts
{
    /// <summary>
    /// Interaction logic for TablesControl.xaml
    /// </summary>
    public partial class TablesControl : UserControl, IDialog
    {
        public TablesControl()
        {
            InitializeComponent();

            // Bindings in the XAML resolve against this control's own properties.
            DataContext = this;

            // Each collection starts empty for the caller to fill. The setters raise no change
            // notice, so bindings pick up a replaced collection only if it is assigned here,
            // before they resolve.
            Densities = new ObservableCollection<TableChartData>();
            Viscosities = new ObservableCollection<TableChartData>();
            Evaporations = new ObservableCollection<TableChartData>();
            Dispertions = new ObservableCollection<TableChartData>();
            WaterContents = new ObservableCollection<TableChartData>();
        }

        /// <summary>
        /// The spill's densities variation
        /// </summary>
        public ObservableCollection<TableChartData> Densities { get; set; }

        /// <summary>
        /// The spill's viscosities variation
        /// </summary>
        public ObservableCollection<TableChartData> Viscosities { get; set; }

        /// <summary>
        /// The spill's evaporations variation
        /// </summary>
        public ObservableCollection<TableChartData> Evaporations { get; set; }

        /// <summary>
        /// The spill's dispersion variation
        /// </summary>
        public ObservableCollection<TableChartData> Dispertions { get; set; }

        /// <summary>
        /// The spill's water content variation
        /// </summary>
        public ObservableCollection<TableChartData> WaterContents { get; set; }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // The close button always reports false. Closing is left to whatever subscribes to
            // DialogResult; with no subscriber the click does nothing.
            dialogResults(false);
        }

        public event Action<bool> DialogResult;

        private void dialogResults(bool value)
        {
            if (DialogResult != null)
                DialogResult(value);
        }

        #region IDialog Members


        public void Return(bool result)
        {
        }
        #endregion
    }

}
