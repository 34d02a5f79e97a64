/*
 * Builds the map layers this view model shows and runs the commands that drive map modes and the
 * spill popups. A coast outline is read from a KML file on a worker thread and handed to AddLayer
 * on the UI dispatcher's thread. Each project spill becomes a disabled source layer and a
 * SimulationGroup. Each matching Lagrangean simulation adds its trajectory, point cloud, envelope
 * and two scalar result layers, and these go to AddLayer before the source layer. Factory methods
 * build vector, scalar and point field layers from a results file, each returned disabled with no
 * display date. The publish handlers turn a simulation's results into one spill record per result
 * date; a dialog filters them before they are inserted through wfs or written as shapefiles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using WFSBrowser;
using ValroDor.Client.WPF.CommonDialogs;
using ValroDor.Controls.WPF.EmissionSimulation.PopUps;
using devDept.Geometry;
using devDept.Eyeshot.Entities;
using System.Windows.Threading;
using ValroDor.Oil.DAL;
using MapTools;
using GMap.NET;
using System.IO;
using Galretor.Maps.Base.Layers;
using Galretor.Maps.Base.Colors;
using Galretor.Maps.Base.Layers.FieldLayers;
using Galretor.Maps.Base.Providers.TimeProviders.Fields;
using Galretor.Maps.Base.Providers.TimeProviders.Fields.Mohid.HDF;
using System.Drawing;
using System.Globalization;
using Galretor.Maps.Base;
using ValroDor.Oil.Domain;
using ValroDor.ModelFiles.DAL;
using Galretor.Maps.Base.Providers.TopologyProviders;
using Galretor.Maps.Base.Geometries;
using Galretor.MohidHandler.MohidObjects;
using Galretor.MohidHandler.MohidRequestBuilders;
using System.Windows;
using System.Xml.Serialization;

using Galretor.HDF5Helper;

using CoordTrans;
using Galretor.Utilities.DataStructures;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public partial class IViewModel : INotifyPropertyChanged
    {
        #region Actions

        /// <summary>
        /// Update the model view 
        /// </summary>
        public event Action<bool> RefreshDataLayer
        {
            // Handlers are combined into the private refreshDataLayer field, which stays null
            // until a handler is added.
            add { refreshDataLayer += value; }
            remove { refreshDataLayer -= value; }
        }

        /// <summary>
        /// Activates the zoom mouse mode in the model view
        /// </summary>
        public event Action<bool> SetMapZoomMode
        {
            // Raised with true by setZoomMode.
            add { setMapZoomMode += value; }
            remove { setMapZoomMode -= value; }
        }

        /// <summary>
        /// Stored in setMapZoomBoxMode and raised with true by setZoomBoxMode.
        /// </summary>
        public event Action<bool> SetMapZoomBoxMode
        {
            add { setMapZoomBoxMode += value; }
            remove { setMapZoomBoxMode -= value; }
        }

        /// <summary>
        /// Stored in setMapPanMode and raised with true by setNavMode.
        /// </summary>
        public event Action<bool> SetMapPanMode
        {
            add { setMapPanMode += value; }
            remove { setMapPanMode -= value; }
        }

        /// <summary>
        /// Stored in the private simulationFinished field; handlers receive a bool.
        /// </summary>
        public event Action<bool> SimulationFinished
        {
            add { simulationFinished += value; }
            remove { simulationFinished -= value; }
        }

        /// <summary>
        /// Handlers receive the MapType to switch the background to.
        /// </summary>
        public event Action<MapType> ChangeBackgroundView
        {
            add { changeBackgroundView += value; }
            remove { changeBackgroundView -= value; }
        }

        #endregion

        #region vars

        /// <summary>
        /// Backing delegates for the events above. Each is null while no handler is attached, which
        /// is why every raise in this file checks for null first.
        /// </summary>
        Action<bool> refreshDataLayer, setMapZoomMode, setMapZoomBoxMode, setMapPanMode, simulationFinished;
        Action<MapType> changeBackgroundView;

        /// <summary>
        /// en-US number format built with useUserOverride false, so user changes to the regional
        /// settings do not alter its decimal or group separators.
        /// </summary>
        private IFormatProvider USFormat = new CultureInfo("en-US", false).NumberFormat;

        #endregion


        #region Mohid layers and popups

        /// <summary>
        /// Filled by createKMLWorld from a worker thread. The list must exist before
        /// loadInitialWorld runs, or the Add call there throws.
        /// </summary>
        public List<Galretor.Maps.Base.Layers.StaticTopologyLayer> coastLayers;

        #region Wold
        /// <summary>
        /// The KML folder is resolved against the process's current working directory, so it
        /// depends on where the application was started from.
        /// </summary>
        private void loadInitialWorld()
        {
            //Read Path where coast line .kml can be found
            string path = Path.Combine(Directory.GetCurrentDirectory(), "TempFiles\\World");
            string pathEu = Path.Combine(path, "europe.kml");
            string pathAf = Path.Combine(path, "africa.kml");

            // Only the Europe path is passed to a thread. It goes in as the thread's object
            // argument, and createKMLWorld casts it back to string.
            new Thread(createKMLWorld).Start(pathEu);
        }

        /// <summary>
        /// Runs on a worker thread. LoadingFile stays true until the layer has been enabled and
        /// passed to AddLayer. Invoke is synchronous, so LoadingFile is cleared only after the UI-thread
        /// work has finished.
        /// </summary>
        private void createKMLWorld(object filePath)
        {
            LoadingFile = true;

            string path = (string)filePath;

            KMLProvider koProvider = new KMLProvider();
            // The provider and the layer below are both pointed at the same KML path.
            koProvider.UpdateProviderSource(path);

            ConstantColors colorProvider = new ConstantColors(Color.LightGray);

            //Build the layer to show
            Galretor.Maps.Base.Layers.StaticTopologyLayer layer = new Galretor.Maps.Base.Layers.StaticTopologyLayer();
            // The name is the file name without extension, e.g. "europe" for europe.kml.
            layer.LayerName = Path.GetFileNameWithoutExtension(path);
            layer.Provider = koProvider;
            layer.UpdateProvider(path);
            layer.ColorProvider = colorProvider;
            layer.Visible = true;

            coastLayers.Add(layer);

            // Enabling the layer and calling AddLayer happen on the UI dispatcher's thread when it has
            // one. Otherwise they run on this worker thread.
            if (uiDispatcher.Thread != null)
            {
                Dispatcher.FromThread(uiDispatcher.Thread).Invoke(new MethodInvoker(
                                            delegate()
                                            {
                                                // Enabled is set before AddLayer so receivers always
                                                // get a layer that is already enabled.
                                                layer.Enabled = true;
                                                if (AddLayer != null)
                                                    AddLayer(layer);
                                            }));
            }
            else
            {
                layer.Enabled = true;
                if (AddLayer != null)
                    AddLayer(layer);
               
            }

            LoadingFile = false;
        }
        #endregion

        /// <summary>
        /// Each spill in ProjectSpills gives one source layer and one SimulationGroup. The geometry
        /// branch is chosen first by SpillType and then by SpillGeometryType. Every entity ends up
        /// in the same projected coordinates.
        /// </summary>
        public void loadProjectSpills()
        {
            List<LagrangeanSimulation> lagSimulations;
            Galretor.Maps.Base.Layers.StaticTopologyLayer sourceLayer;

            foreach (var spill in ProjectSpills)
            {
                // Lagrangean simulations are matched to the spill by EventID. A spill with no
                // match still gets its group and source layer, with no simulation containers.
                lagSimulations = DataManager.Current.Simulations.LagrangeanSimulations.Where(s => s.SpillObj.EventID == spill.ContainedEvent.EventID).ToList();

                sourceLayer = new Galretor.Maps.Base.Layers.StaticTopologyLayer();

                sourceLayer.LayerName = spill.ContainedEvent.EventName;
                // The layer carries the event's ID as well as its name, so it can be matched back
                // to its spill.
                sourceLayer.LayerID = spill.ContainedEvent.EventID;

                //Draw the spill source
                if (spill.ContainedEvent.SpillType.Equals("Observed"))
                {
                    //OBSERVED event always have poligons (Lattlong)
                    foreach (var spillPoly in spill.Spills)
                    {
                        SpillEventPolygon poligon = spillPoly;
                        LinearPath aux = new LinearPath(getSpillPoligonGeometry(poligon.Geometry));
                        Mesh MeshPoli = PolygonBulder.Current.BuildPolygon(aux, null);
                        // A null mesh is skipped, so a polygon that cannot be built adds no entity
                        // and no error.
                        if (MeshPoli != null)
                            sourceLayer.Entities.Add(MeshPoli);

                    }
                }
                else //MODELLED EVENT
                {

                    // "mod_pol" draws each observation as a filled polygon, "mod_mpt" as separate
                    // points, and any other value as one source point per observation.
                    if (spill.ContainedEvent.SpillGeometryType.Equals("mod_pol"))
                    {
                        foreach (var spillPoly in spill.Spills)
                        {
                            SpillEventPolygon poligon = spillPoly;
                            // Geometry holds "lon lat" pairs separated by ';'. E.g. "-9.1
                            // 38.7;-9.2 38.8;" gives two points, because the empty part after the
                            // trailing ';' is skipped.
                            string[] parts = poligon.Geometry.Split(';');
                            List<LatLonPoint> points = new List<LatLonPoint>();
                            foreach (var part in parts)
                            {
                                if (!String.IsNullOrEmpty(part))
                                {
                                    string[] coord = part.Split(' ');
                                    // The first token is longitude and the second latitude;
                                    // swapping them would place the polygon elsewhere.
                                    points.Add(new LatLonPoint() { Longitude = Convert.ToDouble(coord[0]), Latitude = Convert.ToDouble(coord[1]) });
                                }
                            }
                            LinearPath aux = new LinearPath(getSpillPoligonGeometry(points));
                            Mesh MeshPoli = PolygonBulder.Current.BuildPolygon(aux, null);

                            if (MeshPoli != null)
                                sourceLayer.Entities.Add(MeshPoli);
                        }
                    }
                    else if (spill.ContainedEvent.SpillGeometryType.Equals("mod_mpt"))
                    {
                        foreach (var spillPoly in spill.Spills)
                        {
                            SpillEventPolygon poligon = spillPoly;
                            // Same "lon lat;lon lat" format as the polygon branch, but here each
                            // point is drawn on its own instead of being joined.
                            string[] parts = poligon.Geometry.Split(';');
                            List<LatLonPoint> points = new List<LatLonPoint>();
                            foreach (var part in parts)
                            {
                                if (!String.IsNullOrEmpty(part))
                                {
                                    string[] coord = part.Split(' ');
                                    points.Add(new LatLonPoint() { Longitude = Convert.ToDouble(coord[0]), Latitude = Convert.ToDouble(coord[1]) });
                                }
                            }

                            foreach (var point in points)
                            {
                                // Points go from WGS84 to the map's metres (NAD83_W9comp, as the import
                                // draws them) so they share the projected coordinates of the other map
                                // entities. The 5 is the point size.
                                CoordTrans.point auxP = coordtrans.Convert(point.Longitude, point.Latitude, CoordTrans.Conversions.wgs84, CoordTrans.Conversions.NAD83_W9comp);
                                Point2D aux = new Point2D(auxP.rect.x, auxP.rect.y);
                                devDept.Eyeshot.Entities.Point vip = new devDept.Eyeshot.Entities.Point(aux, 5);
                                sourceLayer.Entities.Add(vip);
                            }

                            
                        }
                    }
                    else
                    {
                        // In this branch each observation's Geometry is one "lon lat" pair; an
                        // empty or null Geometry adds nothing.
                        foreach (var spillPoly in spill.Spills)
                        {
                            SpillEventPolygon poligon = spillPoly;
                            if (!String.IsNullOrEmpty(poligon.Geometry))
                            {
                                // E.g. "-9.1 38.7" gives Longitude -9.1 and Latitude 38.7.
                                string[] parts = poligon.Geometry.Split(' ');
                                LatLonPoint sourcePoint = new LatLonPoint() { Longitude = Convert.ToDouble(parts[0]), Latitude = Convert.ToDouble(parts[1]) };
                                
                                // Same WGS84 to NAD83_W9comp conversion and point size as the
                                // multipoint branch, so single sources line up with the other
                                // entities.
                                CoordTrans.point aux = coordtrans.Convert(sourcePoint.Longitude, sourcePoint.Latitude, CoordTrans.Conversions.wgs84, CoordTrans.Conversions.NAD83_W9comp);
                                Point2D pointIN = new Point2D(aux.rect.x, aux.rect.y);
                                devDept.Eyeshot.Entities.Point vip = new devDept.Eyeshot.Entities.Point(pointIN, 5);
                                sourceLayer.Entities.Add(vip);
                            }
                        }
                        //POINT
                    }
                }

                // One group per spill holds the source layer and, after the loop below, one
                // container per matching simulation.
                SimulationGroup sim = new SimulationGroup();
                sim.SpillSource = sourceLayer;
                //Draw the envelope

                foreach (var simu in lagSimulations)
                {

                    SimulationContainer sima = new SimulationContainer(simu);
                    sima.ShowLayerSelecters = System.Windows.Visibility.Visible;
                    Galretor.Maps.Base.Layers.ILayer pointres, polyres, trajres;

                    // All three result layers come from the same results file; the second argument
                    // names each layer.
                    pointres = readLagPointResults(simu.PathResultsFile, "Point cloud");
                    polyres = readLagPoligonResults(simu.PathResultsFile, "Envelopes");
                    trajres = readLagTrajectoryResults(simu.PathResultsFile, "Trajectory");


                   
                    // Scalar layers are built and the layer selectors shown only when point or
                    // envelope results exist. Otherwise the selectors are collapsed and nothing
                    // from this simulation is passed to AddLayer.
                    if (pointres != null || polyres != null)
                    {

                        string concentrationFileName = @"Results/spill/Data_2D/OilConcentration_2D/OilConcentration_2D";
                        // The second argument is the path of the dataset inside the results file.
                        // The colour range runs from 0 to 190 for concentration and from 0 to 1
                        // for thickness below; values outside it fall at the scale's ends.
                        ILayer conLayer = createScalarLayer("Concentration", concentrationFileName, simu.PathResultsFile, 0, 190);

                        string thicknessFileName = @"Results/spill/Data_2D/Thickness_2D/Thickness_2D";
                        ILayer thkLayer = createScalarLayer("Thickness", thicknessFileName, simu.PathResultsFile, 0, 1);

                        // Order in Results is trajectory, point cloud, envelopes, concentration,
                        // thickness. The same order is used for the AddLayer calls below.
                        sima.Results.Add(trajres);
                        sima.Results.Add(pointres);
                        sima.Results.Add(polyres);
                        sima.Results.Add(conLayer);
                        sima.Results.Add(thkLayer);

                        // AddLayer is checked once, so either all five layers are passed on or
                        // none are.
                        if (AddLayer != null)
                        {
                            AddLayer(trajres);
                            AddLayer(pointres);
                            AddLayer(polyres);                           
                            AddLayer(conLayer);
                            AddLayer(thkLayer);
                        }
                        
                    }
                    else
                    {
                        // Without point or envelope results the container has no Results entries
                        // and its selectors are hidden.
                        sima.ShowLayerSelecters = System.Windows.Visibility.Collapsed;
                    }
                    sim.Simulations.Add(sima);
                }
                // The group is added even when none of its simulations produced results.
                Simulations.Add(sim);
                

                // The source layer starts disabled. It is passed to AddLayer after all of its simulation
                // layers.
                sourceLayer.Enabled = false;
                if (AddLayer != null)
                    AddLayer(sourceLayer);
            }

        }

        /// <summary>
        /// Publishes a freshly drawn area as a new observed event. The event and its single polygon
        /// share one timestamp, DateTime.Now, and NumberObservations is 1. The observer argument is
        /// the literal "Observer", and the selected oil's OildName is passed as the last argument.
        /// </summary>
        private void createSPillRunPopup_PublishPolygonWFS(OilSimulationArea obj)
        {
            SpillEvent evento = new SpillEvent();
            evento.FirstObservationDate = DateTime.Now;
            evento.NumberObservations = 1;
            evento.EventName = obj.SpillName;

            SpillEventPolygon aux = new SpillEventPolygon();
            aux.ObservationTime = evento.FirstObservationDate;
            aux.Geometry = obj.SpillPoligon;
            aux.Volume = obj.SpillVolume;
            aux.SpillName = obj.SpillName;

            wfs.InsertSpillEvent(evento, aux, "Observer", obj.SelectedOIl.OildName);
        }

        /// <summary>
        /// Builds a disabled vector field layer drawn with black arrows of fixed size. Its data
        /// comes from a Mohid HDF vector provider loaded from origin.
        /// </summary>
        public Galretor.Maps.Base.Layers.ILayer createVectorLayer(string layerName, string displayProperty, string origin, double size, int step)
        {
            Galretor.Maps.Base.Layers.FieldLayers.VectorFieldLayer vLayer = new VectorFieldLayer();

            // Case-sensitive substring test: "Wind Velocity" gets wind arrows, while "Currents" or
            // "wind" get simple vector arrows.
            if (layerName.Contains("Wind"))
                vLayer.ArrowType = ArrowType.Wind;
            else
                vLayer.ArrowType = ArrowType.VectorSimple;

            // With FixedSize set, arrows use the fixed 30 by 15 scale.
            vLayer.FixedSize = true;
            vLayer.ScaleX = 30;
            vLayer.ScaleY = 15;

            vLayer.LayerName = layerName;
            vLayer.DisplayProperty = displayProperty;
            ConstantColors colorProvider = new ConstantColors(Color.Black);
            vLayer.ColorProvider = colorProvider;

            // Fill and line colour both take the provider's single colour, and byLayer colours the
            // whole layer with it.
            vLayer.Color = colorProvider.MainColor;

            vLayer.ColorMethod = colorMethodType.byLayer;

            vLayer.LineColor = colorProvider.MainColor;

            VectorFieldProviderMohidHDF dp = new VectorFieldProviderMohidHDF();
            vLayer.SetProvider(dp);
            vLayer.UpdateProvider(origin);

            vLayer.SetDisplayDate(null);

            // The same step is applied along both X and Y.
            vLayer.StepX = step;
            vLayer.StepY = step;

            vLayer.Enabled = false;

            return vLayer;

        }

        /// <summary>
        /// Builds a disabled scalar layer of the bilinear no-land kind. Its values are coloured
        /// with the "MOHID Rainbow" scale stretched over minValue..maxValue. UseLogScale is not set
        /// here, so it keeps whatever the dispenser's blend carries.
        /// </summary>
        public Galretor.Maps.Base.Layers.ILayer createBilinearScalarLayer(string layerName, string displayProperty, string origin, double minValue, double maxValue)
        {
            ScalarFieldLayerBilinearInterpolatedNoLand sLayer = new ScalarFieldLayerBilinearInterpolatedNoLand();
            sLayer.DisplayProperty = displayProperty;

            // The returned blend is changed in place by the next lines; the range is set before
            // the blend is given to the layer.
            ColorBlend CoBle = ColorBlendDispenser.Current.GetScaleByName("MOHID Rainbow");
            CoBle.MinValue = minValue;
            CoBle.MaxValue = maxValue;

            sLayer.ColorProvider = CoBle;
            sLayer.ColorMethod = colorMethodType.byLayer;

            HDFScalarFieldProvider sProvider = new HDFScalarFieldProvider();
            // The layer's provider comes from this call, which names it by assembly and full type
            // name, and is then loaded from origin.
            sLayer.BuildProvider("Galretor.Maps.Base", "Galretor.Maps.Base.Providers.TimeProviders.Fields.HDFScalarFieldProvider");

            sLayer.UpdateProvider(origin);

            sLayer.SetDisplayDate(null);
            sLayer.LayerName = layerName;
            sLayer.Enabled = false;

            return sLayer;
        }

        /// <summary>
        /// Same as createBilinearScalarLayer except for the layer class and an explicit linear
        /// colour scale. loadProjectSpills uses it for concentration and thickness.
        /// </summary>
        public Galretor.Maps.Base.Layers.ILayer createScalarLayer(string layerName, string displayProperty, string origin, double minValue, double maxValue)
        {
            ScalarFieldLayerInterpolatedNoLand sLayer = new ScalarFieldLayerInterpolatedNoLand();
            sLayer.DisplayProperty = displayProperty;

            ColorBlend CoBle = ColorBlendDispenser.Current.GetScaleByName("MOHID Rainbow");
            CoBle.MinValue = minValue;
            CoBle.MaxValue = maxValue;
            CoBle.UseLogScale = false;

            sLayer.ColorProvider = CoBle;
            sLayer.ColorMethod = colorMethodType.byLayer;

            HDFScalarFieldProvider sProvider = new HDFScalarFieldProvider();
            sLayer.BuildProvider("Galretor.Maps.Base", "Galretor.Maps.Base.Providers.TimeProviders.Fields.HDFScalarFieldProvider");

            sLayer.UpdateProvider(origin);

            sLayer.SetDisplayDate(null);
            sLayer.LayerName = layerName;
            sLayer.Enabled = false;

            return sLayer;
        }

        /// <summary>
        /// Same as createScalarLayer but with UseLogScale true, so colours are spread over the
        /// logarithm of values between minValue and maxValue.
        /// </summary>
        public Galretor.Maps.Base.Layers.ILayer createScalarLayerLogScale(string layerName, string displayProperty, string origin, double minValue, double maxValue)
        {
            ScalarFieldLayerInterpolatedNoLand sLayer = new ScalarFieldLayerInterpolatedNoLand();
            sLayer.DisplayProperty = displayProperty;

            ColorBlend CoBle = ColorBlendDispenser.Current.GetScaleByName("MOHID Rainbow");
            CoBle.MinValue = minValue;
            CoBle.MaxValue = maxValue;
            CoBle.UseLogScale = true;

            sLayer.ColorProvider = CoBle;
            sLayer.ColorMethod = colorMethodType.byLayer;

            HDFScalarFieldProvider sProvider = new HDFScalarFieldProvider();
            sLayer.BuildProvider("Galretor.Maps.Base", "Galretor.Maps.Base.Providers.TimeProviders.Fields.HDFScalarFieldProvider");

            sLayer.UpdateProvider(origin);

            sLayer.SetDisplayDate(null);
            sLayer.LayerName = layerName;
            sLayer.Enabled = false;

            return sLayer;
        }

        /// <summary>
        /// Builds a disabled ScalarFieldPointLayer with the same provider, colour scale and range
        /// handling as the scalar layers; UseLogScale is not set here.
        /// </summary>
        public Galretor.Maps.Base.Layers.ILayer createPointLayer(string layerName, string displayProperty, string origin, double minValue, double maxValue)
        {
            ScalarFieldPointLayer sLayer = new ScalarFieldPointLayer();
            sLayer.DisplayProperty = displayProperty;

            ColorBlend CoBle = ColorBlendDispenser.Current.GetScaleByName("MOHID Rainbow");
            CoBle.MinValue = minValue;
            CoBle.MaxValue = maxValue;

            sLayer.ColorProvider = CoBle;
            sLayer.ColorMethod = colorMethodType.byLayer;

            HDFScalarFieldProvider sProvider = new HDFScalarFieldProvider();
            sLayer.BuildProvider("Galretor.Maps.Base", "Galretor.Maps.Base.Providers.TimeProviders.Fields.HDFScalarFieldProvider");

            sLayer.UpdateProvider(origin);

            sLayer.SetDisplayDate(null);
            sLayer.LayerName = layerName;
            sLayer.Enabled = false;

            return sLayer;
        }

        #endregion

        #region Command Implementations

        /// <summary>
        /// Command handler: the argument is ignored and pan mode is requested with true.
        /// </summary>
        private void setNavMode(object obj)
        {
            if (setMapPanMode != null)
                setMapPanMode(true);
        }

        /// <summary>
        /// Command handler: the argument is ignored and zoom mode is requested with true.
        /// </summary>
        private void setZoomMode(object obj)
        {
            if (setMapZoomMode != null)
                setMapZoomMode(true);
        }

        /// <summary>
        /// Command handler: the argument is ignored and zoom-box mode is requested with true.
        /// </summary>
        private void setZoomBoxMode(object obj)
        {
            if (setMapZoomBoxMode != null)
                setMapZoomBoxMode(true);
        }

        #region Spills Popup

        /// <summary>
        /// Loading is set and the fetch started before the dialog opens, because
        /// ShowLockedScreenDialog blocks until the popup closes. loadSpillEvents clears Loading
        /// when both lists arrive or the fetch fails.
        /// </summary>
        private void checkSpills(object obj)
        {
            try
            {
                Loading = true;

                new Thread(loadSpillEvents).Start();

                Nullable<bool> result = Dialogs.Current.ShowLockedScreenDialog(spillPopUp);

            }
            catch (Exception e)
            {
                // Only failures from starting the thread or showing the dialog land here. Failures
                // inside loadSpillEvents are caught on its own thread.
                Dialogs.Create().ShowMessage(e.Message, "Error!");
            }
        }

        /// <summary>
        /// Runs on a worker thread. Loading is cleared after both the observed and the modelled
        /// lists have been assigned, or when the fetch fails; the lists then stay as they were.
        /// </summary>
        private void loadSpillEvents()
        {
            try
            {
                // Observed events are fetched and assigned first. If that fetch throws, the
                // modelled fetch is not attempted; if only the modelled fetch throws, the new
                // observed list stays assigned.
                ObservedSpillEvents = wfs.GetObservedSpillEvents().ToList();
                ModelledSpillEvents = wfs.GetModelledSpillEvents().ToList();
            }
            catch (Exception)
            {
            }
            finally
            {
                Loading = false;
            }
        }
        #endregion

        #region Simulation publish results popups
        /// <summary>
        /// Spills is refilled with one envelope per result date, e.g. 4 dates give 4 entries, and
        /// the dialog receives that list. Only an explicit true result publishes; cancelling or
        /// closing does nothing.
        /// </summary>
        private void publishWFS(object obj)
        {
            // The results go into a copy of the spill's binder, which this local stands for below: the
            // project's own spill, saved with the project, keeps its geometry.
            SpillEventBinder CurrentSpillEvent = new SpillEventBinder { ContainedEvent = this.CurrentSpillEvent.ContainedEvent, Observer = this.CurrentSpillEvent.Observer, Type = this.CurrentSpillEvent.Type };
            // The converter reads the current simulation's results file and supplies the dates and
            // per-date geometry and volume.
            LagSpillConverter cter = new LagSpillConverter(CurrentSimulation.PathResultsFile);

            List<DateTime> resultDates = cter.GetDates();
            // Each result date gives one polygon entry carrying that date, the envelope geometry
            // and the volume at that time.
            CurrentSpillEvent.Spills = resultDates.Select(t => new SpillEventPolygon { Geometry = cter.GetPolygon(t), ObservationTime = t, Volume = cter.GetVolume(t) }).ToList();

            PublishResults p = new PublishResults("WFS");
            p.CurrentSpillEvent = CurrentSpillEvent;
            Nullable<bool> result = Dialogs.Current.ShowLockedScreenDialog(p);

            if (result.HasValue && result.Value)
            {
                List<DateTime> selectedDates = p.SelectedDates;

                // Only entries whose time is among the dialog's selected dates remain. E.g. 4
                // dates with 2 selected leave 2 entries, so 2 inserts follow.
                CurrentSpillEvent.Spills.RemoveAll(s => !selectedDates.Contains(s.ObservationTime));

                //Create and save the new spill observation
                foreach (SpillEventPolygon spill in CurrentSpillEvent.Spills)
                {
                    // One insert per remaining date, each with the copied event, observer and
                    // type.
                    wfs.InsertSpillEvent(CurrentSpillEvent.ContainedEvent, spill, CurrentSpillEvent.Observer, CurrentSpillEvent.Type);
                
                }

            }
        }

        /// <summary>
        /// Same as publishWFS, but it prepares both polygon and point lists with one entry per
        /// result date.
        /// </summary>
        private void publishToShape(object obj)
        {
            // The results go into a copy of the spill's binder, which this local stands for below: the
            // project's own spill, saved with the project, keeps its geometry.
            SpillEventBinder CurrentSpillEvent = new SpillEventBinder { ContainedEvent = this.CurrentSpillEvent.ContainedEvent, Observer = this.CurrentSpillEvent.Observer, Type = this.CurrentSpillEvent.Type };
            // Reads the same results file as publishWFS; the string passed to PublishResults below
            // is "Shape" instead of "WFS".
            LagSpillConverter cter = new LagSpillConverter(CurrentSimulation.PathResultsFile);

            List<DateTime> resultDates = cter.GetDates();
            CurrentSpillEvent.Spills = resultDates.Select(t => new SpillEventPolygon { Geometry = cter.GetPolygon(t), ObservationTime = t, Volume = cter.GetVolume(t) }).ToList();
            // Each result date also gives a point entry with that date's points and thickness, so
            // both lists have the same length and dates.
            CurrentSpillEvent.SpillsPoints = resultDates.Select(t => new SpillEventPoint { Points = cter.GetPoint(t), ObservationTime = t, Thickness = cter.GetThickness(t) }).ToList();

            PublishResults p = new PublishResults("Shape");
            p.CurrentSpillEvent = CurrentSpillEvent;
            Nullable<bool> result = Dialogs.Current.ShowLockedScreenDialog(p);

            if (result.HasValue && result.Value)
            {
                List<DateTime> selectedDates = p.SelectedDates;

                CurrentSpillEvent.Spills.RemoveAll(s => !selectedDates.Contains(s.ObservationTime));
                // Both lists are filtered by the same selected dates, so polygons and points stay
                // matched date for date.
                CurrentSpillEvent.SpillsPoints.RemoveAll(s => !selectedDates.Contains(s.ObservationTime));

                // The target file comes from the dialog, and the creator works on the filtered
                // copy of the binder.
                ShapeFileCreator creator = new ShapeFileCreator(p.FileToSave, CurrentSpillEvent);
                // MultipleFiles picks the Multi or Single variant for both polygons and points.
                // Polygons are written before points in either case.
                if (p.MultipleFiles)
                {
                    creator.CreatePolygonShapefileMulti();
                    creator.CreatePointShapefileMulti();
                }
                else
                {
                    creator.CreatePolygonShapefileSingle();
                    creator.CreatePointShapefileSingle();
                }


            }
        }

        #endregion

        #endregion
    }
}
