/*
 * Builds oil spill simulation runs from three starting points: a polygon drawn on the map, a
 * clicked map point or a rerun of a point spill, and the spill event that is currently selected.
 * Each path fills a simulation object with defaults, opens a modal setup dialog bound to it, and
 * checks the spill area against the run window. If the dialog is accepted, it snaps the model
 * times to whole hours, subscribes a completion handler, hands the run to DataManager and places a
 * SimulationContainer in a SimulationGroup held in Simulations. The completion handlers run on
 * uiDispatcher, record the result, read it into the group, set FinishedGroup and raise
 * simulationFinished. The paths share CurrentSpillEvent, CurrentSimulation, Simulations,
 * ProjectSpills and the DisplayDate, MinDate and MaxDate values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using ValroDor.Oil.Domain;
using ValroDor.TimeSeries.Domain;
using Galretor.MohidHandler.MohidObjects;
using CoordTrans;
using Galretor.Maps.Base.Layers;
using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
using ValroDor.Client.WPF.CommonDialogs;
using devDept.Geometry;
using devDept.Eyeshot.Entities;
using WFSBrowser;
using Galretor.Maps.Base.Geometries;
using Galretor.Utilities.Geometry;
using ValroDor.Controls.WPF.EmissionSimulation.PopUps;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    public partial class IViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Takes the bounding box of the points from their smallest and largest X and Y, turns it
        /// and the document corners into cells with TwoPointsToCell, and returns whether
        /// CellIntersectCell reports an overlap. For example, points (1,5) and (3,2) give the box
        /// (1,2) to (3,5). If the list is empty, the nullable Min and Max return null and .Value
        /// throws.
        /// </summary>
        bool IsAreaInsersected(Galretor.Utilities.DataStructures.Point documentLowerLeft, Galretor.Utilities.DataStructures.Point documentUpperRight, List<Galretor.Utilities.DataStructures.Point> points)
        {
            FortranGeometry fg = new FortranGeometry();
            var areaX = points.Min(x=>x.X);
            var areaXMax = points.Max(x=>x.X);
            var areaY = points.Min(y => y.Y);
            var areaYMax = points.Max(y => y.Y);

            var xOrdered = points.OrderBy(x => x.X);
            var yOrdered = points.OrderBy(y => y.Y);

            var simulationArea = fg.TwoPointsToCell(areaX.Value, areaY.Value, areaXMax.Value, areaYMax.Value);
            var mohidArea = fg.TwoPointsToCell(documentLowerLeft.X.Value, documentLowerLeft.Y.Value, documentUpperRight.X.Value, documentUpperRight.Y.Value);
            return fg.CellIntersectCell(simulationArea, fg.TwoPointsToCell(documentLowerLeft.X.Value, documentLowerLeft.Y.Value, documentUpperRight.X.Value, documentUpperRight.Y.Value));
        }

        /// <summary>
        /// True only when the run window lies fully inside the document window, with both ends
        /// inclusive. For a document covering 00:00–12:00, a run from 01:00 to 12:00 passes, but
        /// one that ends at 12:30 fails.
        /// </summary>
        bool IsTimeInside(DateTime documentStartDate, DateTime documentEndDate, DateTime start, DateTime end)
        {
            return documentStartDate <= start && documentEndDate >= end;

        }

        /// <summary>
        /// Raises DrawPolygon with true when it has a subscriber, and does nothing otherwise.
        /// </summary>
        void newCreatePolygonDischarge(object obj)
        {
            if(DrawPolygon != null)
                DrawPolygon(true);
        }

        /// <summary>
        /// Called with the drawn polygon as a string. A new CreateSpillRun dialog is made on each
        /// call, so the PublishPolygonWFS handler is attached to that dialog only.
        /// </summary>
        void drawPolygon(object obj)
        {
            createSPillRunPopup = new CreateSpillRun();
            createSPillRunPopup.PublishPolygonWFS += new Action<OilSimulationArea>(createSPillRunPopup_PublishPolygonWFS);
            // The default name numbers spills from the group count. With 2 groups in Simulations
            // the spill is named "New Spill 3".
            int count = Simulations.Count + 1;

            OilSimulationArea areaSimulation = new OilSimulationArea();


            // Without a DisplayDate, the start falls back to the current time. Without a MaxDate,
            // the end does the same.
            if (DisplayDate.HasValue)
                areaSimulation.ModelStartTime = DisplayDate.Value;
            else
                areaSimulation.ModelStartTime = DateTime.Now;

            if (MaxDate.HasValue)
                areaSimulation.ModelEndTime = MaxDate.Value;
            else
                areaSimulation.ModelEndTime = DateTime.Now;



            areaSimulation.SpillName = "New Spill " + count;
            areaSimulation.Name = "Simulation for " + areaSimulation.SpillName;
            // obj must be a string. Any other type makes the cast throw.
            areaSimulation.SpillPoligon = (string)obj;
            areaSimulation.SpillPoints = getSpillPoligonGeometryGmap((string)obj);
            // A starting volume that the dialog binds to the same object and can change.
            areaSimulation.SpillVolume = 10000;
            // The "Spill_Drawed_" prefix is shared with the event ID set later. The completion
            // handler finds the group by this GroupID.
            areaSimulation.GroupID = "Spill_Drawed_" + areaSimulation.SpillName;
            areaSimulation.ClockStartTime = DateTime.Now;


            areaSimulation.Bathymetry = new List<String>();
            areaSimulation.SalinityTemperatue = new List<String>();
            areaSimulation.Currents = new List<String>();
            areaSimulation.Waves = new List<String>();
            areaSimulation.Winds = new List<String>();

            // StartBindings reads MinDate.Value, so MinDate must have a value before that call.
            if (MinDate.HasValue == false)
                MinDate = DateTime.Now;

            createSPillRunPopup.StartBindings(OilDescriptions, areaSimulation, MinDate.Value);

            createSPillRunPopup.SpSpillNameVis = Visibility.Visible;

            List<Galretor.Utilities.DataStructures.Point> points = new List<Galretor.Utilities.DataStructures.Point>();
            // Each geometry entry gives its first element as X and its second as Y for the
            // intersection check.
            points = areaSimulation.SpillPoints.Select(p => new Galretor.Utilities.DataStructures.Point(p.ElementAt(0), p.ElementAt(1))).ToList();

            // DisplayDate and MaxDate are set after the model times were chosen. This only affects
            // the window passed to VerifyAreaIntersected and later runs.
            if (DisplayDate.HasValue == false)
            {
                DisplayDate = DateTime.Now;
                MaxDate = DateTime.Now;
            }

            // MaxDate can still be null here when DisplayDate had a value and MaxDate did not, so
            // the run's end time is used instead.
            VerifyAreaIntersected(points, DisplayDate.Value, MaxDate ?? areaSimulation.ModelEndTime);

            // The dialog is given the view model's own collections, not copies, so anything it
            // changes shows up here too.
            createSPillRunPopup.BathymetryRunFiles = BathymetryRunFiles;
            createSPillRunPopup.CurrentsRunFiles = CurrentsRunFiles;
            createSPillRunPopup.SalinTempRunFiles = SalinTempRunFiles;
            createSPillRunPopup.WindRunFiles = WindRunFiles;
            createSPillRunPopup.WavesRunFiles = WavesRunFiles;
            createSPillRunPopup.Layers = Layers;

            // result.Value throws if the dialog returns null. Only true continues to create the
            // run; false takes the cancel branch.
            bool? result = Dialogs.Current.ShowLockedScreenDialog(createSPillRunPopup);
            var mapslayer = new StaticTopologyLayer();
            if (result.Value == true)
            {
                areaSimulation.Radius = createSPillRunPopup.Radius;
                areaSimulation.DeltaT = createSPillRunPopup.DeltaT;
                areaSimulation.GridX = createSPillRunPopup.GridX;
                areaSimulation.GridY = createSPillRunPopup.GridY;
                // One resolution value from the dialog sets both DeltaX and DeltaY.
                areaSimulation.DeltaX = areaSimulation.DeltaY = createSPillRunPopup.SpatialResolution;
                RigthPanelMinimized = false;
                SimLayersSelected = true;
                this.OnPropertyChanged("SimLayersSelected");
                // Divided by 100 once per accepted run, so 300 becomes 3.
                areaSimulation.WindCoef = areaSimulation.WindCoef / 100;

                WFSBrowser.SpillEvent newEvent = new WFSBrowser.SpillEvent();
                newEvent.FirstObservationDate = DateTime.Now;
                newEvent.NumberObservations = 1;
                newEvent.EventName = areaSimulation.SpillName;
                // The event ID equals the GroupID. This ties the saved event, its map layer and
                // the simulation group together.
                newEvent.EventID = "Spill_Drawed_" + areaSimulation.SpillName;
                // Typed as the WFS types them, so loadProjectSpills redraws the saved spill at the next start.
                newEvent.SpillType = "Observed";
                newEvent.SpillGeometryType = "obs_pol";
                areaSimulation.SpillObj = newEvent;

                // The one observation of the drawn spill, holding the polygon string and the
                // volume as they stand after the dialog.
                WFSBrowser.SpillEventPolygon spillE = new WFSBrowser.SpillEventPolygon();
                spillE.ObservationTime = DateTime.Now;
                spillE.Geometry = areaSimulation.SpillPoligon;
                spillE.Volume = areaSimulation.SpillVolume;
                spillE.SpillName = areaSimulation.SpillName;

                // Recomputed after the dialog, which showed the spill name field, so the ID
                // follows the current name.
                areaSimulation.GroupID = "Spill_Drawed_" + areaSimulation.SpillName;
                IList<WFSBrowser.SpillEventPolygon> spillList = new List<WFSBrowser.SpillEventPolygon>();

                
                spillList.Add(spillE);

                // The binder becomes the current event and is added both to ProjectSpills and to
                // DataManager's CreatedPolygonSpills. SaveDataSources below persists it.
                SpillEventBinder spillBinder = new SpillEventBinder(newEvent, spillList);
                this.CurrentSpillEvent = spillBinder;
                this.CurrentSimulation = areaSimulation;

                ProjectSpills.Add(spillBinder);
                DataManager.Current.Data.CreatedPolygonSpills.Add(spillBinder);

                mapslayer = new StaticTopologyLayer();
                mapslayer.LayerName = areaSimulation.SpillName;
                mapslayer.LayerID = spillBinder.ContainedEvent.EventID;

                // Each observation's geometry becomes a LinearPath and then a polygon entity. When
                // BuildPolygon returns null, that polygon is left off the layer.
                foreach (WFSBrowser.SpillEventPolygon sPol in spillList)
                {
                    LinearPath path = new LinearPath(getSpillPoligonGeometry(sPol.Geometry));

                    var polygon = PolygonBulder.Current.BuildPolygon(path, null);
                    if (polygon != null)
                        mapslayer.Entities.Add(polygon);

                }

                // The layer starts disabled. Its group is added to Simulations before the run
                // exists, so the container is added to this same group object later.
                mapslayer.Enabled = false;
                var group = new SimulationGroup();
                group.SpillSource = mapslayer;
                Simulations.Add(group);
                DataManager.Current.SaveDataSources();


                // A backtracking run swaps the window so it runs from MinDate up to the chosen
                // start. With a start of 10:00 and a MinDate of 06:00, the run goes from 06:00 to
                // 10:00.
                if (areaSimulation.IsBacktrackingRun == true)
                {
                    var modelstart = areaSimulation.ModelStartTime;
                    areaSimulation.ModelStartTime = MinDate.Value;
                    areaSimulation.ModelEndTime = modelstart;
                }

                // A start with minutes is rounded up to the next whole hour, so 10:20 becomes
                // 11:00. A start such as 10:00:30 has minute 0 and is left as it is.
                if (areaSimulation.ModelStartTime.Minute > 0)
                {
                    DateTime date = areaSimulation.ModelStartTime;
                    date = date.AddHours(1);
                    areaSimulation.ModelStartTime = (new DateTime(date.Year, date.Month, date.Day, date.Hour, 0, 0));
                }

                // The end is cut down to the whole hour, so 15:45 becomes 15:00. Seconds and
                // milliseconds are dropped as well.
                areaSimulation.ModelEndTime = new DateTime(areaSimulation.ModelEndTime.Year, areaSimulation.ModelEndTime.Month, areaSimulation.ModelEndTime.Day, areaSimulation.ModelEndTime.Hour, 0, 0);

                // The handler is attached before CreateSimulation so that it is already in place
                // when the run completes.
                areaSimulation.CompletedRun += new Action<LagrangeanSimulation>(createdPolygonSimulation_CompletedRun);
                DataManager.Current.CreateSimulation(areaSimulation);
                var container = new SimulationContainer(areaSimulation);

                // The group takes the run's GroupID, which is the key
                // createdPolygonSimulation_CompletedRun uses to find it.
                group.GroupID = areaSimulation.GroupID;
                group.SpillSource = mapslayer;
                group.SimulationSelected += new Action<SimulationContainer>(grp_SimulationSelected);
                group.Simulations.Add(container);

                group.CurrentSimulation = container;

                // Hides the name field again and signals that drawing is finished.
                createSPillRunPopup.SpSpillNameVis = Visibility.Collapsed;
                if (FinishedDrawing != null)
                    FinishedDrawing(true);
            }

            else
            {
                // On cancel nothing is created. The drawn shape is reported finished and
                // RemoveEntity is raised.
                createSPillRunPopup.SpSpillNameVis = Visibility.Collapsed;
                if (FinishedDrawing != null)
                    FinishedDrawing(true);
                if (RemoveEntity != null)
                    RemoveEntity(true);

            }

        }

        /// <summary>
        /// A null obj means a rerun for SelectedLayer: the coordinates are copied from the first
        /// simulation of the group whose layer name matches. That group must exist, and its first
        /// simulation must be an OilSimulationPoint, or this throws. Otherwise obj is a Point2D
        /// that is converted from Conversions.LCC to Conversions.WGS84.
        /// </summary>
        void createPointRun(object obj)
        {
            OilSimulationPoint pointSimulation = new OilSimulationPoint();

            if (obj == null)
            {

                var topology = Simulations.Where(s => s.SpillSource.LayerName.Equals(SelectedLayer.LayerName)).Select(s => s.Simulations.First()).FirstOrDefault();

                
                pointSimulation.Latitude = ((OilSimulationPoint)topology.Simulation).Latitude;
                pointSimulation.Longitude = ((OilSimulationPoint)topology.Simulation).Longitude;
            }
            else
            {
                var p = obj as Point2D;
                var src = coordtrans.Convert(p.X, p.Y, Conversions.LCC, Conversions.WGS84);

                pointSimulation.Latitude = src.geo.LatitudeDouble;
                pointSimulation.Longitude = src.geo.LongitudeDouble;
            }

            // Same numbering as the polygon path: with 4 groups in Simulations the name is "New
            // Point Spill 5".
            int count = Simulations.Count + 1;
          
           
            pointSimulation.Bathymetry = new List<String>();
            pointSimulation.SalinityTemperatue = new List<String>();
            pointSimulation.Currents = new List<String>();
            pointSimulation.Waves = new List<String>();
            pointSimulation.Winds = new List<String>();

            // Unlike drawPolygon, there is no fallback here. DisplayDate, MaxDate and MinDate must
            // all have values.
            pointSimulation.ModelStartTime = DisplayDate.Value;
            pointSimulation.ModelEndTime = MaxDate.Value;
            pointSimulation.FromPoint = true;
            pointSimulation.SpillName = "New Point Spill " + count;
            // A rerun keeps its spill's name, so it runs in the spill's group.
            if (obj == null)
                pointSimulation.SpillName = SelectedLayer.LayerName;
            pointSimulation.Name = "Simulation for " + pointSimulation.SpillName;
            pointSimulation.SpillVolume = 10000;
            // For a rerun the name equals the layer name, so the event name built below matches
            // the existing group's layer.
            pointSimulation.GroupID = "PointSpill_" + pointSimulation.SpillName;
            pointSimulation.ClockStartTime = DateTime.Now;

            // The shared createRunPopUp instance is reused. It is not created again for each run.
            createRunPopUp.StartBindings(OilDescriptions, pointSimulation, MinDate.Value);

            var points = new List<Galretor.Utilities.DataStructures.Point>();
            // The point is passed with Longitude as X and Latitude as Y.
            points.Add(new Galretor.Utilities.DataStructures.Point(pointSimulation.Longitude, pointSimulation.Latitude));
            VerifyAreaIntersected(points, DisplayDate.Value, MaxDate.Value);

            createRunPopUp.BathymetryRunFiles = new ObservableCollection<DownloadFile>();
            createRunPopUp.BathymetryRunFiles = BathymetryRunFiles;

            createRunPopUp.CurrentsRunFiles = new ObservableCollection<DownloadFile>();
            createRunPopUp.CurrentsRunFiles = CurrentsRunFiles;

            createRunPopUp.SalinTempRunFiles = new ObservableCollection<DownloadFile>();
            createRunPopUp.SalinTempRunFiles = SalinTempRunFiles;

            createRunPopUp.WindRunFiles = new ObservableCollection<DownloadFile>();
            createRunPopUp.WindRunFiles = WindRunFiles;

            createRunPopUp.WavesRunFiles = new ObservableCollection<DownloadFile>();
            createRunPopUp.WavesRunFiles = WavesRunFiles;

            // result.Value throws if the dialog returns null. Nothing happens on false.
            bool? result = Dialogs.Current.ShowLockedScreenDialog(createRunPopUp);

            if (result.Value == true)
            {

                pointSimulation.Radius = createRunPopUp.Radius;
                pointSimulation.DeltaT = createRunPopUp.DeltaT;
                pointSimulation.GridX = createRunPopUp.GridX;
                pointSimulation.GridY = createRunPopUp.GridY;
                pointSimulation.DeltaX = pointSimulation.DeltaY = createRunPopUp.SpatialResolution;
                // Same time handling as the polygon path: backtracking swaps the window, the start
                // rounds up to the next hour and the end is cut down to its hour.
                if (pointSimulation.IsBacktrackingRun == true)
                {
                    var modelstart = pointSimulation.ModelStartTime;
                    pointSimulation.ModelStartTime = MinDate.Value;
                    pointSimulation.ModelEndTime = modelstart;
                }

                if (pointSimulation.ModelStartTime.Minute > 0)
                {
                    DateTime date = pointSimulation.ModelStartTime;
                    date = date.AddHours(1);
                    pointSimulation.ModelStartTime = (new DateTime(date.Year, date.Month, date.Day, date.Hour, 0, 0));
                }

                pointSimulation.ModelEndTime = new DateTime(pointSimulation.ModelEndTime.Year, pointSimulation.ModelEndTime.Month, pointSimulation.ModelEndTime.Day, pointSimulation.ModelEndTime.Hour, 0, 0);
                RigthPanelMinimized = false;
                SimLayersSelected = true;
                this.OnPropertyChanged("SimLayersSelected");
                // Recomputed after the dialog so the ID follows the spill name as it stands now.
                pointSimulation.GroupID = "PointSpill_" + pointSimulation.SpillName;

                WFSBrowser.SpillEvent newEvent = new WFSBrowser.SpillEvent();
                newEvent.FirstObservationDate = DateTime.Now;
                newEvent.NumberObservations = 1;
                newEvent.EventName = pointSimulation.SpillName;
                newEvent.EventID = pointSimulation.GroupID;
                // Marked as a modelled point event, unlike the observed polygon events.
                newEvent.SpillType = "Modelled";
                newEvent.SpillGeometryType = "mod_pt";

                pointSimulation.WindCoef = pointSimulation.WindCoef / 100;
                // A point spill carries no polygon observations, so the binder gets an empty list.
                SpillEventBinder spillBinder = new SpillEventBinder(newEvent, new List<WFSBrowser.SpillEventPolygon>());

                this.CurrentSpillEvent = spillBinder;
                this.CurrentSimulation = pointSimulation;

                var group = new SimulationGroup();

                // Both lookups use the same filter, and list is the matching group's layer, so
                // they are null together. When a group is found, as on a rerun, the run joins it
                // and nothing new is registered. Otherwise a disabled layer and a new group are
                // created and the binder is recorded.
                var list = Simulations.Where(l => (l.SpillSource is StaticTopologyLayer) && ((StaticTopologyLayer)l.SpillSource).LayerName == this.CurrentSpillEvent.ContainedEvent.EventName).Select(l => l.SpillSource).FirstOrDefault();
                group = Simulations.Where(l => (l.SpillSource is StaticTopologyLayer) && ((StaticTopologyLayer)l.SpillSource).LayerName == this.CurrentSpillEvent.ContainedEvent.EventName).FirstOrDefault();
                if (list == null && group == null)
                {
                    list = new StaticTopologyLayer() { LayerName = newEvent.EventName, LayerID = spillBinder.ContainedEvent.EventID };
                    list.Enabled = false;

                    group = new SimulationGroup();
                    group.SpillSource = list;
                    Simulations.Add(group);
                    ProjectSpills.Add(spillBinder);
                    DataManager.Current.Data.CreatedPointSpills.Add(spillBinder);
                }

                // Data sources are saved whether or not a new group was created.
                DataManager.Current.SaveDataSources();

                // SpillObj is the current event, which on this path is always the newEvent built
                // above.
                pointSimulation.SpillObj = CurrentSpillEvent.ContainedEvent;
                pointSimulation.CompletedRun += new Action<LagrangeanSimulation>(pointSimulation_CompletedRun);
                DataManager.Current.CreateSimulation(pointSimulation);
                var container = new SimulationContainer(pointSimulation);
                group.GroupID = pointSimulation.GroupID;
                // The run is flagged as running before its container is shown in the group.
                container.Simulation.Running = true;
                group.SimulationSelected += new Action<SimulationContainer>(grp_SimulationSelected);
                group.Simulations.Add(container);
                group.CurrentSimulation = container;
            }
        }

        /// <summary>
        /// Picks the path from the first simulation of the group whose layer matches SelectedLayer.
        /// A point-based one leads to a point rerun. A missing group, or a group with no
        /// simulations, leads to an area run built from CurrentSpillEvent.
        /// </summary>
        void createSpillRun(object obj)
        {
            var topology = Simulations.Where(s => s.SpillSource.LayerName.Equals(SelectedLayer.LayerName)).Select(s => s.Simulations.FirstOrDefault()).FirstOrDefault();

            if (topology != null && topology.Simulation.FromPoint)
            {
                createPointRun(null);
            }
            else
            {
                var simulation = new OilSimulationArea();
                createSPillRunPopup = new CreateSpillRun();
                createSPillRunPopup.PublishPolygonWFS +=new Action<OilSimulationArea>(createSPillRunPopup_PublishPolygonWFS);
                simulation.Bathymetry = new List<String>();
                simulation.SalinityTemperatue = new List<String>();
                simulation.Currents = new List<String>();
                simulation.Waves = new List<String>();
                simulation.Winds = new List<String>();
                simulation.ModelStartTime = DisplayDate.Value;
                simulation.ModelEndTime = MaxDate.Value;
                // The polygon, spill name and volume come from the first entry in
                // CurrentSpillEvent.Spills. First throws if that list is empty.
                simulation.Name = "Simulation for " + currentSpillEvent.ContainedEvent.EventName;
                simulation.SpillPoligon = CurrentSpillEvent.Spills.First().Geometry;
                simulation.SpillName = CurrentSpillEvent.Spills.First().SpillName;
                simulation.SpillPoints = getSpillPoligonGeometryGmap(simulation.SpillPoligon);
                simulation.SpillVolume = CurrentSpillEvent.Spills.First().Volume;
                // The "Spill_" prefix with the event ID becomes the group key that
                // simulation_CompletedRun looks up.
                simulation.GroupID = "Spill_" + CurrentSpillEvent.ContainedEvent.EventID;

                createSPillRunPopup.StartBindings(OilDescriptions, simulation, MinDate.Value);

                List<Galretor.Utilities.DataStructures.Point> points = new List<Galretor.Utilities.DataStructures.Point>();
                points = simulation.SpillPoints.Select(p => new Galretor.Utilities.DataStructures.Point(p.ElementAt(0), p.ElementAt(1))).ToList();
                VerifyAreaIntersected(points, DisplayDate.Value, MaxDate.Value);

                createSPillRunPopup.BathymetryRunFiles = BathymetryRunFiles;
                createSPillRunPopup.CurrentsRunFiles = CurrentsRunFiles;
                createSPillRunPopup.SalinTempRunFiles = SalinTempRunFiles;
                createSPillRunPopup.WindRunFiles = WindRunFiles;
                createSPillRunPopup.WavesRunFiles = WavesRunFiles;
                // The spill name comes from the event here, so the dialog's name field stays
                // hidden.
                createSPillRunPopup.SpSpillNameVis = Visibility.Collapsed;

                bool? result = Dialogs.Current.ShowLockedScreenDialog(createSPillRunPopup);

                if (result.Value == true)
                {
                    // Same time handling as the other paths: backtracking swaps the window to
                    // MinDate, the start rounds up and the end rounds down to whole hours.
                    if (simulation.IsBacktrackingRun == true)
                    {
                        var modelstart = simulation.ModelStartTime;
                        simulation.ModelStartTime = MinDate.Value;
                        simulation.ModelEndTime = modelstart;
                    }

                    if (simulation.ModelStartTime.Minute > 0)
                    {
                        DateTime date = simulation.ModelStartTime;
                        date = date.AddHours(1);
                        simulation.ModelStartTime = (new DateTime(date.Year, date.Month, date.Day, date.Hour, 0, 0));
                    }

                    simulation.ModelEndTime = new DateTime(simulation.ModelEndTime.Year, simulation.ModelEndTime.Month, simulation.ModelEndTime.Day, simulation.ModelEndTime.Hour, 0, 0);

                    RigthPanelMinimized = false;
                    SimLayersSelected = true;
                    this.OnPropertyChanged("SimLayersSelected");

                    // Divided by 100 once, as in the other paths.
                    simulation.WindCoef = simulation.WindCoef / 100;
                    simulation.Radius = createSPillRunPopup.Radius;
                    simulation.SpillObj = CurrentSpillEvent.ContainedEvent;
                    simulation.CompletedRun += new Action<LagrangeanSimulation>(simulation_CompletedRun);
                    var parent = Simulations.Where(l => (l.SpillSource is StaticTopologyLayer) && ((StaticTopologyLayer)l.SpillSource).LayerName == this.CurrentSpillEvent.ContainedEvent.EventName);
                    DataManager.Current.CreateSimulation(simulation);
                    var group = new SimulationGroup();
                    var container = new SimulationContainer(simulation);
                    // Requires an existing group whose layer name equals the event name. Otherwise
                    // group is null and setting GroupID below throws.
                    var list = Simulations.Where(l => (l.SpillSource is StaticTopologyLayer) && ((StaticTopologyLayer)l.SpillSource).LayerName == this.CurrentSpillEvent.ContainedEvent.EventName).Select(l => l.SpillSource).FirstOrDefault();
                    group = Simulations.Where(l => (l.SpillSource is StaticTopologyLayer) && ((StaticTopologyLayer)l.SpillSource).LayerName == this.CurrentSpillEvent.ContainedEvent.EventName).FirstOrDefault();
                    ProjectSpills.Add(this.CurrentSpillEvent);
                    container.Simulation.Running = true;

                    // Overwrites the group's GroupID with this run's ID so that the completion
                    // handler can find the group again.
                    group.GroupID = simulation.GroupID;
                    group.SpillSource = list;
                    group.SimulationSelected += new Action<SimulationContainer>(grp_SimulationSelected);
                    group.Simulations.Add(container);
                    // Sets the clock on, and selects, the group's first container. That is this
                    // run's container only when the group was empty.
                    group.Simulations.First().Simulation.ClockStartTime = DateTime.Now;
                    group.CurrentSimulation = group.Simulations.First();




                }


            }
        }


        /// <summary>
        /// A null selection clears the current container and simulation and hides the details.
        /// Anything else shows the chosen simulation's details.
        /// </summary>
        void grp_SimulationSelected(SimulationContainer obj)
        {
            if (obj != null)
            {
                currentContainer = obj;
                this.CurrentSimulation = obj.Simulation;
                ChangeDetails(DetailTypes.Simulation);
            }
            else
            {
                currentContainer = null;
                this.CurrentSimulation = null;
                ChangeDetails(DetailTypes.None);
            }
        }

        /// <summary>The group of the run that completed last; SimulationFinished's handler shows it.</summary>
        public SimulationGroup FinishedGroup { get; private set; }

        /// <summary>
        /// Subscribed by createSpillRun. The handling runs through uiDispatcher.Invoke so that
        /// view-model state and events are changed on the dispatcher.
        /// </summary>
        void simulation_CompletedRun(LagrangeanSimulation obj)
        {
            

            Action del = () =>
            {
                // A null GeoJsonResult marks the run as an Error. In both cases the simulations
                // are still saved at the end.
                if (obj.GeoJsonResult != null)
                {
                    obj.GeoJsonPath = obj.GeoJsonResult.dataFile;
                    obj.PreviousState = obj.GeoJsonResult.previousState;
                    obj.SimulationRunStatus = Status.Completed;

                    if (RemoveEntity != null)
                        RemoveEntity(true);

                    // The group is found by GroupID, taking the first match. If no group matches,
                    // the status is still set to Completed but no result is shown.
                    var group = Simulations.Where(s => s.GroupID == obj.GroupID).FirstOrDefault();

                    if (group != null)
                    {
                        // The container is expected to be present: a null wrapper would throw at
                        // the next line. It takes the completed object and becomes the group's
                        // current run.
                        var wrapper = group.Simulations.Where(w => w.Simulation.SimulationID == obj.SimulationID).FirstOrDefault();
                        wrapper.Simulation = obj;
                        group.CurrentSimulation = wrapper;
                        readResults(group, wrapper);
                        // FinishedGroup is set before simulationFinished is raised, so the handler
                        // reads this group.
                        FinishedGroup = group;
                        if (simulationFinished != null)
                            simulationFinished(true);
                    }
                }
                else
                    obj.SimulationRunStatus = Status.Error;


                DataManager.Current.Engine.SaveSimulations();
            };
            uiDispatcher.Invoke(del);
        }

        /// <summary>
        /// Subscribed by drawPolygon. It follows the same completion steps as
        /// simulation_CompletedRun apart from the event it raises.
        /// </summary>
        void createdPolygonSimulation_CompletedRun(LagrangeanSimulation obj)
        {
            Action del = () =>
            {
                if (obj.GeoJsonResult != null)
                {
                    obj.GeoJsonPath = obj.GeoJsonResult.dataFile;
                    obj.PreviousState = obj.GeoJsonResult.previousState;
                    obj.SimulationRunStatus = Status.Completed;
                   
                    // Drawn polygon runs raise FinishedDrawing on completion, while point and event runs raise
                    // RemoveEntity.
                    if (FinishedDrawing != null)
                        FinishedDrawing(true);


                    // Groups made by drawPolygon carry the "Spill_Drawed_" GroupID that this
                    // lookup matches.
                    var group = Simulations.Where(s => s.GroupID == obj.GroupID).FirstOrDefault();

                    if (group != null)
                    {
                        var wrapper = group.Simulations.Where(w => w.Simulation.SimulationID == obj.SimulationID).FirstOrDefault();
                        wrapper.Simulation = obj;
                        group.CurrentSimulation = wrapper;
                        readResults(group, wrapper);
                        FinishedGroup = group;
                        if (simulationFinished != null)
                            simulationFinished(true);
                    }
                }
                else
                    obj.SimulationRunStatus = Status.Error;


                DataManager.Current.Engine.SaveSimulations();
            };
            uiDispatcher.Invoke(del);
        }

        /// <summary>
        /// Subscribed by createPointRun. It follows the same steps as simulation_CompletedRun and
        /// raises RemoveEntity on success.
        /// </summary>
        void pointSimulation_CompletedRun(LagrangeanSimulation obj)
        {
            Action del = () =>
            {
                if (obj.GeoJsonResult != null)
                {
                    obj.GeoJsonPath = obj.GeoJsonResult.dataFile;
                    obj.PreviousState = obj.GeoJsonResult.previousState;
                    obj.SimulationRunStatus = Status.Completed;

                    if (RemoveEntity != null)
                        RemoveEntity(true);

                    // Matches the "PointSpill_" GroupID, which reruns share with their existing
                    // group.
                    var group = Simulations.Where(s => s.GroupID == obj.GroupID).FirstOrDefault();

                    if (group != null)
                    {
                        var wrapper = group.Simulations.Where(w => w.Simulation.SimulationID == obj.SimulationID).FirstOrDefault();
                        wrapper.Simulation = obj;
                        group.CurrentSimulation = wrapper;
                        readResults(group, wrapper);
                        FinishedGroup = group;
                        if (simulationFinished != null)
                            simulationFinished(true);
                    }
                }
                else
                    obj.SimulationRunStatus = Status.Error;

                // Saved after both success and error.
                DataManager.Current.Engine.SaveSimulations();
            };
            uiDispatcher.Invoke(del);
        }
    }
}
