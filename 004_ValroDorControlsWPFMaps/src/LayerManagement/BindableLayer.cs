/*
 * Wraps a LayerData as a WPF binding source that tracks download progress and loads the map layer.
 * Downloadable layers get a local file source from FileDownloadManager and listen to its start,
 * progress and end events to drive ProgressBarValue and DownloadVisibility. Once a download has
 * succeeded, the layer is built or refreshed on a background thread. RedrawLayer and the Visible
 * change notification are then sent back through the dispatcher captured in the constructor, so
 * the object must be created on the UI thread. Layers that are not downloadable load straight from
 * their source name, and Dispose detaches from the file source.
 */
using System;
using System.ComponentModel;
using Galretor.Maps.Base.Layers;
using ValroDor.TimeSeries.Domain;
using System.Windows.Threading;
using System.Threading;
using System.Windows;
using Galretor.TimeManager;


namespace ValroDor.Controls.WPF.Maps.LayerManagement
{
    public class BindableLayer : INotifyPropertyChanged, IBindableLayer, IDisposable
    {
        private bool loading = false;
        private LocalFileDataSource dataSource;
        /// <summary>
        /// Dispatcher of the thread that ran the constructor; worker threads marshal redraw and
        /// Visible notifications through it with a blocking Invoke.
        /// </summary>
        private Dispatcher uiDispatcher;

        /// <summary>
        /// Handlers get this instance when Visible changes, when a load finishes or when a
        /// display-date update completes.
        /// </summary>
        private Action<IBindableLayer> redrawLayerEvent;
        public event Action<IBindableLayer> RedrawLayer
        {
            add { redrawLayerEvent += value; }
            remove { redrawLayerEvent -= value; }
        }

        private PropertyChangedEventHandler propertyChanged;


        //Este campo é necessário para a utilização do ObjectListView, pois ele não consegue utilizar o parâmetro {index} dos Binding
        //Por isso então este campo foi aplicado para guardar diretamente o index da layer, ao invés do conteúdo do BindableLayer ser a própria layer
        //e ter o index da mesma..
        private int layerID;
        public int LayerID
        {
            get { return layerID; }
            set { layerID = value; }
        }

        private LayerData layerData;
        public LayerData LayerData
        {
            get { return layerData; }
            set { layerData = value; }
        }

        public LocalFileDataSource DataSource
        {
            get { return dataSource; }
            // Acts only when a different source is assigned: the old one is unhooked and released
            // through clearDataSource before the three download events of the new one are
            // subscribed.
            set
            {
                //Unsubscribe methods
                if (value != dataSource)
                {
                    clearDataSource();
                    dataSource = value;
                    dataSource.DownLoadStarted += new Action(dataSource_DownLoadStarted);
                    dataSource.DownloadEnded += new Action(dataSource_EndDownload);
                    dataSource.Progress += new Action<int>(dataSource_Progress);
                }
            }
        }

        private double progressBarValue = 0;
        public double ProgressBarValue
        {
            get { return progressBarValue; }
            set { 
                // Raises PropertyChanged only on a real change; dataSource_Progress feeds the int
                // progress here, so a repeated value costs no UI update.
                if (progressBarValue != value)
                {
                    progressBarValue = value;
                    OnPropertyChanged("ProgressBarValue");
                }
            }
        }

        private Visibility downloadVisibility = Visibility.Hidden;
        public Visibility DownloadVisibility
        {
            get { return downloadVisibility; }
            set
            {
                if (downloadVisibility != value)
                {
                    downloadVisibility = value;
                    OnPropertyChanged("DownloadVisibility");
                }
            }
        }

        public bool Loading
        {
            get { return loading; }
            set {
                if (loading != value)
                {
                    loading = value;
                    OnPropertyChanged("Loading");
                }
            }
        }

        public bool Visible
        {
            // Reads LayerData.IsVisible, which is false until a layer has been built.
            get { return LayerData.IsVisible; }
            // A change here triggers RedrawLayer but not PropertyChanged("Visible"); the load
            // threads raise that notification themselves.
            set { if (LayerData.IsVisible != value)
                {
                    LayerData.IsVisible = value;
                    if (redrawLayerEvent != null)
                        redrawLayerEvent(this);
                }
            }
        }

        public string LayerDisplayName
        {
            // Returns an empty string while no LayerData is set, so list bindings never see null.
            get { return (LayerData != null) ? LayerData.LayerName : String.Empty; }
            set { if (LayerData != null) LayerData.LayerName = value; }
        }

        public string LayerProperty
        {
            get { return (LayerData != null) ? LayerData.LayerUnit.FullName : String.Empty; }
        }

        public string LayerSource
        {
            get { return (LayerData != null) ? LayerData.LayerSource.Name : String.Empty; }
        }

        //Flag de inserção de layer
        private bool newLayer = true;
        public bool NewLayer
        {
            get { return newLayer; }
            set { newLayer = value; }
        }

        public DateTime Mindate
        {
            get { return LayerData.DataStart; }
        }

        public DateTime Maxdate
        {
            get { return LayerData.DataEnd; }
        }

        public BindableLayer(LayerData layerInfo)
        {
            uiDispatcher = Dispatcher.CurrentDispatcher;
            LayerData = layerInfo;

            // There are three outcomes for a downloadable layer: a finished, successful download
            // loads at once; a running download only shows the progress bar and waits for
            // DownloadEnded; any other state does nothing here.
            if (layerInfo.DownLoadable)
            {
                DataSource = FileDownloadManager.Current.GetLocalSource(layerInfo.DataSourceID, layerInfo.LayerUnit);
                if (!DataSource.Downloading && DataSource.SucessfullDownload)
                    loadLayerData();
                else if (DataSource.Downloading)
                    dataSource_DownLoadStarted();
            }
            else
                loadNoDownloadLayerData();

        }//end bindable layer

        //Método quando o download termina
        private void dataSource_EndDownload()
        {
            loadLayerData();
        }

        //Método quando o download inicia
        private void dataSource_DownLoadStarted()
        {
            ProgressBarValue = 0;
            DownloadVisibility = Visibility.Visible;
        }

        //Método da barra de progresso
        private void dataSource_Progress(int progress)
        {
            ProgressBarValue = progress;
        }

        /// <summary>
        /// If the source reports success, the bar is hidden and the layer is loaded off the UI
        /// thread. Otherwise the bar is shown and a download is started if none is running.
        /// </summary>
        private void loadLayerData()
        {
            if (dataSource.SucessfullDownload)
            {
                DownloadVisibility = Visibility.Hidden;
                Loading = true;

                Thread loadThread = new Thread(loadDataThread);
                loadThread.IsBackground = true;
                loadThread.Start();
            }
            else if(DownloadVisibility != Visibility.Visible)
            {
                ProgressBarValue = 0;
                DownloadVisibility = Visibility.Visible;
                if(!dataSource.Downloading)
                    dataSource.StartDownload();
            }
        }

        private void loadNoDownloadLayerData()
        {
            Loading = true;
            Thread loadThread = new Thread(loadDataNoDwonloadThread);
            loadThread.IsBackground = true;
            loadThread.Start();
        }

        /// <summary>
        /// Stamps LastDownload with the TimeManager UTC time. It refreshes an existing layer from
        /// the downloaded file, or builds it the first time, then raises redraw and then Visible on
        /// the UI thread before clearing Loading.
        /// </summary>
        private void loadDataThread()
        {
            bool update = false;
            bool visible = true;

            LayerData.LastDownload = TimeManager.Current.GetUTCNow();

            if (LayerData.Layer != null)
            {
                update = true;
                visible = LayerData.IsVisible;
                LayerData.UpdateProvider(dataSource.FilePath);
            }
            else
            {
                LayerData.BuildLayer(dataSource.FilePath);
            }

            if (redrawLayerEvent != null)
            {
                Action del1 = new Action(() => redrawLayerEvent(this));
                uiDispatcher.Invoke(del1);

                Action del2 = new Action(() => OnPropertyChanged("Visible"));
                uiDispatcher.Invoke(del2);
            }

            Loading = false;
        }

        /// <summary>
        /// Same flow as loadDataThread without the download stamp: an existing layer is refreshed
        /// from DisplayPropertyPath, and a new one is built from LayerSource.Name.
        /// </summary>
        private void loadDataNoDwonloadThread()
        {
            bool update = false;
            bool visible = true;

            if (LayerData.Layer != null)
            {
                update = true;
                visible = LayerData.IsVisible;
                LayerData.UpdateProvider(LayerData.DisplayPropertyPath);
            }
            else
            {
                LayerData.BuildLayer(LayerData.LayerSource.Name);
            }

            if (redrawLayerEvent != null)
            {
                Action del1 = new Action(() => redrawLayerEvent(this));
                uiDispatcher.Invoke(del1);

                Action del2 = new Action(() => OnPropertyChanged("Visible"));
                uiDispatcher.Invoke(del2);
            }

            Loading = false;
        }

        /// <summary>
        /// Method that updates the layer data
        /// </summary>
        public void UpdateDisplayDate(DateTime? date)
        {
            // The thread is not marked as a background thread, and the nullable date is passed as
            // an object for updateDataThread to unbox.
            Thread updateThread = new Thread(updateDataThread);
            updateThread.Start(date);
        }

        private void updateDataThread(object obj)
        {
            Loading = true;
            // Unboxing a null object to DateTime? yields null, and that null is passed on to
            // SetDisplayDate.
            DateTime? newDate = (DateTime?)obj;
            LayerData.SetDisplayDate(newDate);

            Loading = false;

            if (redrawLayerEvent != null)
            {
                Action del = new Action(() => redrawLayerEvent(this));
                uiDispatcher.Invoke(del);
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        /// <summary>
        /// Raised on whichever thread calls it, so setters invoked from the worker threads notify
        /// from those threads.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            clearDataSource();
        }

        private void clearDataSource()
        {
            // Removing with a new delegate works because delegate equality compares target and
            // method. RemoveSubscriber also releases this object's hold on the shared file source.
            if (dataSource != null)
            {
                dataSource.DownLoadStarted -= new Action(dataSource_DownLoadStarted);
                dataSource.DownloadEnded -= new Action(dataSource_EndDownload);
                dataSource.Progress -= new Action<int>(dataSource_Progress);
                dataSource.RemoveSubscriber();
            }
        }
    }
}
