/*
 * Lets the user pick several saved map views from the data service and reports the outcome through
 * the DialogResult event. LoadMapViews fetches every view, wraps each in a SleectableMapview and
 * announces the new list so the bindings refresh. Double-clicking an entry toggles its Selected
 * flag and keeps a running count that enables or disables OK. SelectedViews then gathers the
 * flagged views.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using ValroDor.Client.Proxy.DataServiceProxy;
using ValroDor.Client.WPF.CommonDialogs;
using Galretor.Controls.Utilities;
using System.Collections.Generic;
using ValroDor.Security.Domain;

namespace ValroDor.Controls.WPF.Maps
{
    
    public partial class BrowseMapView : IDialog
    {
        public BrowseMapView()
        {
            InitializeComponent();
            DataContext = this;
        }

        #region fields
        bool loading;
       
        #endregion

        #region databinding
        
        public ObservableCollection<SleectableMapview> MapViewList { get; private set; }
        public bool Loading { get { return loading; } private set { if (loading != value) { loading = value; OnPropertyChanged("Loading"); } } }
        /// <summary>
        /// Builds a new list on each read from the flagged entries; it reads MapViewList, so
        /// LoadMapViews must have run first.
        /// </summary>
        public IList<ValroDor.Security.Domain.MapView> SelectedViews { get { return MapViewList.Where(p => p.Selected).Select(p => p.EncapsulatedView).ToList(); } }
        
        #endregion

        #region public methods
        public void LoadMapViews()
        {
            Loading = true;
            // The list below is rebuilt with every entry unselected, so the count restarts at zero
            // to match it.
            selectedCount = 0;
            try
            {
                var client = new DataServiceClient();
                // The setter is private and raises no notice itself, hence the explicit
                // OnPropertyChanged after the swap.
                MapViewList = new ObservableCollection<SleectableMapview>(client.GetAllMapView().Select(p => new SleectableMapview(p)));
                client.Close();
                OnPropertyChanged("MapViewList");
            }
            catch (Exception)
            {
                // On failure the previous list stays in place, and since nothing is rethrown,
                // Loading is still cleared below.
                Dialogs.Current.ShowErrorMessage("Error getting map views!");
            }
            Loading = false;
        }
       
        #endregion

        #region event handlers
        
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
           dialogResults(true);
        }


        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            dialogResults(false);
        }

        private void dialogResults(bool value)
        {
            if (DialogResult != null)
                DialogResult(value);
        }

        #endregion

        #region IDialog implementation

        public event Action<bool> DialogResult;


        public void Return(bool result)
        {
            
        }

        #endregion

        #region PropertyChanged
        
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        
        int selectedCount;
        /// <summary>
        /// Adjusts the count before flipping the flag. Double-clicking an unselected entry gives a
        /// count of 1 and enables OK; a second double-click on it gives 0 and disables OK again.
        /// </summary>
        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var lsStructures = (ListBox)sender;
            if (lsStructures.SelectedItem != null)
            {
                if (((SleectableMapview)lsStructures.SelectedItem).Selected)
                    selectedCount--;
                else
                    selectedCount++;

                ((SleectableMapview)lsStructures.SelectedItem).Selected = !((SleectableMapview)lsStructures.SelectedItem).Selected;


            }

            if (selectedCount == 0)
                btnOk.IsEnabled = false;
            else
                btnOk.IsEnabled = true;
        }
    }


    /// <summary>
    /// Wraps one MapView with a selection flag and exposes its name, description and screenshot
    /// bytes for binding.
    /// </summary>
    public class SleectableMapview : INotifyPropertyChanged
    {
        public ValroDor.Security.Domain.MapView EncapsulatedView { get; set; }

        bool selected;
        /// <summary>
        /// Notifies only on a real change, so the list entry redraws when the double-click handler
        /// toggles it.
        /// </summary>
        public bool Selected { get { return selected; } set { if (selected != value) { selected = value; OnPropertyChanged("Selected"); } } }

        public string ViewName { get { return EncapsulatedView.Name; } }
        public string ViewDescription { get { return EncapsulatedView.Description; } }
        public byte[] Tumbnail { get { return EncapsulatedView == null ? null : EncapsulatedView.ScreenShot; } }
        public SleectableMapview(ValroDor.Security.Domain.MapView view)
        {
            this.EncapsulatedView = view;
        }
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion


        public void Return(bool result)
        {

        }
    }
    

}
