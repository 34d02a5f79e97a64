/*
 * Builds map layers from MOHID HDF Lagrangean result files as points, envelope polygons and
 * trajectories, and runs the commands that remove simulations and data layers, switch coastlines,
 * edit layer colours, step the time slider, fill the spill charts and recompute the shared date
 * window. The map is never touched directly: every change goes through the delegate fields
 * AddLayer, RemoveLayer, refreshDataLayer, ChangeDetails, changeBackgroundView and
 * ChangeChartSerie, each checked for null before it is called. The methods share state on the view
 * model, mainly LayersOn, DlayersOn, CurrentContainer, CurrentLayer, selectedLayer and
 * CurrentSpillEvent. resetDates sets MinDate, MaxDate and TimeStep, and TimeStep is the upper
 * bound that keyTimeForward respects when it moves TimeValue one hour at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Input;
using System.ComponentModel;
using System.IO;
using System.Windows;

using Galretor.Maps.Base.Layers;
using Galretor.Maps.Base;
using Galretor.Maps.Base.Providers.TopologyProviders;
using Galretor.Maps.UI.OpenGL.VectorLayer;
using Galretor.Maps.UI.OpenGL.ColorScales;
using Galretor.Maps.Base.Colors;

using Fluent;
using Galretor.Maps.UI.OpenGL;
using ValroDor.Oil.Domain;
using ValroDor.Controls.WPF.Maps.LayerManagement;

using Galretor.Maps.Base.Providers.TimeProviders.Fields.Mohid.HDF;
using Galretor.Maps.Base.Providers.TimeProviders.Fields;

using Galretor.Utilities.Geometry;
using Galretor.MohidHandler.MohidRequestBuilders;
using ValroDor.Controls.WPF.EmissionSimulation.LayerManagement;

using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
using Galretor.Maps.Base.Layers.FieldLayers;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;
using ValroDor.TimeSeries.Domain;
using ValroDor.ModelFiles.DAL.Models.Mohid;
using ValroDor.Controls.WPF.Maps;
using ValroDor.Client.WPF.CommonDialogs;
using Galretor.Controls.Utilities;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public partial class IViewModel : INotifyPropertyChanged
    {
        #region Layers IO operations
        /// <summary>
        /// Builds a disabled point layer for one result file; any exception thrown while the
        /// provider loads the file is caught and null is returned, so callers must handle a null
        /// layer.
        /// </summary>
        private ILayer readLagPointResults(string pathtoFile , string layerName)
        {
            try
            {
                LagrangeanPointLayer lptraclyer = new LagrangeanPointLayer();

                // Three HDF dataset paths joined by " @ ": the first two give the position of each
                // particle and the third gives the value that drives the colour scale.
                lptraclyer.DisplayProperty = "Results/spill/googlemaps_x/googlemaps_x @ Results/spill/googlemaps_y/googlemaps_y @ Results/spill/Thickness/Thickness";
                lptraclyer.Radius = 2;

                ColorBlend clrblend = ColorBlendDispenser.Current.GetScaleByName("MOHID Rainbow");
                // On a log scale the default 1 to 1000 range covers three decades, so both thin
                // and thick values stay distinguishable.
                clrblend.UseLogScale = true;

                // the vales set here are only defaults so the user can see something. Users can change this values manually.
                clrblend.MinValue = 1;
                clrblend.MaxValue = 1000;

                lptraclyer.ColorProvider = clrblend;

                LagrangeanFieldProviderMohidHDF provider = new LagrangeanFieldProviderMohidHDF();

                // The provider is attached before UpdateProvider is given the file path, and
                // SetDisplayDate runs only after the file has been read through it.
                lptraclyer.SetProvider(provider);

                lptraclyer.UpdateProvider(pathtoFile);

                lptraclyer.SetDisplayDate();

                lptraclyer.LayerName = layerName;
                // Returned disabled; whoever adds it to the map decides when it becomes visible.
                lptraclyer.Enabled = false;

                return lptraclyer;
            }
            catch (Exception)
            {
                return null;
            }


        }

        /// <summary>
        /// Same build sequence as the point layer, but it reads the envelope datasets and draws
        /// polygons; UseLogScale is not set here, so the fetched scale keeps whatever mode it
        /// already holds, with a default range of 0 to 10.
        /// </summary>
        private ILayer readLagPoligonResults(string pathtoFile, string layerName)
        {
            try
            {
                LagrangeanPoliGonLayer poligonlayer = new LagrangeanPoliGonLayer();

                poligonlayer.DisplayProperty = "Results/spill/googlemaps_x envelope/googlemaps_x envelope @ Results/spill/googlemaps_y envelope/googlemaps_y envelope @ Results/spill/Thickness/Thickness";


                ColorBlend clrblend = ColorBlendDispenser.Current.GetScaleByName("MOHID Rainbow");

                // the vales set here are only defaults so the user can see something. Users can change this values manually.
                clrblend.MinValue = 0;
                clrblend.MaxValue = 10;


                poligonlayer.ColorProvider = clrblend;

                LagrangeanFieldProviderMohidHDF provider = new LagrangeanFieldProviderMohidHDF();

                poligonlayer.SetProvider(provider);

                poligonlayer.UpdateProvider(pathtoFile);

                poligonlayer.SetDisplayDate();

                poligonlayer.LayerName = layerName;
                poligonlayer.Enabled = false;

                return poligonlayer;
            }
            catch (Exception)
            {
                return null;
            }


        }

        /// <summary>
        /// Trajectory layer built from the averaged position datasets and drawn in one constant
        /// black colour instead of a colour scale.
        /// </summary>
        private ILayer readLagTrajectoryResults(string pathtoFile, string layerName)
        {
            try
            {
                LagrangeanTrajectoryLayer trajlayer = new LagrangeanTrajectoryLayer();

                trajlayer.DisplayProperty = "Results/spill/googlemaps_x_average/googlemaps_x_average @ Results/spill/googlemaps_y_average/googlemaps_y_average @ Results/spill/Thickness/Thickness";


                ConstantColors cconstant = new ConstantColors(System.Drawing.Color.Black);
                trajlayer.ColorProvider = cconstant;
                trajlayer.Color = cconstant.MainColor;
                // byLayer makes the drawn entities take the layer's Color, which was just set to
                // the constant colour's MainColor.
                trajlayer.ColorMethod = devDept.Eyeshot.Entities.colorMethodType.byLayer;

                LagrangeanFieldProviderMohidHDF provider = new LagrangeanFieldProviderMohidHDF();

                trajlayer.SetProvider(provider);

                trajlayer.UpdateProvider(pathtoFile);

                trajlayer.SetDisplayDate();

                trajlayer.LayerName = layerName;
                trajlayer.Enabled = false;

                return trajlayer;
            }
            catch (Exception)
            {
                return null;
            }


        }
#endregion

        #region Simulation removal
        /// <summary>
        /// Deletes the current simulation in a fixed order: remove its result layers from the map,
        /// delete its folder on disk, drop it from DataManager, drop it from its group, clear the
        /// details panel, and then persist the list.
        /// </summary>
        private void deleteSimulation(object obj)
        {
            string simFilename = string.Empty;

            //first lets retrieve group of the simulation
            SimulationGroup group = null;
            // The group is looked up before the container is removed, because afterwards no group
            // would contain it; First throws if CurrentContainer belongs to no group.
            group = Simulations.First(p => p.Simulations.Contains(CurrentContainer));


            if (RemoveLayer != null)
            {
                foreach (ILayer ply in CurrentContainer.Results)
                {
                    RemoveLayer(ply);
                }
            }

            // The parent of WorkingDirectory is deleted, e.g. "C:\sims\run1\work" gives
            // "C:\sims\run1"; an empty working directory skips deletion on disk.
            if (!string.IsNullOrEmpty(CurrentSimulation.WorkingDirectory))
                ZipHandler.DeleteDirectory(Path.GetDirectoryName(CurrentSimulation.WorkingDirectory));


            DataManager data = DataManager.Current;

            data.RemoveSimulation(CurrentContainer.Simulation);

            group.Simulations.Remove(CurrentContainer);

            if (ChangeDetails != null)
                ChangeDetails(DetailTypes.None);

            // Saved only after the in-memory removals, so the stored list matches what remains.
            data.SaveSimulations();
        }
        #endregion

        #region Coastline methods
        /// <summary>
        /// Reacts to a boxed bool; false does nothing. True takes every cached coastline layer off
        /// the map and re-adds one layer for each checked CoastLine, so unchecking a line is
        /// handled by not re-adding it.
        /// </summary>
        private void changeCoastLines(object obj)
        {
            if ((bool)obj)
            {
                //remove current coastlines
                foreach(StaticTopologyLayer ply in coastLayers)
                {
                    if(RemoveLayer!=null)
                        RemoveLayer(ply);
                }

                //show selected coastline
                List<CoastLine> cLines = CoastLines.Where(c => c.IsChecked == true).ToList();

                if (cLines.Count > 0)
                {
                    foreach (CoastLine cline in cLines)
                    {
                        // A cached layer is reused when its provider's ProjectionFile equals the
                        // coastline path; otherwise a new layer is built and appended to
                        // coastLayers, which is never shrunk here.
                        StaticTopologyLayer clyer = coastLayers.Where(p => p.Provider.ProjectionFile == cline.FilePath).FirstOrDefault();

                        if (clyer != null)
                        {
                            if (AddLayer != null)
                                AddLayer(clyer);
                        }
                        else
                        {
                            ConstantColors cconstant = new ConstantColors(System.Drawing.Color.Black);
                            XYProvider prov = new XYProvider();
                            // The same file path is passed to the XYProvider source and later to
                            // the layer's UpdateProvider.
                            prov.UpdateProviderSource(cline.FilePath);

                            clyer = new StaticTopologyLayer();
                            clyer.ColorProvider = cconstant;
                            clyer.Color = cconstant.MainColor;
                            clyer.LayerName = Path.GetFileNameWithoutExtension(cline.FilePath);
                            clyer.Provider = prov;
                            clyer.UpdateProvider(cline.FilePath);
                            clyer.Visible = true;
                            clyer.Enabled = true;
                            coastLayers.Add(clyer);
                            if (AddLayer != null)
                                AddLayer(clyer);

                        }
                    }
                }
            }
        }
        #endregion

        #region Background selection methods
        /// <summary>
        /// Dialog callback: only a positive result forwards the selected background's Tipe to
        /// changeBackgroundView.
        /// </summary>
        void backgroundSelector_DialogResult(bool result)
        {
            if (result)
            {
                if (changeBackgroundView != null)
                    changeBackgroundView(BackgroundSelector.SelectedBackGround.Tipe);
            }
        }
        #endregion

        #region VectorLayer methods

        /// <summary>
        /// Opens the vector editor on the current layer data, seeded with the theme's AboveMaxColor
        /// converted from System.Drawing to WPF colour channels; on OK the chosen colour becomes a
        /// ConstantColors theme on both the layer data and the layer.
        /// </summary>
        private void configureVectorLayer(object obj)
        {
            ValroDor.Controls.WPF.Maps.LayerManagement.LayerData ld = CurrentLayerdata;


            VectorLayerEditor vectorDialog = new VectorLayerEditor();

            vectorDialog.DataContext = CurrentLayerdata;
            // A, R, G and B are copied channel by channel, so the alpha value survives the
            // conversion between the two colour types.
            System.Windows.Media.Color clrVector = System.Windows.Media.Color.FromArgb(CurrentLayerdata.LayerColorTheme.AboveMaxColor.A, CurrentLayerdata.LayerColorTheme.AboveMaxColor.R, CurrentLayerdata.LayerColorTheme.AboveMaxColor.G, CurrentLayerdata.LayerColorTheme.AboveMaxColor.B);

            vectorDialog.SelectedColor = clrVector;

            bool? showDialog = Dialogs.Current.ShowLockedScreenDialogWithBtns(vectorDialog);

            if (showDialog.Value)
            {
                // Converts the WPF colour back to System.Drawing channel by channel for the
                // ConstantColors provider.
                ConstantColors newColor = new ConstantColors(System.Drawing.Color.FromArgb(vectorDialog.SelectedColor.A, vectorDialog.SelectedColor.R, vectorDialog.SelectedColor.G, vectorDialog.SelectedColor.B));

                ld.LayerColorTheme = newColor;
                CurrentLayer.ColorProvider = ld.LayerColorTheme;

                //field layers don't accept the multi color approach used in normal vector layers (direction, magnitude, magnitude only)...
                if (CurrentLayer.GetType() == typeof(VectorFieldLayer))
                {
                    ((VectorFieldLayer)CurrentLayer).LineColor = newColor.MainColor;
                    ((VectorFieldLayer)CurrentLayer).Color = newColor.MainColor;
                    ((VectorFieldLayer)CurrentLayer).ArrowType = vectorDialog.ArrowType;

                    ld.ArrowType = vectorDialog.ArrowType;

                    // Scale is applied only when both X and Y are given; one value on its own is
                    // ignored and the previous scales stay.
                    if ((vectorDialog.Scale_X.HasValue)&&(vectorDialog.Scale_Y.HasValue))
                    {
                        ((VectorFieldLayer)CurrentLayer).ScaleX = vectorDialog.Scale_X.Value;
                        ((VectorFieldLayer)CurrentLayer).ScaleY = vectorDialog.Scale_Y.Value;

                        ld.ScaleX = vectorDialog.Scale_X.Value;
                        ld.ScaleY = vectorDialog.Scale_Y.Value;
                    }
                }
                else
                {
                    ((StaticTopologyLayer)CurrentLayer).Color = newColor.MainColor;

                }

                // Notifies bindings that the layer data changed, then asks the map to redraw with
                // the new colour.
                OnPropertyChanged("CurrentLayerdata");

                if (refreshDataLayer != null)
                    refreshDataLayer(true);

            }

        }

        /// <summary>
        /// The vector editor command is always enabled.
        /// </summary>
        private bool canConfigureVectorLayer(object obj)
        {
            return true;
        }

        #endregion

        #region LayerConfiguration
        /// <summary>
        /// Opens the colour scale editor for the current layer; the dialog is created on first use
        /// and then reused across calls.
        /// </summary>
        private void configureLayer(object obj)
        {
            ValroDor.Controls.WPF.Maps.LayerManagement.LayerData ld = CurrentLayerdata;

            if (colorSelectorDialog == null)
                colorSelectorDialog = new ColorEditorSelector();

            if (ld.LayerColorTheme is ColorBlend)
            {

                // The theme is saved to a string and loaded back, and the loaded object, not
                // ld.LayerColorTheme itself, is handed to the dialog. A theme that is neither
                // ColorBlend nor ColorScales leaves the dialog with whatever provider it held from
                // an earlier call.
                string serializedColor = ((ColorBlend)ld.LayerColorTheme).SaveToString();

                ColorBlend colorProvider = ColorBlend.LoadFromString(serializedColor);
                colorSelectorDialog.SetColorProvider(colorProvider);
            }
            else
            {
                if (ld.LayerColorTheme is ColorScales)
                {

                    string serializedColor = ((ColorScales)ld.LayerColorTheme).SaveToString();

                    ColorScales colorProvider = ColorScales.LoadFromString(serializedColor);
                    colorSelectorDialog.SetColorProvider(colorProvider);
                }
            }


            bool showDialog = Dialogs.Current.ShowLockedScreenDialogWithBtns(colorSelectorDialog).Value;

            if(showDialog)
            {
                // On OK the dialog's FinalColor replaces the theme in both the layer data and the
                // live layer before bindings and the map are refreshed.
                ld.LayerColorTheme = colorSelectorDialog.FinalColor;

                CurrentLayer.ColorProvider = colorSelectorDialog.FinalColor;
                OnPropertyChanged("CurrentLayerdata");

                if (refreshDataLayer != null)
                    refreshDataLayer(true);

            }


        }

        /// <summary>
        /// The colour configuration command is always enabled.
        /// </summary>
        private bool caConfigureLayer(object obj)
        {
            return true;
        }

        #endregion
        
        #region Show/hide scale
        private void displayScale(object obj)
        {
            if (currentLayer is BindableLayer)
            {
            }
        }

        /// <summary>
        /// Enabled only while a layer is selected and it is a BindableLayer.
        /// </summary>
        private bool canDisplayScale(object obj)
        {
            return (CurrentLayer != null) &&(currentLayer is BindableLayer);
        }
        #endregion

        #region Time keyevents
        /// <summary>
        /// Advances one step while TimeValue is below TimeStep, so the slider ranges from 0 to
        /// TimeStep inclusive; for example, a 48-hour window allows values 0 to 48.
        /// </summary>
        private void keyTimeForward(object obj)
        {
            if (TimeValue < TimeStep)
            {
                // The flag is raised before TimeValue is assigned, so it is already set when the
                // change is processed.
                timeValueChangedByKey = true;
                TimeValue += 1;
                if (refreshDataLayer != null)
                    refreshDataLayer(true);

                refreshTableChartValues();
            }
        }

        /// <summary>
        /// Mirror of keyTimeForward with 0 as the lower bound; it also redraws the map and
        /// refreshes the table values.
        /// </summary>
        private void keyTimeBackward(object obj)
        {
            if (TimeValue > 0)
            {
                timeValueChangedByKey = true;
                TimeValue -= 1;
                if (refreshDataLayer != null)
                    refreshDataLayer(true);

                refreshTableChartValues();
            }
        }
        #endregion

        #region Layers IO operation
        /// <summary>
        /// Removes a data layer from the map lists and then from the persisted download catalogue.
        /// The DownloadLayer is matched by name and LayerID; the LayerID comparison uses a
        /// null-conditional cast, so a layer that is not a StaticTopologyLayer supplies null for
        /// it.
        /// </summary>
        public void RemoveDataLayer(ILayer layer)
        {
            if (layer.Enabled)
                layer.Enabled = false;

            LayersOn.Remove(layer);

            DownloadLayer rmLayer = DlayersOn.Where(d => d.Name == layer.LayerName && d.LayerID == (layer as StaticTopologyLayer)?.LayerID).FirstOrDefault();

            if (rmLayer != null)
            {
                DlayersOn.Remove(rmLayer);
                // Categories are tested by substring in a fixed order and the first match wins,
                // e.g. "Wind_Currents" is removed from WindFiles only. A category matching none of
                // the six, such as Other, leaves every per-category list unchanged.
                if (!string.IsNullOrEmpty(rmLayer.Category))
                {
                    string category = rmLayer.Category;
                    if (category.Contains("Bathymetry"))
                    {
                        BathymetryFiles.Remove(rmLayer);
                    }
                    else
                    {
                        if (category.Contains("Wind"))
                        {
                            WindFiles.Remove(rmLayer);
                        }
                        else
                        {
                            if (category.Contains("Currents"))
                            {
                                CurrentsFiles.Remove(rmLayer);
                            }
                            else
                            {
                                if (category.Contains("Salinity_Temperature"))
                                {
                                    WaterTemperatureFiles.Remove(rmLayer);
                                }
                                else
                                {
                                    if (category.Contains("Waves"))
                                    {
                                        WavesFiles.Remove(rmLayer);
                                    }
                                    else
                                    {
                                        //for now only the Other type is left out.
                                        if (category.Contains("Atmosphere"))
                                        {
                                            AtmosphereFiles.Remove(rmLayer);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The catalogue is purged only when a matching DownloadLayer was found; server files
            // and downloaded job files that share its name and Key are removed from every set.
            if (layer != null && rmLayer != null)
            {
                DownloadData data = DataManager.Current.Data;

                List<DownloadFile> filesToRemove = new List<DownloadFile>();
                List<DownloadFile> filesToRemoveFinal = new List<DownloadFile>();

                foreach (DownloadSet set in data.AvaylableSets)
                {
                    //server files
                    filesToRemove = set.ServerFiles.Where(d => d.Name == layer.LayerName && d.Key == rmLayer.Key).ToList();

                    //downloads
                    foreach (DownloadedJob job in set.Downloads)
                    {
                        filesToRemoveFinal = job.Files.Where(p => p.Name == layer.LayerName && p.Key == rmLayer.Key).ToList();

                        foreach (DownloadFile df in filesToRemoveFinal)
                        {
                            job.Files.Remove(df);
                        }
                    }

                    foreach (DownloadFile df in filesToRemove)
                    {
                        set.ServerFiles.Remove(df);
                    }

                }


                // Persists the data sources once, after all sets have been purged.
                DataManager.Current.SaveDataSources();
            }

        }
        #endregion

        #region Chart methods
        /// <summary>
        /// Tells listeners through ChangeChartSerie that the chart series should be switched.
        /// </summary>
        public void ChangeChartTimeSerie()
        {
            if (ChangeChartSerie != null)
                ChangeChartSerie(true);
        }

        /// <summary>
        /// Fills ChartTimeSeries with five oil property series for the current run. When the
        /// selected layer is a spill layer, CurrentSpillEvent is looked up first; otherwise the
        /// previous CurrentSpillEvent is kept, and a null value leaves the chart and table cleared.
        /// </summary>
        private void createChart(object obj)
        {
            TimeSerie selectedSerie = null;

            MohidTimeSeriesExplorer explorer;
            SimulationContainer container = null;
            IList<string> fileProperties;
            IList<string> SerieNames;

            IList<TimeSerie> totalSeries;

            int indxOfDensity;
            int indxOfViscosity;

            
            int indxOfEvaporated;
            int indxOfDispersed;
            int indxOfWaterContent;
            
            TableChartValues.Clear();

            ChartTimeSeries.Clear();

            //we first need to know what type of layer has called us
            //If it's a static layer, it's one of the spill layers
            if(selectedLayer != null)
            {
                if (selectedLayer is StaticTopologyLayer)
                {
                    // A spill matches only when both EventID equals LayerID and EventName equals
                    // LayerName.
                    CurrentSpillEvent = ProjectSpills.Where(p => p.ContainedEvent.EventID == ((StaticTopologyLayer)selectedLayer).LayerID && p.ContainedEvent.EventName == ((StaticTopologyLayer)selectedLayer).LayerName).FirstOrDefault();

                }
            }

            if (CurrentSpillEvent != null)
            {
                // here goes the charting code
                selectedSerie = new TimeSerie();

                explorer = new MohidTimeSeriesExplorer();

                //the run whose Chart button was pressed
                container = CurrentContainer;

                // Time series are searched in the folder of the results file and only the first
                // file found is read, so an empty result throws.
                fileProperties = explorer.FindTimeSeries(Path.GetDirectoryName(container.Simulation.PathResultsFile));
                SerieNames = explorer.GetTimeSeriesProperties(fileProperties[0]);

                totalSeries = explorer.GetTimeSeries(fileProperties[0]);

                // Series are picked by the position of each name in SerieNames, which relies on
                // GetTimeSeriesProperties and GetTimeSeries listing properties in the same order;
                // a missing name gives -1, and indexing with -1 throws.
                indxOfDensity = SerieNames.IndexOf("Density");
                indxOfViscosity = SerieNames.IndexOf("Viscosity");
                indxOfEvaporated = SerieNames.IndexOf("FMEvaporated");
                indxOfDispersed = SerieNames.IndexOf("FMDispersed");
                indxOfWaterContent = SerieNames.IndexOf("VWaterContent");

                TimeSerie serieDensity = totalSeries[indxOfDensity];
                serieDensity.Name = "Density";
                serieDensity.Parameter = new ParameterUnits() { Unit = "kg/m3" };

                TimeSerie serieViscosity = totalSeries[indxOfViscosity];
                serieViscosity.Name = "Viscosity";
                serieViscosity.Parameter = new ParameterUnits() { Unit = "cP" };

                //mohid outputs values 0 to 1, we want percentage
                TimeSerie serieEvaporated = totalSeries[indxOfEvaporated];
                // Scaled in place on the loaded series, e.g. a stored 0.35 becomes 35 %.
                foreach (TimeSerieValue val in serieEvaporated.Values)
                {
                    val.Value *= 100;
                }
                serieEvaporated.Name = "FMEvaporated";
                serieEvaporated.Parameter = new ParameterUnits() { Unit = "%" };

                //mohid outputs values 0 to 1, we want percentage
                TimeSerie serieDispersed = totalSeries[indxOfDispersed];
                foreach (TimeSerieValue val in serieDispersed.Values)
                {
                    val.Value *= 100;
                }
                serieDispersed.Name = "FMDispersed";
                serieDispersed.Parameter = new ParameterUnits() { Unit = "%" };

                // mohid outputs values 0 to 1, we want percentage
                TimeSerie serieWaterContent = totalSeries[indxOfWaterContent];
                foreach (TimeSerieValue val in serieWaterContent.Values)
                {
                    val.Value *= 100;
                }
                serieWaterContent.Name = "VWaterContent";
                serieWaterContent.Parameter = new ParameterUnits() { Unit = "%" };

                // Added in a fixed order (density, viscosity, evaporated, dispersed, water
                // content), and the table is then refreshed from them.
                ChartTimeSeries.Add(serieDensity);
                ChartTimeSeries.Add(serieViscosity);
                ChartTimeSeries.Add(serieEvaporated);
                ChartTimeSeries.Add(serieDispersed);
                ChartTimeSeries.Add(serieWaterContent);

                refreshTableChartValues();
            }

        }
        #endregion

        #region LayerDetails
        /// <summary>
        /// Does nothing without a selection or a ChangeDetails handler. For a spill layer it shows
        /// spill event details even when the lookup finds no event; any other layer clears the
        /// details panel.
        /// </summary>
        private void showLayerDetails()
        {
            if (selectedLayer != null && ChangeDetails!=null)
            {
                if (selectedLayer is StaticTopologyLayer)
                {
                    CurrentSpillEvent = ProjectSpills.Where(p => p.ContainedEvent.EventID==((StaticTopologyLayer)selectedLayer).LayerID && p.ContainedEvent.EventName==((StaticTopologyLayer)selectedLayer).LayerName).FirstOrDefault();
                    ChangeDetails(DetailTypes.SpillEvent);
                }
                else
                    ChangeDetails(DetailTypes.None);

            }
        }
        #endregion
        


        #region Dates and time sliding methods
        /// <summary>
        /// Narrows the window to the overlap with the new range: MinDate moves only later and
        /// MaxDate only earlier. For example, 01:00–20:00 combined with 03:00–22:00 gives
        /// 03:00–20:00.
        /// </summary>
        private void addDates(DateTime newMinDate, DateTime newMaxDate)
        {
            if (newMinDate > minDate) MinDate = newMinDate;

            if (newMaxDate < maxDate) MaxDate = newMaxDate;
        }


        /// <summary>
        /// Sets the time window to the overlap of the date ranges of every vector and scalar field
        /// layer; other layer types are ignored. LayersOn is copied before the loop, and Dates.Min
        /// or Dates.Max throws if a field layer has no dates.
        /// </summary>
        public void resetDates()
        {
            bool nonedefault = false;

            if(LayersOn.Count==0)
            {
                MinDate = DateTime.Now;
                MaxDate = DateTime.Now;
            }
            else 
            {
                List<ILayer> layers = new List<ILayer>();
                layers.AddRange(LayersOn);

                DateTime? innerMinDate=null;
                DateTime? innerMaxDate = null;

                foreach (ILayer layer in layers)
                {
                    if (layer is VectorFieldLayer)
                    {
                        nonedefault = true;

                        VectorFieldLayer vectorLayer = layer as VectorFieldLayer;
                        DateTime min = vectorLayer.Dates.Min();
                        DateTime max = vectorLayer.Dates.Max();

                        if (innerMinDate == null)
                            innerMinDate = min;

                        if (innerMaxDate == null)
                            innerMaxDate = max;

                        // Keeping the latest start and the earliest end makes the result the
                        // intersection, e.g. 00:00–12:00 and 06:00–18:00 give 06:00–12:00.
                        if (min > innerMinDate)
                        {
                            innerMinDate = min;
                        }
                        if (max < innerMaxDate)
                        {
                            innerMaxDate = max;
                        }
                    }
                    else
                    {
                        if (layer is ScalarFieldLayer)
                        {
                            nonedefault = true;

                            ScalarFieldLayer scalarLayer = layer as ScalarFieldLayer;
                            DateTime min = scalarLayer.Dates.Min();
                            DateTime max = scalarLayer.Dates.Max();

                            if (innerMinDate == null)
                                innerMinDate = min;

                            if (innerMaxDate == null)
                                innerMaxDate = max;

                            if (min > innerMinDate)
                            {
                                innerMinDate = min;
                            }
                            if (max < innerMaxDate)
                            {
                                innerMaxDate = max;
                            }
                        }
                    }
                }


                if (nonedefault)
                {
                    MinDate = innerMinDate.Value;

                    // Only minutes are checked: a start of 10:20 becomes 11:00, while 10:00:30 is
                    // kept as it is, seconds included.
                    if (MinDate.Value.Minute > 0)
                        MinDate = new DateTime(innerMinDate.Value.Year, innerMinDate.Value.Month, innerMinDate.Value.Day, innerMinDate.Value.Hour, 0, 0).AddHours(1);

                    // The end is truncated to the hour, e.g. 18:45 becomes 18:00.
                    MaxDate = new DateTime(innerMaxDate.Value.Year, innerMaxDate.Value.Month, innerMaxDate.Value.Day, innerMaxDate.Value.Hour, 0, 0);

                    // The display jumps to the start of the new window.
                    DisplayDate = MinDate;
                }
                else
                {
                    MinDate = DateTime.Now;
                    MaxDate = DateTime.Now;

                }

            }


            // When no field layer was found, MinDate and MaxDate end up at the current time, which
            // gives a TimeStep of 0.
            if (!nonedefault)
            {
                MinDate = DateTime.Now;
                MaxDate = DateTime.Now; ;

            }

            // Year 1 means DisplayDate still holds the default DateTime, so it is moved to the
            // window start.
            if (DisplayDate != null && DisplayDate.Value.Year == 1)
                DisplayDate = MinDate;

            // Convert.ToInt32 rounds the hour count: 10:00:30 to 18:00 is about 7.99 hours and
            // gives a TimeStep of 8.
            TimeStep = Convert.ToInt32((MaxDate.Value - MinDate.Value).TotalHours);
        }

        #endregion
    }
}
