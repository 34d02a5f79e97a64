/*
 * A user control that fetches all risks from the data service on a worker thread and wraps each
 * one in a RiskContainer. The list is shown through VSRisk, which is built on the UI dispatcher
 * captured in the constructor. Loading is set true before the thread starts and cleared on the
 * dispatcher when the work ends. Setting FilterText queues a case-insensitive name filter on the
 * list box at idle priority. OK copies the list box's one selected risk into SelectedRisks and
 * raises SelectionCompleted(true); Cancel raises it with false.
 */
namespace ValroDor.Client.WPF.CommonDialogs {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using ValroDor.Client.Proxy.DataServiceProxy;
    using ValroDor.RiskManagement.Domain;
    using ValroDor.TimeSeries.Domain;
    using System.Windows.Threading;
    using System.Globalization;

    /// <summary>
    /// Interaction logic for AlarmSelecter.xaml
    /// </summary>
    public partial class AlarmSelecter : UserControl, INotifyPropertyChanged {
        private Thread workThread;
        /// <summary>
        /// Captured in the constructor so the worker thread can send UI-bound updates back to the
        /// thread that owns the control.
        /// </summary>
        private Dispatcher uidDispatcher;
        private bool loading;
        private IList<Risk> callerRisks;
        private string filterText;
        private bool singleSelect;

        #region Properties
        public CollectionViewSource VSRisk { get; set; }
        public IList<Risk> SelectedRisks { get; set; }
        public IList<RiskContainer> AllRisks { get; set; }
        /// <summary>
        /// Filtering only re-runs when the text actually changes, so assigning the same string
        /// again queues nothing.
        /// </summary>
        public string FilterText {
            get { return filterText; }
            set {
                if(value != filterText) {
                    filterText = value;
                    filterRisks();
                }
            }
        }
        public bool Loading {
            get { return loading; }
            set {
                loading = value;
                OnPropertyChanged("Loading");
            }
        }
        public bool SingleSelect {
            get { return singleSelect; }
            set {
                if(singleSelect != value) {
                    singleSelect = value;
                    OnPropertyChanged("SingleSelect");
                }
            }
        }

        #endregion

        /// <summary>
        /// Raised with true from OK and false from Cancel, so a host can close or hide the
        /// selector.
        /// </summary>
        public event Action<bool> SelectionCompleted;

        public AlarmSelecter() {
            InitializeComponent();
            // CurrentDispatcher belongs to the calling thread, so the control must be constructed
            // on the UI thread for this capture to be correct.
            this.uidDispatcher = Dispatcher.CurrentDispatcher;
            // XAML bindings resolve against the control's own properties such as VSRisk, Loading
            // and SingleSelect.
            this.DataContext = this;
        }

        private bool hasLoaded = false;

        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            // Skipped in the designer so no service call is made there, and the Loading check
            // stops a second load starting while one is running.
            if(!DesignerProperties.GetIsInDesignMode(this) && !Loading) {
                Loading = true;
                workThread = new Thread(loadRisks);
                workThread.Start();
            }
        }

        /// <summary>
        /// Unlike the Loaded handler, this starts a fresh load without checking Loading first.
        /// </summary>
        public void LoadRisks() {
            Loading = true;
            workThread = new Thread(loadRisks);
            workThread.Start();
        }
        /// <summary>
        /// Runs on the worker thread, so every UI-facing assignment below goes through
        /// uidDispatcher.
        /// </summary>
        private void loadRisks() {
            try {
                hasLoaded = true;
                var dClient = new DataServiceClient();
                var risks = dClient.GetRisks();
                dClient.Close();

                // Every risk starts unselected. The list is built here, off the UI thread, before
                // being handed to the view.
                this.AllRisks = risks.Select(p => new RiskContainer { ContainedRisk = p, Selected = false }).ToList();

                // The CollectionViewSource is created inside the UI thread delegate because it is
                // a dispatcher-bound object.
                Action sendToLogger = delegate {
                    this.VSRisk = new CollectionViewSource();
                    this.VSRisk.Source = AllRisks;

                    OnPropertyChanged("VSRisk");
                };

                // Invoke blocks the worker until the view has been assigned and the change has
                // been announced.
                uidDispatcher.Invoke(sendToLogger);

            } catch(Exception) {
                // Any exception from creating the client, calling it or closing it ends up in this
                // error dialog, shown on the UI thread.
                Action report = () => Dialogs.Current.ShowErrorMessage("Unable to retreive Risks from server");
                uidDispatcher.Invoke(report);
            } finally {
                // Placing this in finally resets Loading on both the success and the failure path.
                Action report = () => Loading = false;
                uidDispatcher.Invoke(report);
            }
        }

        private void filterRisks() {
            // At ApplicationIdle priority the filter runs after pending input and rendering, and
            // each text change queues its own pass.
            this.ListBoxRisks.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle, new FilterDelegate(filterWorker));
        }

        private delegate void FilterDelegate();

        private void filterWorker() {
            // This is the default view over the list box's items; it is null until an items source
            // exists, and then nothing is filtered.
            ICollectionView cview = CollectionViewSource.GetDefaultView(this.ListBoxRisks.ItemsSource);
            if(cview == null)
                return;
            // An empty string removes the filter so every risk is shown again.
            cview.Filter = (FilterText == string.Empty) ? null : new Predicate<object>(filterCallback);
        }

        /// <summary>
        /// Matching lower-cases both sides, for example name "Credit Risk" with filter "RISK"
        /// compares "credit risk" to "risk" and returns true.
        /// </summary>
        private bool filterCallback(object riskContainer) {
            RiskContainer item = (RiskContainer)riskContainer;
            if(item != null && FilterText != null) {
                if(item.ContainedRisk.Name.ToLower(CultureInfo.CurrentCulture).Contains(FilterText.ToLower()))
                    return true;
                else
                    return false;
            } else
                return false;

        }

        #region INPC Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if(PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        private void CancelClick(object sender, RoutedEventArgs e) {
            if(SelectionCompleted != null)
                SelectionCompleted(false);
        }

        /// <summary>
        /// Only ListBox.SelectedItem is read, so SelectedRisks holds zero or one risk. Loading is
        /// set true here and is not cleared in this handler.
        /// </summary>
        private void OkClick(object sender, RoutedEventArgs e) {
            Loading = true;
            SelectedRisks = new List<Risk>();
            if(this.ListBoxRisks.SelectedItem != null)
                SelectedRisks.Add(((RiskContainer)this.ListBoxRisks.SelectedItem).ContainedRisk);

            if(SelectionCompleted != null)
                SelectionCompleted(true);
        }

    }


    /// <summary>
    /// Pairs a Risk with a bindable Selected flag; the flag raises PropertyChanged only when its
    /// value actually changes.
    /// </summary>
    public class RiskContainer : INotifyPropertyChanged {
        private bool selected;

        #region Properties
        public bool Selected {
            get { return selected; }
            set {
                if(selected != value) {
                    selected = value;
                    OnPropertyChanged("Selected");
                }
            }
        }
        public Risk ContainedRisk { get; set; }
        #endregion

        #region INPC Members

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName) {
            if(PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
