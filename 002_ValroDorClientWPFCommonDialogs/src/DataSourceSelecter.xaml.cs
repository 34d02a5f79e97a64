/*
 * A dialog control that loads the working data sources on a worker thread when LoadSources is
 * called, wrapping each one in an unselected DataSourceContainer. The collection is bound through
 * SourcesView, whose Source is assigned on the UI dispatcher captured at construction. Each
 * container's Selected flag holds the checked state. SetSelectedSources sets the flags by matching
 * Id, and double-clicking an item toggles its flag. The Ok command gathers the flagged sources
 * into SelectedSources and raises DialogResult(true); Cancel raises DialogResult(false).
 */
namespace ValroDor.Client.WPF.CommonDialogs {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Galretor.Controls.Utilities;
    using Microsoft.Practices.Composite.Wpf.Commands;
    using ValroDor.Client.Proxy.DataServiceProxy;
    using ValroDor.TimeSeries.Domain;
    using System.Windows.Threading;

    /// <summary>
    /// Interaction logic for DataSourceSelecter.xaml
    /// </summary>
    public partial class DataSourceSelecter : UserControl, IDialog, INotifyPropertyChanged {
        private bool loading;
        /// <summary>
        /// Captured on the constructing thread and used by the worker thread to publish the loaded
        /// sources.
        /// </summary>
        private Dispatcher uiDispathcer;
        #region Properties

        /// <summary>
        /// Created once in the constructor so bindings keep the same instance; each load only
        /// replaces its Source.
        /// </summary>
        public CollectionViewSource SourcesView { get; set; }
        public ObservableCollection<DataSourceContainer> DataSources { get; set; }
        public bool Loading {
            get { return loading; }
            set {
                if(loading != value) {
                    loading = value;
                    OnPropertyChanged("Loading");
                }
            }
        }
        public List<DataSource> SelectedSources { get; set; }
        public DelegateCommand<object> Ok { get; private set; }
        public DelegateCommand<object> Cancel { get; private set; }

        #endregion

        public DataSourceSelecter() {
            InitializeComponent();
            this.uiDispathcer = Dispatcher.CurrentDispatcher;
            this.SourcesView = new CollectionViewSource();
            DataContext = this;
            this.Ok = new DelegateCommand<object>(ok);
            this.Cancel = new DelegateCommand<object>(cancel);
        }

        /// <summary>
        /// Returns at once; the result shows up later through the SourcesView change notification.
        /// </summary>
        public void LoadSources() {
            new Thread(loadSources).Start();
        }

        private void loadSources() {
            Loading = true;
            var dClient = new DataServiceClient();
            try {
                var souces = dClient.GetWorkingDataSourcesAsDataSources();
                // Each wrapped source starts unselected, so earlier selections have to be
                // reapplied with SetSelectedSources after a reload.
                this.DataSources = new ObservableCollection<DataSourceContainer>(souces.Select(p => new DataSourceContainer { ContaindedSource = p , Selected = false}));
                // Close is reached only when the call succeeds; the two failure paths below call
                // Abort instead.
                dClient.Close();

                Action sendToLogger = delegate {
                    this.SourcesView.Source = DataSources;
                    OnPropertyChanged("SourcesView");
                };
                // Invoke blocks the worker until the view's Source has been assigned on the UI
                // thread.
                this.uiDispathcer.Invoke(sendToLogger);
            } catch(CommunicationException) {
                dClient.Abort();
            } catch(TimeoutException) {
                dClient.Abort();
            } finally {
                // Placing this in finally clears Loading whether or not the service call
                // succeeded.
                Loading = false;
            }
        }

        /// <summary>
        /// DataSources must already be loaded. Every flag is cleared first, so with sources of Id
        /// 1, 2 and 3 and selected Id 3, only container 3 ends up selected.
        /// </summary>
        public void SetSelectedSources(IList<DataSource> selected) {
            foreach(var item in DataSources)
                item.Selected = false;

            // This is a cross match on Id, so a duplicate Id in the selected list yields the same
            // container twice, which just sets true twice.
            var selectedInDataources = from p in DataSources
                                       from ts in selected
                                       where p.ContaindedSource.Id == ts.Id
                                       select p;

            foreach(var item in selectedInDataources)
                item.Selected = true;
        }

        #region Callback

        private void ok(object obj) {
            // The result keeps the order of DataSources, not the order in which items were
            // checked.
            SelectedSources = DataSources.Where(p => p.Selected).Select(p => p.ContaindedSource).ToList();
            returnDialog(true);
        }

        private void cancel(object obj) {
            returnDialog(false);
        }

        /// <summary>
        /// With no subscriber the result is dropped and nothing happens.
        /// </summary>
        private void returnDialog(bool result) {
            if(DialogResult != null)
                DialogResult(result);
        }

        #endregion

        #region IDialog Members

        public event Action<bool> DialogResult;

        public void Return(bool result) {

        }

        #endregion

        #region INPC Members

        private void OnPropertyChanged(string propertyName) {
            if(PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Toggles the selected item's flag; a null selection or an item of another type is
        /// ignored.
        /// </summary>
        private void ListBoxSources_DoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            ListBox obj = (ListBox)sender;
            if(obj.SelectedItem != null)
                if(obj.SelectedItem is DataSourceContainer) {
                    DataSourceContainer container = (DataSourceContainer)obj.SelectedItem;
                    container.Selected = !container.Selected;
                }
        }

    }

    /// <summary>
    /// Pairs a DataSource with a bindable Selected flag for check-style selection in the list.
    /// </summary>
    public class DataSourceContainer : INotifyPropertyChanged {
        private bool selected;
        private DataSource containdedSource;

        public DataSource ContaindedSource {
            get { return containdedSource; }
            set {
                // The comparison is by reference, so assigning an equal but distinct DataSource
                // instance still raises a change.
                if(!ReferenceEquals(containdedSource, value)) {
                    containdedSource = value;
                    OnPropertyChanged("ContaindedSource");
                }
            }
        }
        public bool Selected {
            get { return selected; }
            set {
                if(selected != value) {
                    selected = value;
                    OnPropertyChanged("Selected");
                }
            }
        }

        #region INPC Members

        private void OnPropertyChanged(string propertyName) {
            if(PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }


}
