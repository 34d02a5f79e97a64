/*
 * Loads map layers from shapefiles or KML files and rebuilds the time-slider value table for the
 * view model. A file picked in the dialog is stored in openFilePath, and a worker thread builds a
 * StaticTopologyLayer from it. The UI dispatcher then puts that layer at the front of DlayersOn
 * and LayersOn and passes it to the AddLayer handler. LoadingFile is raised before the worker
 * starts and lowered once the layer is added or the load fails. Moving the time slider calls
 * refreshDataLayer first, then rebuilds TableChartValues on the UI dispatcher and raises
 * TimeSliderUpdated.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using System.ComponentModel;
using Galretor.Maps.Base.Providers.TopologyProviders;
using Galretor.Maps.Base.Layers;
using Microsoft.Win32;
using System.IO;
using ValroDor.Controls.WPF.EmissionSimulation.LayerManagement;
using System.Windows.Threading;
using System.Threading;
using ValroDor.TimeSeries.Domain;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
using Galretor.Maps.Base.Colors;
namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public partial class IViewModel : INotifyPropertyChanged
    {


        /// <summary>
        /// Command handler that asks for a .shp or .kml file and starts a background load, so
        /// reading the file does not block the UI thread.
        /// </summary>
        private void openFilesDialog(object obj)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The preset FileName is only the initial text in the dialog's name box; it is
            // replaced when the user picks a file.
            dlg.FileName = "Shapefile, KML";
            dlg.Filter = "Shapefiles (.shp)|*.shp|kml files (.kml)|*.kml";
            // ShowDialog returns bool?, so comparing with true skips both Cancel and a null
            // result.
            if (dlg.ShowDialog() == true)
            {
                // Both values are set before the thread starts, because the loader reads
                // openFilePath from the worker thread and is the one that clears LoadingFile.
                LoadingFile = true;
                openFilePath = dlg.FileName;

                // Path.GetExtension keeps the leading dot (".shp"), so the test uses Contains
                // rather than an exact match.
                if (Path.GetExtension(dlg.FileName).Contains("shp"))
                {
                    // Each loader runs inside loadFileLayer, so an exception on the worker thread
                    // is caught there.
                    Thread thr = new Thread(() => loadFileLayer(loadShapeFileLayer));
                    thr.Start();
                }
                else if (Path.GetExtension(dlg.FileName).Contains("kml"))
                {
                    Thread thr = new Thread(() => loadFileLayer(loadKmlFileLayer));
                    thr.Start();
                }
            }

        }

        /// <summary>
        /// Runs a file layer load on its worker thread; a file that can't be read is reported and
        /// ends the load instead of the program.
        /// </summary>
        private void loadFileLayer(Action load)
        {
            try
            {
                load();
            }
            catch (Exception ex)
            {
                // The loader threw before its own reset of LoadingFile, so the busy state is
                // cleared here. The message box is shown from the worker thread.
                this.LoadingFile = false;
                System.Windows.MessageBox.Show("Cannot load " + this.openFilePath + ": " + ex.Message, "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Builds a hidden, disabled layer from the shapefile named by openFilePath. It must run
        /// after openFilesDialog has set that path.
        /// </summary>
        private void loadShapeFileLayer()
        {
            ShapeFileProvider shapeProvider = new ShapeFileProvider();
            shapeProvider.UpdateProviderSource(this.openFilePath);
            StaticTopologyLayer layer = new StaticTopologyLayer();
            layer.LayerName = Path.GetFileNameWithoutExtension(this.openFilePath);
            layer.Provider = shapeProvider;
            // The layer is given the same path as the provider after the provider is attached.
            layer.UpdateProvider(this.openFilePath);
            layer.Visible = false;
            // With a known UI thread, the list changes run synchronously on it. Invoke blocks the
            // worker until they finish, and an exception raised there comes back to the worker and
            // reaches loadFileLayer's catch.
            if (uiDispatcher.Thread != null)
                Dispatcher.FromThread(uiDispatcher.Thread).Invoke(
                    (MethodInvoker)delegate
                    {
                        // Inserting at index 0 in both DlayersOn and LayersOn puts the newest file
                        // layer first. DownloadVisibility is collapsed because the layer comes
                        // from a local file.
                        this.DlayersOn.Insert(0, new DownloadLayer()
                                                  {
                                                      Layer = layer,
                                                      DownloadVisibility = System.Windows.Visibility.Collapsed,
                                                      IsAvailable = true
                                                  });
                        this.LayersOn.Insert(0, (Galretor.Maps.Base.Layers.ILayer)layer);
                        // The layer is disabled only after it is in both lists, and before
                        // AddLayer subscribers see it.
                        layer.Enabled = false;
                        if (this.AddLayer != null)
                            this.AddLayer(layer);
                        // LoadingFile is cleared last, so the busy state lasts until the layer has
                        // been handed to AddLayer.
                        this.LoadingFile = false;
                    });
            else
            {
                // When the dispatcher has no thread, the same steps run directly on the calling
                // thread.
                this.DlayersOn.Insert(0, new DownloadLayer()
                {
                    Layer = layer,
                    DownloadVisibility = System.Windows.Visibility.Collapsed,
                    IsAvailable = true
                });
                this.LayersOn.Insert(0, (Galretor.Maps.Base.Layers.ILayer)layer);
                layer.Enabled = false;
                if (this.AddLayer != null)
                    this.AddLayer(layer);
                this.LoadingFile = false;
            }

        }

        /// <summary>
        /// Same steps as loadShapeFileLayer, but reads KML and gives the layer a constant light
        /// gray colour provider.
        /// </summary>
        private void loadKmlFileLayer()
        {
            KMLProvider shapeProvider = new KMLProvider();
            shapeProvider.UpdateProviderSource(this.openFilePath);
            Galretor.Maps.Base.Colors.ConstantColors color = new Galretor.Maps.Base.Colors.ConstantColors(System.Drawing.Color.LightGray);
            StaticTopologyLayer layer = new StaticTopologyLayer();
            layer.LayerName = Path.GetFileNameWithoutExtension(this.openFilePath);
            layer.Provider = shapeProvider;
            layer.UpdateProvider(this.openFilePath);
            layer.ColorProvider = color;
            layer.Visible = false;
            if (uiDispatcher.Thread != null)
                Dispatcher.FromThread(uiDispatcher.Thread).Invoke(
                    (MethodInvoker)delegate
                    {
                        this.DlayersOn.Insert(0, new DownloadLayer()
                        {
                            Layer = layer,
                            DownloadVisibility = System.Windows.Visibility.Collapsed,
                            IsAvailable = true
                        });
                        this.LayersOn.Insert(0, (Galretor.Maps.Base.Layers.ILayer)layer);
                        layer.Enabled = false;
                        if (this.AddLayer != null)
                            this.AddLayer(layer);
                        this.LoadingFile = false;
                    });
            else
            {
                this.DlayersOn.Insert(0, new DownloadLayer()
                {
                    Layer = layer,
                    DownloadVisibility = System.Windows.Visibility.Collapsed,
                    IsAvailable = true
                });
                this.LayersOn.Insert(0, (Galretor.Maps.Base.Layers.ILayer)layer);
                layer.Enabled = false;
                if (this.AddLayer != null)
                    this.AddLayer(layer);
                this.LoadingFile = false;
            }

        }

        /// <summary>
        /// Loads a fixed coastline shapefile as a visible, enabled layer. It is not wrapped in
        /// loadFileLayer, so a load failure goes to the caller.
        /// </summary>
        public void loadBrazilianCoast()
        {
            // A relative path, resolved against the process working directory.
            string shpPath = "TempFiles\\World\\BrasilianCoast\\BrazilianCoast.shp";
            ConstantColors color = new Galretor.Maps.Base.Colors.ConstantColors(System.Drawing.Color.Gray);
            ShapeFileProvider shapeProvider = new ShapeFileProvider();
            shapeProvider.UpdateProviderSource(shpPath);
            StaticTopologyLayer layer = new StaticTopologyLayer();
            // The layer name is the file name without its extension, here "BrazilianCoast".
            layer.LayerName = Path.GetFileNameWithoutExtension(shpPath);
            layer.ColorProvider = color;
            // Both the colour provider and the layer's single Color are set, from the same gray.
            layer.Color = color.MainColor;
            layer.Provider = shapeProvider;
            layer.UpdateProvider(shpPath);
            layer.Visible = true;
            if (uiDispatcher.Thread != null)
                Dispatcher.FromThread(uiDispatcher.Thread).Invoke(
                    (MethodInvoker)delegate
                    {
                        this.DlayersOn.Insert(0, new DownloadLayer()
                        {
                            Layer = layer,
                            DownloadVisibility = System.Windows.Visibility.Collapsed,
                            IsAvailable = true
                        });
                        this.LayersOn.Insert(0, (Galretor.Maps.Base.Layers.ILayer)layer);
                        // Unlike the file layers, this layer is enabled as soon as it is listed.
                        layer.Enabled = true;
                        if (this.AddLayer != null)
                            this.AddLayer(layer);
                    });
            else
            {
                this.DlayersOn.Insert(0, new DownloadLayer()
                {
                    Layer = layer,
                    DownloadVisibility = System.Windows.Visibility.Collapsed,
                    IsAvailable = true
                });
                this.LayersOn.Insert(0, (Galretor.Maps.Base.Layers.ILayer)layer);
                layer.Enabled = true;
                if (this.AddLayer != null)
                    this.AddLayer(layer);
                this.LoadingFile = false;
            }
        }

        /// <summary>
        /// Time-slider command: data layers are refreshed first, then the value table is rebuilt.
        /// </summary>
        private void timeSliderUpdate(object obj)
        {

            // Listeners to RefreshDataLayer run before the table is rebuilt and before
            // TimeSliderUpdated fires.
            if (this.refreshDataLayer != null)
                this.refreshDataLayer(true);
            // Runs synchronously on the UI dispatcher, so TimeSliderUpdated has fired before this
            // call returns.
            this.refreshTableChartValues();
        }

        /// <summary>
        /// Rebuilds TableChartValues with one row per known series, in a fixed order: density
        /// (kg/m3), viscosity (cP), evaporated, dispersed and water content (all %).
        /// </summary>
        private void refreshTableChartValues()
        {
            // The whole rebuild runs as one dispatcher action, so the table is cleared and
            // refilled in a single synchronous step on the UI thread.
            Action action = delegate()
            {
                this.TableChartValues.Clear();
                // Series are found by exact name. A missing name gives null, and that series adds
                // no row.
                TimeSerie dens = this.ChartTimeSeries.Where(t => t.Name.Equals("Density")).FirstOrDefault();
                TimeSerie visc = this.ChartTimeSeries.Where(t => t.Name.Equals("Viscosity")).FirstOrDefault();
                TimeSerie evap = this.ChartTimeSeries.Where(t => t.Name.Equals("FMEvaporated")).FirstOrDefault();
                TimeSerie disp = this.ChartTimeSeries.Where(t => t.Name.Equals("FMDispersed")).FirstOrDefault();
                TimeSerie wc = this.ChartTimeSeries.Where(t => t.Name.Equals("VWaterContent")).FirstOrDefault();
                if (dens != null)
                {
                    // A row takes the value whose DateTime equals DisplayDate exactly.
                    TimeSerieValue value = dens.Values.Where(t => t.DateTime == this.DisplayDate).FirstOrDefault();
                    if (value != null)
                        this.TableChartValues.Add(new TableChartData(value.DateTime, dens.Name, value.Value, "kg/m3"));
                    else
                    {
                        // With no exact match, the row falls back to the first value in sequence
                        // order, not the nearest one. For example, with values at 10:00 and 11:00
                        // and DisplayDate 10:30, the row shows the 10:00 value with its own
                        // timestamp. An empty series adds no row.
                        value = dens.Values.Select(t => t).FirstOrDefault();
                        if (value != null)
                            this.TableChartValues.Add(new TableChartData(value.DateTime, dens.Name, value.Value, "kg/m3"));
                    }
                }
                if (visc != null)
                {
                    TimeSerieValue value = visc.Values.Where(t => t.DateTime == this.DisplayDate).FirstOrDefault();
                    if (value != null)
                        this.TableChartValues.Add(new TableChartData(value.DateTime, visc.Name, value.Value, "cP"));
                    else
                    {
                        value = visc.Values.Select(t => t).FirstOrDefault();
                        if (value != null)
                            this.TableChartValues.Add(new TableChartData(value.DateTime, visc.Name, value.Value, "cP"));
                    }
                }
                if (evap != null)
                {
                    TimeSerieValue value = evap.Values.Where(t => t.DateTime == this.DisplayDate).FirstOrDefault();
                    if (value != null)
                        this.TableChartValues.Add(new TableChartData(value.DateTime, evap.Name, value.Value, "%"));
                    else
                    {
                        value = evap.Values.Select(t => t).FirstOrDefault();
                        if (value != null)
                            this.TableChartValues.Add(new TableChartData(value.DateTime, evap.Name, value.Value, "%"));
                    }
                }
                if (disp != null)
                {
                    TimeSerieValue value = disp.Values.Where(t => t.DateTime == this.DisplayDate).FirstOrDefault();
                    if (value != null)
                        this.TableChartValues.Add(new TableChartData(value.DateTime, disp.Name, value.Value, "%"));
                    else
                    {
                        value = disp.Values.Select(t => t).FirstOrDefault();
                        if (value != null)
                            this.TableChartValues.Add(new TableChartData(value.DateTime, disp.Name, value.Value, "%"));
                    }
                }
                if (wc != null)
                {
                    TimeSerieValue value = wc.Values.Where(t => t.DateTime == this.DisplayDate).FirstOrDefault();
                    if (value != null)
                        this.TableChartValues.Add(new TableChartData(value.DateTime, wc.Name, value.Value, "%"));
                    else
                    {
                        value = wc.Values.Select(t => t).FirstOrDefault();
                        if (value != null)
                            this.TableChartValues.Add(new TableChartData(value.DateTime, wc.Name, value.Value, "%"));
                    }
                }
                // TimeSliderUpdated is raised only after every row has been added, and still on
                // the dispatcher thread.
                if (this.TimeSliderUpdated != null)
                    this.TimeSliderUpdated(true);
            };
            this.uiDispatcher.Invoke(action);
        }




        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when there are subscribers.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Command handler that runs loadInitialWorld on a separate thread, so the command returns
        /// at once.
        /// </summary>
        private void shapeView(object obj)
        {
            Thread thr = new Thread(loadInitialWorld);
            thr.Start();

        }


        /// <summary>
        /// Switches the background to OpenStreetMap through the changeBackgroundView handler, if
        /// one is set, and then passes each coastLayers entry to AddLayer again.
        /// </summary>
        private void mapView(object obj)
        {
            if (this.changeBackgroundView != null)
                this.changeBackgroundView(GMap.NET.MapType.OpenStreetMap);
            Action action = delegate
            {
                // Every entry in coastLayers is cast to StaticTopologyLayer as it is enumerated.
                // AddLayer is called on the UI dispatcher, and Invoke waits for the loop to
                // finish.
                foreach (Galretor.Maps.Base.Layers.StaticTopologyLayer layer in this.coastLayers)
                {
                    if (this.AddLayer != null) this.AddLayer(layer);
                }

            };
            this.uiDispatcher.Invoke(action);
        }
    }
}
