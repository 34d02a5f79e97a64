/*
 * Lets a user pick data sources from a list fetched from the data service, with a text filter over
 * source names. LoadSources starts a background thread that fetches every source and wraps each
 * one in a SourceSelecter that carries a Selected flag. That thread then uses the captured UI
 * dispatcher to publish a new SourcesViews for binding. Changing FilterText queues an
 * idle-priority pass that installs a name filter on the list's default view. OK gathers the
 * checked sources into SelectedSources, Cancel clears it, and both report through DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using ValroDor.Client.Proxy.DataServiceProxy;
using ValroDor.TimeSeries.Domain;
using Galretor.Controls.Utilities;
using System.Collections.ObjectModel;
using System.Resources;

namespace ValroDor.Client.WPF.CommonDialogs
{
    /// Interaction logic for FieldDataSourceSelecter.xaml
    public partial class FieldDataSourceSelecter : UserControl, INotifyPropertyChanged, IDialog
    {
        #region variables

        Thread workThread;
        Dispatcher uidDispatcher;
        bool loading;
        bool lockUI = false;
        IList<DataSource> callerSources;
        string filterText;
        #endregion

        #region properties

        public CollectionViewSource SourcesViews { get; set; }
        /// <summary>
        /// The list binds to these wrappers through SourcesViews, and OkClick reads their Selected
        /// flags, so this must be the same instance that was handed to the view.
        /// </summary>
        private ObservableCollection<SourceSelecter> sourcesSelecter { get; set; }
        public List<DataSource> SelectedSources { get; set; }
        public List<DataSource> AllSources { get; set; }
        public string FilterText
        {
            get { return filterText; }
            set
            {
                if (value != filterText)
                {
                    filterText = value;
                    filterSources();
                }
            }
        }

        public bool Loading
        {
            get
            {
                return loading;
            }
            set
            {
                loading = value;
                // LockUI always holds the opposite of Loading; for example, Loading true makes
                // LockUI false. LockUI raises its own notification only when it actually flips.
                LockUI = !value;
                OnPropertyChanged("Loading");
            }
        }

        public bool LockUI
        {
            get
            {
                return lockUI;
            }
            private set
            {
                if (lockUI != value)
                {
                    lockUI = value;
                    OnPropertyChanged("LockUI");
                }
            }
        }

        bool singleSelect;
        public bool SingleSelect
        {
            get { return singleSelect; }
            set
            {
                if (singleSelect != value)
                {
                    singleSelect = value;
                    OnPropertyChanged("SingleSelect");
                }
            }
        }
        #endregion

        #region methods

        public void LoadSources(string parameterName)
        {
            // Loading is set on the calling thread before the worker starts. The worker's finally
            // block clears it through the UI dispatcher whether the fetch succeeds or fails.
            Loading = true;
            workThread = new System.Threading.Thread(loadSoucres);
            
            workThread.Start("parameterName");
        }


        public FieldDataSourceSelecter()
        {
            InitializeComponent();
            //To prevent WPF drawing being Called on a none UI thread Exception
            Loading = false;
            SourcesViews = new CollectionViewSource();
            AllSources = new List<DataSource>();
            SelectedSources = new List<DataSource>();
            sourcesSelecter = new ObservableCollection<SourceSelecter>();
            // The dispatcher of the thread that creates the control is captured here, and the
            // worker thread uses it for every UI update it makes.
            uidDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            this.DataContext = this;
        }

        void loadSoucres(object obj)
        {
            try
            {
                var serviceClient = new DataServiceClient();

                AllSources = serviceClient.GetDataSources();
                serviceClient.Close();
                // Every fetched source starts unselected, because the SourceSelecter constructor
                // sets Selected to false. Any earlier wrappers, and the selections they held, are
                // replaced.
                sourcesSelecter = new ObservableCollection<SourceSelecter>(AllSources.Select(p=> new SourceSelecter(p)));

                Action updateCollecitonAction = () =>
                {
                    // A fresh CollectionViewSource is built on the UI thread and announced through
                    // PropertyChanged, so bindings to SourcesViews pick up the new instance.
                    SourcesViews = new CollectionViewSource();
                    SourcesViews.Source = sourcesSelecter;
                    OnPropertyChanged("SourcesViews");
                };

                uidDispatcher.Invoke(updateCollecitonAction);
            }
            catch (Exception e)
            {
                // Any failure, whether from the service call or the UI update, becomes one fixed
                // error message on the UI thread, and the exception itself is not used.
                Action uierror = () => Dialogs.Current.ShowErrorMessage("Unable to retreive Sources from server");
                uidDispatcher.Invoke(uierror);
            }
            finally
            {
                Action uierror = () => Loading = false;
                uidDispatcher.Invoke(uierror);
            }
        }

        /// <summary>
        /// Manage filtering
        /// </summary>
        void filterSources()
        {
            // ApplicationIdle defers the work until the dispatcher has nothing more urgent. Each
            // queued pass reads FilterText at the moment it runs, not when it was queued.
            ListBoxRisks.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new FilterDelegate(filterWorker));
        }

        private delegate void FilterDelegate();

        /// <summary>
        /// Filters the sources list using this.FilterText
        /// </summary>
        void filterWorker()
        {
            // GetDefaultView returns null when ListBoxRisks has no items source yet, and in that
            // case no filter is applied.
            var defaview = CollectionViewSource.GetDefaultView(ListBoxRisks.ItemsSource);
            if (defaview == null)
                return;
            defaview.Filter = (FilterText == string.Empty) ? null : new Predicate<object>(filterCallback);
        }

        bool filterCallback(object riskContainer)
        {
            var con = riskContainer as SourceSelecter;
            // Matching is a case-insensitive substring test on the source name; for example, the
            // filter "riv" keeps "North River". Items that are not SourceSelecter are rejected,
            // and so is every item while FilterText is null.
            if (con != null 
                && FilterText != null 
                && con.Source.Name.ToLower(System.Globalization.CultureInfo.CurrentCulture).Contains(FilterText.ToLower()))
                return true;
            else
                return false;
        }
        #endregion

        #region INotifyPropertyHandler

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Button handlers

        public event Action<bool> DialogResult;
        private void CancelClick(object sender, RoutedEventArgs e)
        {
            // Clearing here means a caller that reads SelectedSources after a false result finds
            // no selection.
            SelectedSources.Clear();
            if (DialogResult != null)
                DialogResult(false);
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            Loading = true;
            // Builds a new list of the checked sources in list order, replacing the
            // SelectedSources reference instead of refilling the old list.
            SelectedSources = sourcesSelecter.Where(p => p.Selected == true).Select(p => p.Source).ToList();
            if (DialogResult != null)
                DialogResult(true);
        }

        #endregion

        public void Return(bool result)
        {
        }
    }

    /// <summary>
    /// Wraps one DataSource with a bindable Selected flag, and raises PropertyChanged only when
    /// Source or Selected actually changes.
    /// </summary>
    public class SourceSelecter : INotifyPropertyChanged
    {
        bool selected;
        DataSource source;
        public DataSource Source {
            get { return source; }
            set
            {
                if (source != value)
                {
                    source = value;
                    OnPropertyChanged("Source");
                }
            }
        }

        public bool Selected {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    OnPropertyChanged("Selected");
                }
            }
        }

        public SourceSelecter(DataSource sc)
        {
            Source = sc;
            Selected = false;
        }

        void OnPropertyChanged(string propertyName)
        {
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        event PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }
    }
}
