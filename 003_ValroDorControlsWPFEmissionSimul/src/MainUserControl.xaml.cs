/*
 * Hosts an OpenGL map and a side list of spills, simulations and data layers, and wires them to an
 * IViewModel taken from the DataContext once the map's GL surface has loaded. The view model
 * drives the map through its events: adding or removing layers, changing the background, switching
 * pan, zoom or drawing modes, and moving the display time. Map events, such as a finished polygon
 * or a point-run popup, go back to the model as commands. List handlers read their target layer or
 * SimulationContainer from the sender's Tag, toggle Enabled flags or zoom the map, then refresh
 * it, while the chart handlers rebuild an OxyPlot model with a red vertical marker at the display
 * time. Handlers that read the model field depend on glMap_GlLoaded having run, since that is the
 * only place it is assigned.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using GMap.NET;
using Galretor.Maps.Base.Layers;
using Galretor.Maps.Base.Layers.FieldLayers;
using devDept.Eyeshot;
using Galretor.Maps.UI.OpenGL;
using devDept.Graphics;
using devDept.Geometry;
using Galretor.Maps.Base;
using Galretor.Maps.UI.OpenGL.Markers;
using System.Collections.ObjectModel;


namespace ValroDor.Controls.WPF.EmissionSimulation
{
    /// <summary>
    /// Interaction logic for MainUserControl.xaml
    /// </summary>
    public partial class MainUserControl: UserControl
    {
        /// <summary>
        /// View model read from DataContext in glMap_GlLoaded; it stays null before that event.
        /// </summary>
        IViewModel model;
        /// <summary>
        /// Clock overlay placed on the map's top window and bound to the same view model.
        /// </summary>
        DisplayClock displayClock;

        public MainUserControl()
        {
            this.InitializeComponent();
            glMap.UnfrezeOnLoad = true;
            glMap.MapBackGround = MapType.OpenStreetMap;
            glMap.FastLoad = true;
            // Subscriptions to the view model wait for this event, because the model is read only
            // once the GL surface reports it has loaded.
            glMap.GlLoaded += glMap_GlLoaded;
            glMap.DrawingFinished += glMap_DrawingFinished;
            glMap.ShowPopupPointRun += glMap_ShowPopupPointRun;
            // The time keys (Right/Left, bound on this control) act while the keyboard focus is in it: the map
            // takes no focus, so a click on it gives the focus to the control.
            Focusable = true;
            glMap.PreviewMouseDown += (s, e) => Focus();
        }

        void glMap_GlLoaded(bool obj)
        {

            // The lines after this cast assume the DataContext implements IViewModel.
            model = this.DataContext as IViewModel;
            // The starting view is the model's initial bounding box in geographic coordinates.
            glMap.SetZoomAreaGeo(model.InitialMinX, model.InitialMinY, model.InitialMaxX, model.InitialMaxY);
            model.FinishedLoading += model_FinishedLoading;
            model.ChangeBackgroundView += model_ChangeBackgroundView;
            model.AddLayer += model_AddLayer;
            model.RemoveLayer += model_RemoveLayer;
            model.RemoveEntity += model_RemoveEntity;
            model.ChangeDetails += model_ChangeDetails;
            model.FinishedDrawing += model_FinishedDrawing;
            model.DrawPolygon += model_DrawPolygon;
            model.CreateDischarge += model_CreateDischarge;
            model.TimeSliderUpdated += model_TimeSliderUpdated;
            model.SetMapPanMode += model_SetMapPanMode;
            model.SetMapZoomMode += model_SetMapZoomMode;
            model.SetMapZoomBoxMode += model_SetMapZoomBoxMode;
            model.RefreshDataLayer += model_RefreshDataLayer;
            model.SimulationFinished += model_SimulationFinished; 
            // The initialization command runs only after every model event above is subscribed, so
            // anything the model raises during that run already reaches these handlers.
            model.ModelInitializedCommand.RaiseCanExecuteChanged();
            model.ModelInitializedCommand.Execute(null);
            model.RigthPanelMinimized = true;
            // Cursor updates are forwarded to the model, so this subscription comes after model
            // has been set.
            glMap.CurrentPosition += glMap_CurrentPosition;

            displayClock = new DisplayClock();
            displayClock.DataContext = model;


            // The project label overlay is added only when the model gives non-empty text, and it
            // goes on the top window before the clock.
            if (!String.IsNullOrEmpty(model.ProjectInformationLabel))
            {
                ProjectInformationLabel pil = new ProjectInformationLabel(model.ProjectInformationLabel);
                glMap.AddControlToTopWindow(pil);
            }
            glMap.AddControlToTopWindow(displayClock);
            // The chart panel binds TableChartValues, PlotterModel and CurrentChartData, so it
            // needs the view model directly.
            this.chartData.DataContext = this.DataContext;
        }

        /// <summary>
        /// Depth-first, pre-order search of the visual tree: each child is tested before its own
        /// descendants, and the first match is returned, or null when the subtree has none. For
        /// example, ListBoxItem → Border → ContentPresenter returns that presenter.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        /// <summary>
        /// A background change needs an explicit Refresh before the map shows it.
        /// </summary>
        void model_ChangeBackgroundView(MapType backGround)
        {
            glMap.MapBackGround = backGround;
            glMap.Refresh();
        }
        /// <summary>
        /// Set while model_SimulationFinished runs, so that cbSelected_Checked, which that method
        /// triggers by ticking a checkbox, removes the CurrentPointSimulation marker before it adds
        /// the layer's own marker. It is cleared only in the branch where results exist.
        /// </summary>
        bool justFinishedRun = false;

        void model_SimulationFinished(bool obj)
        {
            justFinishedRun = true;
            // The finished simulation's own group, wherever it is in lbSpills.
            SimulationGroup sg = model.FinishedGroup;
            // The finished group is enabled and made the list's current item, and the container
            // lookup below reads it from CurrentItem.
            sg.Enabled = true;
            lbSpills.Items.MoveCurrentTo(sg);
         
            // Only a run that produced results gets its row ticked and its chart opened.
            if (sg.CurrentSimulation.Results.Count() > 0)
            {
                // The row's checkbox lives inside the item template, so it is reached through the
                // generated ListBoxItem, its ContentPresenter and the template's FindName.
                // ContainerFromItem gives a container only for an item whose row has been
                // generated.
                ListBoxItem lbi = (ListBoxItem)(lbSpills.ItemContainerGenerator.ContainerFromItem(lbSpills.Items.CurrentItem));
                ContentPresenter lstContentPresenter = FindVisualChild<ContentPresenter>(lbi);
                DataTemplate dataTemplate = lstContentPresenter.ContentTemplate;
                CheckBox cb = (CheckBox)(dataTemplate.FindName("cbSelected", lstContentPresenter));
                // Setting IsChecked raises Checked at once, so cbSelected_Checked runs here while
                // justFinishedRun is still true.
                cb.IsChecked = true;

                SimulationContainer sc = sg.CurrentSimulation;
                // Handlers in this control use fixed Results slots: 0 trajectory, 1 particles, 2
                // polygons, 3 concentration, 4 thickness. Here the trajectory is switched on.
                sc.Results[0].Enabled = true;
                // A Button that is never shown carries the container in Tag, so ShowChart_Click,
                // which reads sender.Tag, can be reused. The null event args are passed on only to
                // ShowSimulationDetails, which ignores them.
                Button b = new Button();
                b.Tag = sc;
                ShowChart_Click(b, null);
                // Redraws the map at the model's current display date, now that the result layers
                // are enabled.
                model_RefreshDataLayer(true);
                justFinishedRun = false;
            }
        }

        void model_RemoveEntity(bool obj)
        {
            glMap.RemoveEntity();
        }

        /// <summary>
        /// Passes the model's display date, which may be null, to the map and redraws.
        /// </summary>
        void model_RefreshDataLayer(bool obj)
        {
            DateTime? dt = model.DisplayDate;
            glMap.SetDisplaydate(dt);
            glMap.Refresh();
        }

        void glMap_CurrentPosition(PointLatLng obj)
        {
            // The event's argument is ignored; the map's CurrentCoordinate property is copied
            // instead.
            model.CurrentPosition = glMap.CurrentCoordinate; 
        }

        void model_SetMapZoomMode(bool obj)
        {
            glMap.ActivateZoomMode();
        }

        void model_SetMapZoomBoxMode(bool obj)
        {
            glMap.ActivateZoomBoxMode(); 
        }

        void model_SetMapPanMode(bool obj)
        {
            glMap.ActivateNavMode();
        }

        private void displayClock_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Adds the clock to the map's top window again when the clock is pressed.
            glMap.AddControlToTopWindow(displayClock);
        }

        /// <summary>
        /// Moves the map to the new display time, then replaces the chart's time marker.
        /// </summary>
        void model_TimeSliderUpdated(bool obj)
        {
            DateTime? dt = model.DisplayDate;
            glMap.SetDisplaydate(dt);
            glMap.Refresh();

            OxyPlot.Annotations.LineAnnotation la = new OxyPlot.Annotations.LineAnnotation();
            la.Type = OxyPlot.Annotations.LineAnnotationType.Vertical;
            la.Color = OxyPlot.OxyColors.Red;
            la.StrokeThickness = 2;
            DateTime dt1 = new DateTime(1900, 1, 1);
            // The plot X value is the display date as the DateTimeAxis counts it (days from
            // 1899-12-31, plus one). DisplayDate must have a value here, even
            // though SetDisplaydate above accepts null.
            la.X = OxyPlot.Axes.DateTimeAxis.ToDouble(model.DisplayDate.Value);

            // Clearing before inserting leaves exactly one annotation.
            // cbChartProperties_SelectionChanged relies on that count when it copies
            // Annotations[0] into a new plot.
            model.PlotterModel.Annotations.Clear();

            model.PlotterModel.Annotations.Insert(0,la);
            // Passing true tells OxyPlot to update the plot data as well as redraw.
            plotter.RefreshPlot(true);
        }

        void model_CreateDischarge(bool obj)
        {
            // Starts polygon drawing; glMap_DrawingFinished later sends the drawn result to
            // CreatePolygonDischargeCommand.
            glMap.MapMode = MapMode.PolyDrawingMode; 
        }
        void model_DrawPolygon(bool obj)
        {
            glMap.DrawingMode = true;
        }

        /// <summary>
        /// Hides all three detail panels, then shows the one for SpillEvent or Simulation. Any
        /// other value leaves all of them hidden, the chart panel included.
        /// </summary>
        void model_ChangeDetails(DetailTypes obj)
        {
            spillDescription.Visibility = Visibility.Collapsed;
            simulationDescription.Visibility = Visibility.Collapsed;
            chartData.Visibility = Visibility.Collapsed;

            switch (obj)
            {
                case DetailTypes.SpillEvent:
                    spillDescription.Visibility = Visibility.Visible;
                    break;
                case DetailTypes.Simulation:
                    simulationDescription.Visibility = Visibility.Visible;
                    break;
            }

        }

        /// <summary>
        /// Unlike model_RemoveLayer, adding a layer does not call Refresh here.
        /// </summary>
        void model_AddLayer(ILayer obj)
        {

            glMap.AddLayer(obj);

           
        }

        void model_RemoveLayer(ILayer obj)
        {
            glMap.RemoveLayer(obj);
            glMap.Refresh();
        }

        /// <summary>
        /// Adds the model's active layers to the map, with VectorFieldLayer entries moved to the
        /// front. The check is on the exact type, so subclasses are not moved, and the entry at
        /// index 0 is never examined. Example: [A, V1, V2] becomes [V1, A, V2] at i=1 and [V2, V1,
        /// A] at i=2, so later vector layers end up first.
        /// </summary>
        void model_FinishedLoading(bool obj)
        {
            IViewModel iv = this.DataContext as IViewModel;
            IList<ILayer> layersOn = iv.LayersOn.ToList<ILayer>();
            if (layersOn.Count > 1)
            {
                for (int i = 1; i < layersOn.Count; i++)
                {
                    if (layersOn[i].GetType() == typeof(VectorFieldLayer))
                    {
                        // The insert shifts the original entry one place right, so it is removed
                        // at i+1. Index i then holds the previous element, and the loop goes on to
                        // the next unvisited one.
                        layersOn.Insert(0, layersOn[i]);
                        layersOn.RemoveAt(i + 1);
                    }
                }
            }

            foreach (ILayer layer in layersOn)
            {
                glMap.AddLayer(layer);
            }
        }

        void glMap_ShowPopupPointRun(Point2D obj)
        {
            // Passes the map point to CreatePointRunCommand after asking it to re-query
            // CanExecute.
            model.CreatePointRunCommand.RaiseCanExecuteChanged();
            model.CreatePointRunCommand.Execute(obj);
        }

        /// <summary>
        /// Makes the ticked layer current and enables it. A StaticTopologyLayer with no entities
        /// that counts as a symbol layer (no file path, or an extension other than ".shp" or
        /// ".kml") also gets a marker at its simulation's point. The extension test is
        /// case-sensitive, so ".SHP" counts as a symbol layer.
        /// </summary>
        private void cbSelected_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            ILayer layer = (ILayer)cb.Tag;
            model.CurrentLayer = layer;
            if (layer is StaticTopologyLayer)
            {
                bool isSymbolLayer = false;
                if (!String.IsNullOrEmpty(layer.FilePath))
                {
                    if (!Path.GetExtension(layer.FilePath).Equals(".shp") && !Path.GetExtension(layer.FilePath).Equals(".kml"))
                    {
                        isSymbolLayer = true;
                    }
                }
                else
                    isSymbolLayer = true;
                
                if(isSymbolLayer)
                {
                    if (((StaticTopologyLayer)layer).Entities.Count == 0)
                    {
                        // Finds the group whose SpillSource is this layer and casts its first
                        // simulation to OilSimulationPoint. The cast throws for any other
                        // simulation type.
                        SimulationGroup sim = model.Simulations.Where(s => s.SpillSource == layer).FirstOrDefault();
                        OilSimulationPoint pointSimulation = (OilSimulationPoint)sim.Simulations.First().Simulation;
                        if (justFinishedRun)
                        {
                            // Removes the marker placed for the run that has just finished, so it
                            // does not stay next to the layer's own marker.
                            glMap.RemoveOverlayMarker("CurrentPointSimulation");
                        }
                        // Longitude and latitude are converted from CoordTrans's dec to its gd
                        // convention. The marker is keyed by the layer name, which
                        // cbSelected_Unchecked uses to remove it.
                        var res = CoordTrans.coordtrans.Convert
                                   (pointSimulation.Longitude,
                                    pointSimulation.Latitude,
                                    CoordTrans.Conversions.dec, CoordTrans.Conversions.gd); 
                        glMap.AddOverlayMarker(res, layer.LayerName);
                    }
                }
             
            }

            // A null Tag skips only the enabling and redraw; the earlier steps do nothing for
            // null, since the type test fails.
            if (layer != null)
            {
                layer.Enabled = true;
                glMap.Refresh();
            }
        }

        /// <summary>
        /// Mirrors cbSelected_Checked: for the same kind of symbol layer it removes the marker
        /// keyed by the layer name, then disables the layer and redraws.
        /// </summary>
        private void cbSelected_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            ILayer layer = (ILayer)cb.Tag;

            if (layer is StaticTopologyLayer)
            {
                bool isSymbolLayer = false;
                if (!String.IsNullOrEmpty(layer.FilePath))
                {
                    if (!Path.GetExtension(layer.FilePath).Equals(".shp") && !Path.GetExtension(layer.FilePath).Equals(".kml"))
                    {
                        isSymbolLayer = true;
                    }
                }
                else
                    isSymbolLayer = true;

                if (isSymbolLayer)
                {
                    if (((StaticTopologyLayer)layer).Entities.Count == 0)
                    {
                        SimulationGroup sim = model.Simulations.Where(s => s.SpillSource == layer).FirstOrDefault();
                        OilSimulationPoint pointSimulation = (OilSimulationPoint)sim.Simulations.First().Simulation;
                        glMap.RemoveOverlayMarker(layer.LayerName);
                    }
                }
            }

            if(layer != null)
            {
                layer.Enabled = false; 
                glMap.Refresh();
            }
        }
        private void ZoommTo_Click(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;
            // Zooms to the single layer carried in the button's Tag.
            glMap.ZommToLayer(new List<ILayer>() { (ILayer)b.Tag });
        }
      
        /// <summary>
        /// Zooms to the particle results in slot 1 when the container holds more than one result.
        /// </summary>
        private void ZoommToParticles_Click(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;
            SimulationContainer s = (SimulationContainer)b.Tag;
            if (s.Results.Count > 1)
                if (s.Results[1] != null)
                    glMap.ZommToLayer(new List<ILayer>() { s.Results[1] });
        }

        /// <summary>
        /// Zooms to slot 2, the polygon results, under the same count test.
        /// </summary>
        private void ZoommToPoligons_Click(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;
            SimulationContainer s = (SimulationContainer)b.Tag;
            if (s.Results.Count > 1)
                if (s.Results[2] != null)
                    glMap.ZommToLayer(new List<ILayer>() { s.Results[2] });
        }

        /// <summary>
        /// Zooms to slot 0, the trajectory, though the test still asks for more than one result.
        /// </summary>
        private void ZoommToTrajectory_Click(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;
            SimulationContainer s = (SimulationContainer)b.Tag;
            if (s.Results.Count > 1)
            if(s.Results[0] != null)
                glMap.ZommToLayer(new List<ILayer>() { s.Results[0] });
        }
        /// <summary>
        /// Zooms to slot 3, the concentration results.
        /// </summary>
        private void ZoommToConcentration_Click(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;
            SimulationContainer s = (SimulationContainer)b.Tag;
            if (s.Results.Count > 1)
                if (s.Results[3] != null)
                    glMap.ZommToLayer(new List<ILayer>() { s.Results[3] });
        }
        /// <summary>
        /// Zooms to slot 4, the thickness results.
        /// </summary>
        private void ZoommToThickness_Click(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;
            SimulationContainer s = (SimulationContainer)b.Tag;
            if (s.Results.Count > 1)
                if (s.Results[4] != null)
                    glMap.ZommToLayer(new List<ILayer>() { s.Results[4] });
        }
        /// <summary>
        /// Expands the right panel, selects the spill layer, and switches the navigation panel from
        /// layer configuration to the simulation view.
        /// </summary>
        private void ShowSpillDetails(object sender, RoutedEventArgs e)
        {
            model.RigthPanelMinimized = false;
            Button b = (Button)sender;
            model.SelectedLayer = (ILayer)b.Tag;
            npiLayerConf.IsSelected = false;
            npiSimView.IsSelected = true;
        }

        private void ParticlesChecked(object sender, RoutedEventArgs e)
        {
            changePointCloudVisibility(sender, true);
        }

        private void ParticlesUncheked(object sender, RoutedEventArgs e)
        {
            changePointCloudVisibility(sender, false);
        }

        /// <summary>
        /// The checkbox Tag carries the SimulationContainer. Slot 1 is switched to the given state,
        /// and the map is redrawn even when nothing changed.
        /// </summary>
        private void changePointCloudVisibility(object sender, bool visibility)
        {
            CheckBox cb = sender as CheckBox;
            SimulationContainer sc = (SimulationContainer)cb.Tag;
            if (sc.Results.Count > 0)
                if (sc.Results[1] != null)
                    sc.Results[1].Enabled = visibility;

            glMap.Refresh();
        }

        private void PoligonsUncheked(object sender, RoutedEventArgs e)
        {
            changePoligonsVisibility(sender, false);
        }

        private void PoligonsChecked(object sender, RoutedEventArgs e)
        {
            changePoligonsVisibility(sender, true);
        }
        /// <summary>
        /// Switches slot 2 of the tagged container and redraws.
        /// </summary>
        private void changePoligonsVisibility(object sender, bool visibility)
        {
            CheckBox cb = sender as CheckBox;
            SimulationContainer sc = (SimulationContainer)cb.Tag;
            if (sc.Results.Count > 1)
            if(sc.Results[2] != null)
                sc.Results[2].Enabled = visibility;

            glMap.Refresh();
        }

        private void TrajectoryChecked(object sender, RoutedEventArgs e)
        {
            changeTrajectoryVisibility(sender, true);
        }

        private void TrajectoryUncheked(object sender, RoutedEventArgs e)
        {
            changeTrajectoryVisibility(sender, false);
        }

        /// <summary>
        /// Here the Tag holds the trajectory layer itself, not a SimulationContainer.
        /// </summary>
        private void changeTrajectoryVisibility(object sender, bool visibility)
        {
            CheckBox cb = sender as CheckBox;
            LagrangeanTrajectoryLayer sc = (LagrangeanTrajectoryLayer)cb.Tag;
            sc.Enabled = visibility;

            glMap.Refresh();
        }

        /// <summary>
        /// When no spill event is current, it is looked up by matching EventName to the
        /// simulation's SpillName; FirstOrDefault leaves it null if nothing matches. The simulation
        /// and its container are then made current.
        /// </summary>
        private void ShowSimulationDetails(object sender, RoutedEventArgs e)
        {
            model.RigthPanelMinimized = false;
            Button b = (Button)sender;
            SimulationContainer sim = (SimulationContainer)b.Tag;
            if (model.CurrentSpillEvent == null)
                model.CurrentSpillEvent = model.ProjectSpills.Where(p => p.ContainedEvent.EventName == sim.Simulation.SpillName).FirstOrDefault(); 
            model.CurrentSimulation = sim.Simulation;
            model.CurrentContainer = sim; 
        }

        private void ConcentrationChecked(object sender, RoutedEventArgs e)
        {
            changeConcentrationVisibility(sender, true);
        }
        /// <summary>
        /// Switches slot 3 of the tagged container and redraws.
        /// </summary>
        private void changeConcentrationVisibility(object sender, bool visibility)
        {
            CheckBox cb = sender as CheckBox;
            SimulationContainer sc = (SimulationContainer)cb.Tag;
            if (sc.Results.Count > 1)
            if(sc.Results[3] != null)
                sc.Results[3].Enabled = visibility;

            glMap.Refresh();
        }
        private void ConcentrationUncheked(object sender, RoutedEventArgs e)
        {
            changeConcentrationVisibility(sender, false);
        }
        private void ThicknessChecked(object sender, RoutedEventArgs e)
        {
            changeThicknessVisibility(sender, true);
        }

        private void ThicknessUncheked(object sender, RoutedEventArgs e)
        {
            changeThicknessVisibility(sender, false);
        }
        /// <summary>
        /// Switches slot 4 of the tagged container and redraws.
        /// </summary>
        private void changeThicknessVisibility(object sender, bool visibility)
        {
            CheckBox cb = sender as CheckBox;
            SimulationContainer sc = (SimulationContainer)cb.Tag;
            if (sc.Results.Count > 1)
                if (sc.Results[4] != null)
                    sc.Results[4].Enabled = visibility;

            glMap.Refresh();
        }

        /// <summary>
        /// The string reported by the map for the drawn polygon goes straight to
        /// CreatePolygonDischargeCommand.
        /// </summary>
        void glMap_DrawingFinished(string obj)
        {

            model.CreatePolygonDischargeCommand.RaiseCanExecuteChanged();
            model.CreatePolygonDischargeCommand.Execute(obj); 

        }

        /// <summary>
        /// Leaves drawing mode once the model reports the drawing is handled.
        /// </summary>
        void model_FinishedDrawing(bool obj)
        {
            glMap.DrawingMode = false;
            glMap.Refresh();
        }

        /// <summary>
        /// Chooses the layer by the button's text and the layer name rather than by slot:
        /// "Particles" gives "Point cloud" and "Poligons" gives "Envelopes". Other text does
        /// nothing, and First throws if no result has the name.
        /// </summary>
        private void ImageButton_Click(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;
            SimulationContainer sc = (SimulationContainer)b.Tag;
            ILayer layer;
            if (((string)b.Content).Equals("Particles"))
            {
               layer = sc.Results.Where<ILayer>(l => l.LayerName.Equals("Point cloud")).First();
                glMap.ZommToLayer(new List<ILayer>() { layer });
            }
            else if (((string)b.Content).Equals("Poligons"))
            {
                layer = sc.Results.Where<ILayer>(l => l.LayerName.Equals("Envelopes")).First();
                glMap.ZommToLayer(new List<ILayer>() { layer });
            }
        }

        private void btnShowChartWindow_Click(object sender, RoutedEventArgs e)
        {
            // Opens a separate chart window that shares this view model.
            var window = new Charts.ChartWindowControl() { DataContext=model};
            window.Show();
        }

        /// <summary>
        /// Copies five named time series into the table control. FMEvaporated, FMDispersed and
        /// VWaterContent values are multiplied by 100, so 0.25 becomes 25, while the unit is passed
        /// unchanged. Series with other names are ignored.
        /// </summary>
        private void btnShowTables_Click(object sender, RoutedEventArgs e)
        {
            Charts.TablesControl tc = new Charts.TablesControl();
            foreach (var ts in model.ChartTimeSeries)
            {
                if (ts.Name.Equals("Density"))
                {
                    foreach (var tsv in ts.Values) tc.Densities.Add(new TableChartData(tsv.DateTime, ts.Name, tsv.Value, ts.Parameter.Unit));
                }
                else if (ts.Name.Equals("Viscosity"))
                {
                    foreach (var tsv in ts.Values) tc.Viscosities.Add(new TableChartData(tsv.DateTime, ts.Name, tsv.Value, ts.Parameter.Unit));
                }
                else if (ts.Name.Equals("FMEvaporated"))
                {
                    foreach (var tsv in ts.Values) tc.Evaporations.Add(new TableChartData(tsv.DateTime, ts.Name, tsv.Value*100, ts.Parameter.Unit));
                }
                else if (ts.Name.Equals("FMDispersed"))
                {
                    foreach (var tsv in ts.Values) tc.Dispertions.Add(new TableChartData(tsv.DateTime, ts.Name, tsv.Value*100, ts.Parameter.Unit));
                }
                else if (ts.Name.Equals("VWaterContent"))
                {
                    foreach (var tsv in ts.Values) tc.WaterContents.Add(new TableChartData(tsv.DateTime, ts.Name, tsv.Value*100, ts.Parameter.Unit));
                }
            }
            // The tables are shown through the shared locked-screen dialog.
            ValroDor.Client.WPF.CommonDialogs.Dialogs.Current.ShowLockedScreenDialog(tc);
        }

        /// <summary>
        /// Rebuilds the chart for the chosen property. The old CurrentChartData is cleared and kept
        /// as previousChartData before it is replaced, then refilled with the chosen series, so
        /// anything still bound to the old instance sees the new rows. The new instance gets the
        /// same rows and feeds the line series.
        /// </summary>
        private void cbChartProperties_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TableChartData elt = cbChartProperties.SelectedItem as TableChartData;

            if (elt != null)
            {
                model.CurrentChartData.Clear();
                ObservableCollection<TableChartData> previousChartData = model.CurrentChartData;
                model.ChartTimeSerie.Clear();
                // Series are matched by name. With no match, only ChangeChartTimeSerie runs, and
                // the cleared lists stay empty.
                TimeSeries.Domain.TimeSerie t = model.ChartTimeSeries.Where(ts => ts.Name.Equals(elt.Property)).FirstOrDefault();
                if (t != null)
                {
                    model.ChartTimeSerie.Add(t);
                    model.CurrentChartData = new ObservableCollection<TableChartData>();
                    t.Values.Select(tsv => new TableChartData(tsv.DateTime, elt.Property, tsv.Value, elt.Unit)).ToList().ForEach((v) => previousChartData.Add(v));

                    OxyPlot.PlotModel pm = new OxyPlot.PlotModel();
                    OxyPlot.Axes.DateTimeAxis dalX = new OxyPlot.Axes.DateTimeAxis { Position = OxyPlot.Axes.AxisPosition.Bottom };
                    dalX.MajorGridlineStyle = OxyPlot.LineStyle.Solid;
                    dalX.MinorGridlineStyle = OxyPlot.LineStyle.Dot;
                    dalX.TickStyle = OxyPlot.Axes.TickStyle.Crossing;
                    // The newline puts the time under the date on each axis label.
                    dalX.StringFormat = "dd-MM-yyyy \n    HH:mm";
                    pm.Axes.Add(dalX);
                    pm.Axes.Add(new OxyPlot.Axes.LinearAxis { Position = OxyPlot.Axes.AxisPosition.Left });
                    for (int j = 0; j < t.Values.Count; j++)
                    {
                        model.CurrentChartData.Add(new TableChartData(t.Values[j].DateTime, elt.Property, t.Values[j].Value, elt.Unit));
                    }
                    OxyPlot.Series.LineSeries ls = new OxyPlot.Series.LineSeries();
                    ls.Title = elt.Property + " [" + elt.Unit + "]";
                    ls.StrokeThickness = 2;
                    ls.MarkerSize = 2;
                    ls.ItemsSource = model.CurrentChartData;
                    // OxyPlot reads these TableChartData properties by name from ItemsSource.
                    ls.DataFieldX = "Instant";
                    ls.DataFieldY = "Value";
                    ls.MarkerStroke = OxyPlot.OxyColors.ForestGreen;
                    ls.MarkerType = OxyPlot.MarkerType.Plus;
                    OxyPlot.Series.Series s1 = ls;
                    pm.Series.Add(s1);
                    // The time marker is carried over only when the old plot holds exactly one
                    // annotation, as model_TimeSliderUpdated leaves it. Its X is copied, so the
                    // new plot marks the same display time.
                    if (model.PlotterModel != null)
                        if (model.PlotterModel.Annotations.Count == 1)
                        {
                            OxyPlot.Annotations.LineAnnotation la = new OxyPlot.Annotations.LineAnnotation();
                            la.Type = OxyPlot.Annotations.LineAnnotationType.Vertical;
                            la.Color = OxyPlot.OxyColors.Red;
                            la.StrokeThickness = 2;
                            DateTime dt1 = new DateTime(1900, 1, 1);
                            la.X = ((OxyPlot.Annotations.LineAnnotation)model.PlotterModel.Annotations[0]).X;
                            pm.Annotations.Insert(0, la);
                        }
                    // Replacing PlotterModel swaps in the new plot, and later time-slider updates
                    // put their marker on this instance.
                    model.PlotterModel = pm;
                }
                model.ChangeChartTimeSerie();
            }
        }

        /// <summary>
        /// Works as a toggle: clicking again on the spill source already selected, while the chart
        /// is visible, hides the chart. Otherwise it selects that source, fills the details, runs
        /// CreateChartCommand and selects the first property. That raises
        /// cbChartProperties_SelectionChanged only when the index actually changes.
        /// </summary>
        private void ShowChart_Click(object sender, RoutedEventArgs e)
        {
            model.CurrentChartData = new ObservableCollection<TableChartData>();
            Button b = (Button)sender;
            SimulationContainer showSimulation = (SimulationContainer)b.Tag;
            // Finds the group holding the clicked container by flattening every group's
            // Simulations into (group, container) pairs and keeping the first pair whose container
            // is the same reference.
            SimulationGroup sg = model.Simulations.SelectMany(s => s.Simulations, (s, sc) => new { s, sc }).Where(c => c.sc == showSimulation).Select(c => c.s).FirstOrDefault();
            if (model.SelectedLayer != null && model.SelectedLayer == sg.SpillSource && chartData.Visibility == Visibility.Visible) 
            {
                chartData.Visibility = Visibility.Collapsed;
            }
            else
            {
                model.SelectedLayer = sg.SpillSource;
                ShowSimulationDetails(sender, e);
                model.CreateChartCommand.RaiseCanExecuteChanged();
                model.CreateChartCommand.Execute(null);
                chartData.Visibility = Visibility.Visible;
                if (cbChartProperties.Items.Count > 0)
                    cbChartProperties.SelectedIndex = 0;
            }

            // The right panel is expanded whether the chart was shown or hidden.
            model.RigthPanelMinimized = false;
        }

        private void RemoveDataLayer_Click(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;
            ILayer layer = (ILayer)b.Tag;
            // Removal is left to the model's RemoveDataLayer.
            model.RemoveDataLayer(layer);
        }
        public void Dispose()
        {
            
            // Releases the map control.
            glMap.Dispose();
        }

        /// <summary>
        /// Makes the tagged layer current and switches the navigation panel to layer configuration.
        /// </summary>
        private void ShowDataLayerProperties_Click(object sender, RoutedEventArgs e)
        {
            model.RigthPanelMinimized = false;
            Button b = (Button)sender;
            ILayer layer = (ILayer)b.Tag;
            model.CurrentLayer = layer;
            npiLayerConf.IsSelected = true;
            npiSimView.IsSelected = false;

        }

        /// <summary>
        /// Releasing the Layer panel's time slider shows the map at the display time it chose, as the tool
        /// bar's slider does (the panels' own handler acts only for the maps' MapControl).
        /// </summary>
        private void LayerTimeSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            model.TimeSliderUpdateCommand.Execute(null);
        }

        /// <summary>
        /// Opens layer configuration for slot 1, the particles, of the tagged container.
        /// </summary>
        private void ShowParticlesProperties_Click(object sender, RoutedEventArgs e)
        {
            model.RigthPanelMinimized = false;
            Button b = (Button)sender;
            SimulationContainer sc = (SimulationContainer)b.Tag;
            ILayer layer = sc.Results[1];
            model.CurrentLayer = layer;
            npiLayerConf.IsSelected = true;
            npiSimView.IsSelected = false;
        }

        /// <summary>
        /// Opens layer configuration for slot 3, the concentration results.
        /// </summary>
        private void ShowConcentrationProperties_Click(object sender, RoutedEventArgs e)
        {
            model.RigthPanelMinimized = false;
            Button b = (Button)sender;
            SimulationContainer sc = (SimulationContainer)b.Tag;
            ILayer layer = sc.Results[3];
            model.CurrentLayer = layer;
            npiLayerConf.IsSelected = true;
            npiSimView.IsSelected = false;
        }

        /// <summary>
        /// Opens layer configuration for slot 4, the thickness results.
        /// </summary>
        private void ShowThicknessProperties_Click(object sender, RoutedEventArgs e)
        {
            model.RigthPanelMinimized = false;
            Button b = (Button)sender;
            SimulationContainer sc = (SimulationContainer)b.Tag;
            ILayer layer = sc.Results[4];
            model.CurrentLayer = layer;
            npiLayerConf.IsSelected = true;
            npiSimView.IsSelected = false;
        }
    }
}
