/*
 * Handles a simulation's spill events: publishing model results as KML, importing observed or
 * modelled spills from the WFS source, removing a spill with its runs, turning geometry into map
 * coordinates, and finding downloaded NetCDF files that cover a spill. importSpill looks the event
 * name up among observed events and then modelled ones, and hands it to one import method. Each
 * import wraps the geometry in a SpillEventBinder, adds it to ProjectSpills and to DataManager's
 * ImportedSpills, draws a StaticTopologyLayer, wraps that layer in a SimulationGroup, passes it to
 * AddLayer and saves. The layer's LayerID (the event ID) and LayerName (the event name) are the
 * keys removeSpill later uses to find the map layer and the simulation group. publishToKML and
 * removeSpill both act on CurrentSpillEvent.
 */
namespace ValroDor.Controls.WPF.EmissionSimulation
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using ValroDor.Client.WPF.CommonDialogs;
    using ValroDor.Controls.WPF.EmissionSimulation.PopUps;
    using ValroDor.Controls.WPF.Maps;
    using ValroDor.ModelFiles.DAL;
    using Galretor.Maps.Base;
    using Galretor.Maps.Base.Geometries;
    using Galretor.Maps.Base.Layers;
    using Galretor.Maps.UI.OpenGL;
    using Galretor.Utilities.DataStructures;
    using Galretor.Utilities.NetCDFHelper;
    using OxyPlot;
    using ValroDor.Controls.WPF.EmissionSimulation.DataDownloads;
    using WFSBrowser;
    using Galretor.Controls.Utilities;

    using Eyeshot = devDept.Eyeshot;
    #endregion

    public partial class IViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Publish results to Google Earth
        /// </summary>
        /// <param name="obj"></param>
        private void publishToKML(object obj)
        {
             // The converter reads the current simulation's results file. It gives the result
             // dates, the polygon text for each date and the spill position for each date.
             LagSpillConverter cter = new LagSpillConverter(CurrentSimulation.PathResultsFile);
            // The results go into a copy of the spill's binder, which this local stands for below: the
            // project's own spill, saved with the project, keeps its geometry.
            SpillEventBinder CurrentSpillEvent = new SpillEventBinder { ContainedEvent = this.CurrentSpillEvent.ContainedEvent, Observer = this.CurrentSpillEvent.Observer, Type = this.CurrentSpillEvent.Type };
                                      
            //List with all dates ti obtain the geometry
            List<DateTime> dates = cter.GetDates();
                
                //Insert to the CurrentSpillEvent the Geometry, Dates...
            CurrentSpillEvent.Spills = dates.Select(d => new SpillEventPolygon()
                {
                    Name = CurrentSpillEvent.ContainedEvent.EventName,
                    Geometry = cter.GetPointsForDate(d),
                    ObserVationDateString = d.ToString("dd/MM/yyyy"),
                    ModelationDateString = d.ToString("dd/MM/yyyy"),
                    ObservationTime = d,
                    ModelationDate = d,
                    SpillLength = 10,
                    SpillWidth = 10,
                }).ToList();

                // Builds one point per date, in the same order as the polygons. Mass and volume
                // are set to zero, and the position comes from the converter's longitude and
                // latitude for that date.
                CurrentSpillEvent.SpillsPoints = dates.Select(d => new SpillEventPoint()
                {
                    Name = CurrentSpillEvent.ContainedEvent.EventName,
                    ObserVationDate = d,
                    ModelationDate = d,
                    Longitude = cter.GetLon(d),
                    Latitude = cter.GetLat(d),
                    MassOil = 0,
                    VolumeOil = 0,
                    ObservationTime = d,
                }).ToList();
                // The KML point writer reads Points, "x,y" in the map's metres: the spill's mean position.
                foreach (SpillEventPoint p in CurrentSpillEvent.SpillsPoints)
                {
                    // Converts degrees to metres with the same converter used elsewhere in this
                    // class, but with Deg and M as the conversion pair.
                    var m = CoordTrans.coordtrans.Convert(p.Longitude, p.Latitude, CoordTrans.Conversions.Deg, CoordTrans.Conversions.M).rect;
                    // Invariant culture keeps the decimal separator a dot, so the comma only
                    // separates x from y. For example, x 1234.5 and y 678.25 give "1234.5,678.25".
                    // A comma-decimal culture would give "1234,5,678,25", which cannot be split
                    // back into two numbers.
                    p.Points = m.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + m.y.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

            //Dialog that allow to select which data, place to save, separate files or not.
            PublishResults win = new PublishResults("KML");
            // The dialog gets the copy with its generated lists, so it offers the dates that were
            // just built.
            win.CurrentSpillEvent = CurrentSpillEvent;
            // Returns a nullable bool from the locked-screen dialog.
            var result = Dialogs.Current.ShowLockedScreenDialog(win);

            // A null or false result means nothing is written; the lists built above are dropped with
            // the copy.
            if (result.HasValue && result.Value)
            {
                //Remove all unselected dates to reduce the number of file created
                CurrentSpillEvent.Spills.RemoveAll(p => !win.SelectedDates.Contains(p.ModelationDate));
                // Both lists are filtered on ModelationDate, which holds the same date d for a
                // polygon and its point. A date kept in one list is therefore kept in the other.
                CurrentSpillEvent.SpillsPoints.RemoveAll(p => !win.SelectedDates.Contains(p.ModelationDate));

                //create the google KML
                KMLCreator creator = new KMLCreator(win.FileToSave, CurrentSpillEvent);
                // The dialog's flag picks the Multi or the Single writers. In both cases polygons
                // are written before points, into win.FileToSave.
                if (win.MultipleFiles)
                {
                    creator.CreatePolygonKmlMulti();
                    creator.CreatePointKmlMulti();
                }
                else
                {
                    creator.CreatePolygonKmlSingle();
                    creator.CreatePointKmlSingle();
                }

            }
        }


        /// <summary>
        /// Import spill
        /// </summary>
        /// <param name="obj"></param>
        private void importSpill(object obj)
        {

            // A non-string argument becomes null. No EventName equals null, so neither lookup
            // matches and nothing is imported.
            string eventName = obj as string;
            SpillEvent spill;
            // The observed list is searched first, so a name found in both lists is imported as an
            // observed spill.
            spill = ObservedSpillEvents.Where(e => e.EventName.Equals(eventName)).FirstOrDefault();

            if (spill == null)
            {
                spill = ModelledSpillEvents.Where(e => e.EventName.Equals(eventName)).FirstOrDefault();
                // If the name is in neither list, the method returns without any message.
                if (spill != null)
                    importModelledSpill(eventName, spill);
            }
            else
                importObservedSpill(eventName, spill);

        }

        /// <summary>
        /// Create a spill from a observed spill
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="spill"></param>
        private void importObservedSpill(string eventName, SpillEvent spill)
        {
            //Get observed polygons
            IList<SpillEventPolygon> polygons = wfs.GetSpillPolygons(eventName);
            // An empty result adds nothing to the project and shows an error box instead.
            if (polygons.Count > 0)
            {
                // The same binder object goes into ProjectSpills and into DataManager's
                // ImportedSpills. The second list is what SaveDataSources persists at the end of
                // this branch.
                SpillEventBinder spillbind = new SpillEventBinder(spill, polygons);
                ProjectSpills.Add(spillbind);
                DataManager.Current.Data.ImportedSpills.Add(spillbind);

                // removeSpill finds this layer by LayerID and finds the simulation group by this
                // LayerName. Changing either key breaks removal.
                StaticTopologyLayer spillLayer = new StaticTopologyLayer() { LayerName = eventName, LayerID = spillbind.ContainedEvent.EventID };

                foreach (var sp in polygons)
                {
                    // Uses the string overload, which parses each polygon's WKT-style Geometry
                    // text into converted map points.
                    Eyeshot.Entities.LinearPath path = new Eyeshot.Entities.LinearPath(getSpillPoligonGeometry(sp.Geometry));
                    Eyeshot.Entities.Mesh mesh = PolygonBulder.Current.BuildPolygon(path, null);
                    // A null mesh is skipped. The layer can therefore hold fewer meshes than there
                    // are polygons, or none at all.
                    if (mesh != null)
                        spillLayer.Entities.Add(mesh);
                }

                // The group holds the spill layer as its source. Runs for this spill are later
                // found through SpillSource.LayerName.
                SimulationGroup sim = new SimulationGroup();
                sim.SpillSource = spillLayer;
                this.Simulations.Add(sim);

                // The layer starts disabled. It is passed to AddLayer only after its simulation group
                // has been added.
                spillLayer.Enabled = false;

                // When AddLayer is unset, the spill is still added to the lists and saved, but it
                // does not reach the map.
                if (AddLayer != null)
                    AddLayer(spillLayer);

                // Persists the ImportedSpills addition. Without this call the import would not be
                // stored with the data sources.
                DataManager.Current.SaveDataSources();
            }
            else
                System.Windows.MessageBox.Show("No spill data is available for event " + eventName, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Create a spill from a modelled spill
        /// </summary>
        /// <param name="eventName"></param>
        private void importModelledSpill(string eventName, SpillEvent spill)
        {
            // SpillGeometryType picks the WFS query. The match is ordinal and case-sensitive. Any
            // type other than the three strings imports nothing and shows no message.
            if (spill.SpillGeometryType.Equals("mod_pt"))
            {
                IList<ModeledPoint> modPoints = wfs.GetModeledPoint(eventName);
                // Creates one entry per modelled point, with Geometry set to "lon lat". The
                // numbers use the current culture's format because ToString() has no culture
                // argument.
                var polygons = modPoints.Select(p => new SpillEventPolygon { 
                    ModelationDateString = p.ModDate.ToString("dd/MM/yyyy"),
                    Name = p.IdSpill,
                    Geometry = p.ModPoint.Longitude.ToString() + " " + p.ModPoint.Latitude.ToString()
                }).ToList();

                // There is one entry per point, so this count equals the number of points
                // returned.
                if (polygons.Count > 0)
                {
                    SpillEventBinder spillbind = new SpillEventBinder(spill, polygons);
                    ProjectSpills.Add(spillbind);
                    DataManager.Current.Data.ImportedSpills.Add(spillbind);

                    StaticTopologyLayer spillLayer = new StaticTopologyLayer() { LayerName = eventName, LayerID = spillbind.ContainedEvent.EventID };
                    foreach (var modPoint in modPoints)
                    {
                        // Converts decimal latitude/longitude to the NAD83_W9comp map system, the
                        // same conversion getSpillPoligonGeometry uses. This keeps every layer's
                        // entities in one coordinate space.
                        CoordTrans.point worldPoint = CoordTrans.coordtrans.Convert(modPoint.ModPoint.Longitude, modPoint.ModPoint.Latitude, CoordTrans.Conversions.Latlon_Dec, CoordTrans.Conversions.NAD83_W9comp);
                        devDept.Geometry.Point2D clon = new devDept.Geometry.Point2D(worldPoint.rect.x, worldPoint.rect.y);
                        // Each modelled point is drawn as a separate Eyeshot point entity at the
                        // converted x and y.
                        Eyeshot.Entities.Point point = new Eyeshot.Entities.Point(clon, 5);
                        spillLayer.Entities.Add(point);
                    }

                    SimulationGroup sim = new SimulationGroup();
                    sim.SpillSource = spillLayer;
                    this.Simulations.Add(sim);

                    spillLayer.Enabled = false;

                    if (AddLayer != null)
                        AddLayer(spillLayer);

                    DataManager.Current.SaveDataSources();
                }
                else
                    System.Windows.MessageBox.Show("No spill data is available for event " + eventName, "Error", MessageBoxButton.OK, MessageBoxImage.Error);

            }
            else if (spill.SpillGeometryType.Equals("mod_mpt"))
            {
                // Each multipoint becomes one SpillEventPolygon. Its Geometry joins "lon lat"
                // pairs with semicolons.
                IList<ModeledMultiPoint> modPoints = wfs.GetModeledMultiPoint(eventName);
                List<SpillEventPolygon> polygons = new List<SpillEventPolygon>();
                foreach (var modGeometry in modPoints)
                {
                    SpillEventPolygon spill2 = new SpillEventPolygon(); 
                    spill2.SpillName = modGeometry.IdSpill ;
                    // Dates come from the event, not from the geometry. The modelling date is set
                    // from the first observation date and the observation date from the end
                    // observation date.
                    spill2.ModelationDateString = spill.FirstObservationDateString;
                    spill2.ObserVationDateString = spill.EndObservationDateString;

                    foreach (var point in modGeometry.ModMultiPoints)
                    {
                        // Appends each pair followed by ';'. From an empty start, points (1.5, 2)
                        // and (3, 4) give "1.5 2;3 4;", and the Remove below trims this to "1.5
                        // 2;3 4".
                        spill2.Geometry = spill2.Geometry + point.Longitude + " " + point.Latitude + ";";
                    }

                    // Drops the last character, which is the trailing semicolon added by the loop.
                    spill2.Geometry = spill2.Geometry.Remove(spill2.Geometry.Length - 1);
                      polygons.Add(spill2);
                }
                 
                if (polygons.Count > 0)
                {
                    SpillEventBinder spillbind = new SpillEventBinder(spill, polygons);
                    ProjectSpills.Add(spillbind);
                    DataManager.Current.Data.ImportedSpills.Add(spillbind);

                    StaticTopologyLayer spillLayer = new StaticTopologyLayer() { LayerName = eventName, LayerID = spillbind.ContainedEvent.EventID };

                    // Every point of every multipoint becomes its own entity, so the grouping into
                    // multipoints is not kept on the map.
                    foreach (var modMultiPoint in modPoints)
                        foreach (var point in modMultiPoint.ModMultiPoints)
                        {
                            CoordTrans.point worldPoint = CoordTrans.coordtrans.Convert(point.Longitude, point.Latitude, CoordTrans.Conversions.Latlon_Dec, CoordTrans.Conversions.NAD83_W9comp);
                            devDept.Geometry.Point2D clon = new devDept.Geometry.Point2D(worldPoint.rect.x, worldPoint.rect.y);
                            Eyeshot.Entities.Point po = new Eyeshot.Entities.Point(clon, 5);
                            spillLayer.Entities.Add(po);
                        }

                    SimulationGroup sim = new SimulationGroup();
                    sim.SpillSource = spillLayer;
                    this.Simulations.Add(sim);

                    spillLayer.Enabled = false;

                    if (AddLayer != null)
                        AddLayer(spillLayer);

                    DataManager.Current.SaveDataSources();
                }
                else
                    System.Windows.MessageBox.Show("No spill data is available for event " + eventName, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else if (spill.SpillGeometryType.Equals("mod_pol"))
            {
                // Works like the multipoint branch, but each modelled polygon is also turned into
                // a filled mesh for the map.
                IList<ModeledPolygon> modGeometries = wfs.GetModeledPolygon(eventName);

                List<SpillEventPolygon> polygons = new List<SpillEventPolygon>();
                foreach (var modGeometry in modGeometries)
                {
                    SpillEventPolygon spill2 = new SpillEventPolygon();
                    spill2.SpillName = modGeometry.IdSpill;
                    spill2.ModelationDateString = spill.FirstObservationDateString;
                    spill2.ObserVationDateString = spill.EndObservationDateString;

                    foreach (var point in modGeometry.ModPolygon)
                    {
                        spill2.Geometry = spill2.Geometry + point.Longitude + " " + point.Latitude + ";";
                    }

                    spill2.Geometry = spill2.Geometry.Remove(spill2.Geometry.Length - 1);
                    polygons.Add(spill2);
                }

                if (polygons.Count > 0)
                {
                    SpillEventBinder spillbind = new SpillEventBinder(spill, polygons);
                    ProjectSpills.Add(spillbind);
                    DataManager.Current.Data.ImportedSpills.Add(spillbind);

                    StaticTopologyLayer spillLayer = new StaticTopologyLayer() { LayerName = eventName, LayerID = spillbind.ContainedEvent.EventID };

                    foreach (var modGeometry in modGeometries)
                    {
                        // Uses the overload that takes a point list, so the ModPolygon vertices
                        // are converted without any text parsing.
                        Eyeshot.Entities.LinearPath path = new Eyeshot.Entities.LinearPath(getSpillPoligonGeometry(modGeometry.ModPolygon));
                        Eyeshot.Entities.Mesh mesh = PolygonBulder.Current.BuildPolygon(path, null);
                        if (mesh != null)
                            spillLayer.Entities.Add(mesh);
                    }

                    SimulationGroup sim = new SimulationGroup();
                    sim.SpillSource = spillLayer;
                    this.Simulations.Add(sim);

                    spillLayer.Enabled = false;

                    if (AddLayer != null)
                        AddLayer(spillLayer);

                    DataManager.Current.SaveDataSources();
                }
                else
                    System.Windows.MessageBox.Show("No spill data is available for event " + eventName, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }

        }

        /// <summary>
        /// Remove all project files representing a spill
        /// </summary>
        /// <param name="obj"></param>
        private void removeSpill(object obj)
        {
            // The spill is removed from the project only if it is listed there. It is then taken
            // out of all three DataManager lists (imported, created point, created polygon),
            // because it may sit in any of them.
            if (ProjectSpills.Contains(CurrentSpillEvent))
            {
                ProjectSpills.Remove(CurrentSpillEvent);
                DataManager.Current.Data.ImportedSpills.Remove(CurrentSpillEvent);
                DataManager.Current.Data.CreatedPointSpills.Remove(CurrentSpillEvent);
                DataManager.Current.Data.CreatedPolygonSpills.Remove(CurrentSpillEvent);
            }

            // Clears the details view before CurrentSpillEvent is reset at the end.
            ChangeDetails(DetailTypes.None);
            
            // Map and disk cleanup run only when RemoveLayer is set, but the saves below run either way.
            if (RemoveLayer != null)
            {
                //Remove from the map
                ILayer spillLayerFound = LayersOn.Where(p => p is StaticTopologyLayer && ((StaticTopologyLayer)p).LayerID == CurrentSpillEvent.ContainedEvent.EventID).FirstOrDefault();
                // A spill that has no layer in LayersOn skips this step.
                if (spillLayerFound != null)
                {
                    // The layer is removed from LayersOn and then passed to RemoveLayer.
                    LayersOn.Remove(spillLayerFound);
                    RemoveLayer(spillLayerFound);
                }
                // Whether or not the layer was on the map, the spill's runs go too.
                {
                    //Remove all modelled files - folder...
                    SimulationGroup sim = Simulations.Where(s => s.SpillSource.LayerName.Equals(CurrentSpillEvent.ContainedEvent.EventName)).FirstOrDefault();
                    // The group is matched by its source layer's name, which the import methods
                    // set to the event name.
                    if (sim != null)
                    {
                        if (sim.Simulations.Count > 0)
                        {
                            // Deletes the parent folder of the first run's working directory,
                            // recursively. Any other run stored under that same parent is deleted
                            // with it.
                            DirectoryInfo dir = new DirectoryInfo(sim.Simulations[0].Simulation.WorkingDirectory).Parent;
                            System.IO.Directory.Delete(dir.FullName, true);
                        }
                        // The group leaves Simulations whether or not it had runs.
                        Simulations.Remove(sim);
                    }
                }
    
            }
            // Both stores are saved even when RemoveLayer is unset, so list changes made above are
            // kept.
            DataManager.Current.SaveSimulations();
            DataManager.Current.SaveDataSources();
            // Cleared last, because every earlier step reads CurrentSpillEvent.
            CurrentSpillEvent = null;
        }

        /// <summary>
        /// Get the array of points to create the spill geometry
        /// </summary>
        /// <param name="pol"></param>
        /// <returns></returns>
        private List<devDept.Geometry.Point3D> getSpillPoligonGeometry(IList<LatLonPoint> pol)
        {
            // An empty input list gives an empty result.
            List<devDept.Geometry.Point3D> polys = new List<devDept.Geometry.Point3D>();
            if (pol.Count > 0)
            {
                foreach (LatLonPoint lp in pol)
                {
                    // Each vertex is converted from decimal latitude/longitude to NAD83_W9comp,
                    // and its x and y become a Point3D.
                    CoordTrans.point worldPoint = CoordTrans.coordtrans.Convert(lp.Longitude, lp.Latitude, CoordTrans.Conversions.Latlon_Dec, CoordTrans.Conversions.NAD83_W9comp);
                    polys.Add(new devDept.Geometry.Point3D(worldPoint.rect.x, worldPoint.rect.y));
                }
            }
            return polys;
        }

        /// <summary>
        /// Get the array of points to create the spill geometry
        /// </summary>
        /// <param name="pol"></param>
        /// <returns></returns>
        private List<devDept.Geometry.Point3D> getSpillPoligonGeometry(string pol)
        {
            List<devDept.Geometry.Point3D> polys = new List<devDept.Geometry.Point3D>();

            // Null or empty text returns an empty list, with nothing parsed.
            if (!string.IsNullOrEmpty(pol))
            {
                // Example: "POLYGON ((1.5 2, 3 4))" loses its opening "POLYGON ((" here and its
                // "))" on the next line. Runs of whitespace are then collapsed, which leaves "1.5
                // 2, 3 4".
                string po = Regex.Replace(pol, @"POLYGON\s*\(\s*\(", "");
                po = Regex.Replace(po, @"\)\s*\)", "");
                po = Regex.Replace(po, @"\s+", " ");

                // Commas separate vertices. Each vertex is then trimmed and split on a single
                // space.
                string[] points = po.Split(new char[1] { ',' });

                foreach (var p in points)
                {
                    string z = p.Trim();
                    string[] ps = z.Split(new char[1] { ' ' });

                    // The first number is taken as longitude and the second as latitude, the
                    // x-then-y order of WKT. Both are parsed with USFormat, so a dot is the
                    // decimal separator.
                    CoordTrans.point worldPoint = CoordTrans.coordtrans.Convert(double.Parse(ps[0], USFormat), double.Parse(ps[1], USFormat), CoordTrans.Conversions.Latlon_Dec, CoordTrans.Conversions.NAD83_W9comp);
                    polys.Add(new devDept.Geometry.Point3D(worldPoint.rect.x, worldPoint.rect.y));
                }
            }

            return polys;
        }

        /// <summary>
        /// Get the array of points to create the spill geometry
        /// </summary>
        /// <param name="pol"></param>
        /// <returns></returns>
        private List<double[]> getSpillPoligonGeometryGmap(string pol)
        {
            // Parses the same WKT text as the string overload but does no coordinate conversion.
            // It returns raw [lon, lat] pairs, and unlike that overload it has no empty-text
            // check.
            string po = Regex.Replace(pol, @"POLYGON\s*\(\s*\(", "");
            po = Regex.Replace(po, @"\)\s*\)", "");
            po = Regex.Replace(po, @"\s+", " ");

            string[] points = po.Split(new char[1] { ',' });
            List<double[]> poly = new List<double[]>();
            foreach (var p in points)
            {
                string z = p.Trim();
                string[] ps = z.Split(new char[1] { ' ' });

                poly.Add(new double[2] { double.Parse(ps[0], USFormat), double.Parse(ps[1], USFormat) });   
            }

            return poly;
        }
        

       

        /// <summary>
        /// Add a discharge point to the simulation
        /// </summary>
        /// <param name="obj"></param>
        private void addDischargePoint(object obj)
        {
            // Raises CreateDischarge with true, if anything is subscribed.
            if (CreateDischarge != null)
                CreateDischarge(true);
        }

        /// <summary>
        /// Verify all files that have the same resolution of the domain and it's inside the domain
        /// </summary>
        /// <param name="points"></param>
        public void VerifyAreaIntersected(List<Galretor.Utilities.DataStructures.Point> points, DateTime start, DateTime end)
        {
            // Collects one folder's .nc files at a time and is cleared after each folder.
            List<string> files = new List<string>();
            // Each run dialog is offered only the files matched for this spill.
            foreach (var runFiles in new[] { BathymetryRunFiles, CurrentsRunFiles, WindRunFiles, SalinTempRunFiles, WavesRunFiles, AtmosphereRunFiles })
                runFiles.Clear();

            //Iterate each type e.g: Waves, currents,Wind...
            foreach (var item in Directory.GetDirectories(DataManager.Current.DownloadFolder))
            {

                // Looks only at the top level of each subfolder of the download folder. The
                // subfolder's name is the data type.
                files.AddRange(Directory.GetFiles(item, "*.nc").ToList());

                foreach (var p in files)
                {
                    // Identify(true) reads the file's coordinate area and its time steps, which
                    // the test below uses.
                    NetCDFIdentifier ident = new NetCDFIdentifier(p);
                    ident.Identify(true);
                    DownloadFile nfile = new DownloadFile();

                    // A file qualifies only if its area intersects the spill points and its time
                    // span overlaps start to end. The file's times are cut to whole days before
                    // comparison.
                    if (IsAreaInsersected(ident.CoordinatePointArea.LowerLeft,ident.CoordinatePointArea.UpperRight, points) &&
                        IsTimeInside(ident.Times.Min(d => d.Value).Date, ident.Times.Max(d => d.Value).Date, start, end))
                    {
                        string wName = new FileInfo(p).FullName;
                        // Builds the expected HDF5 output path: the same folder and file name with
                        // an .hdf5 extension, so Wind/a.nc maps to Wind/a.hdf5. This path is
                        // matched against the download records in Layers.
                        string outHdf = Path.Combine(Path.GetDirectoryName(wName), Path.GetFileNameWithoutExtension(wName)) + ".hdf5";

                        // The folder name picks both the record field to match and the run list to
                        // fill. A folder with any other name adds nothing.
                        if (Path.GetFileName(item).Equals("Wind"))
                        {
                            DownloadFile dw = Layers.Where(rr => rr.OutWindHdFile != null && rr.OutWindHdFile.Equals(outHdf)).FirstOrDefault();
                            if (dw != null)
                            {
                                // The matching record's clone is given the .nc path and a
                                // "Provider/Model/Solution" description before it joins the wind
                                // run files.
                                nfile = (DownloadFile) dw.Clone();
                                nfile.PathToFile = wName;
                                nfile.Description = dw.Provider + "/" + dw.Model + "/" + dw.Solution;
                                WindRunFiles.Add(nfile);    
                            }
                        }
                        else if (Path.GetFileName(item).Equals("Waves"))
                        {
                            DownloadFile dw = Layers.Where(rr => rr.OutWavesHdFile != null && rr.OutWavesHdFile.Equals(outHdf)).FirstOrDefault();
                            if (dw != null)
                            {
                                nfile = (DownloadFile)dw.Clone();
                                nfile.PathToFile = wName;
                                nfile.Description = dw.Provider + "/" + dw.Model + "/" + dw.Solution;
                                WavesRunFiles.Add(nfile);
                            }
                        }
                        else if (Path.GetFileName(item).Equals("TempSalinity"))
                        {
                            DownloadFile dw = Layers.Where(rr => rr.OutWaterTempSalFile != null && rr.OutWaterTempSalFile.Equals(outHdf)).FirstOrDefault();
                            if (dw != null)
                            {
                                nfile = (DownloadFile)dw.Clone();
                                nfile.PathToFile = wName;
                                nfile.Description = dw.Provider + "/" + dw.Model + "/" + dw.Solution;
                                SalinTempRunFiles.Add(nfile);
                            }
                        }
                        else if (Path.GetFileName(item).Equals("Currents"))
                        {
                            DownloadFile dw = Layers.Where(rr => rr.OutWaterCurrFile != null && rr.OutWaterCurrFile.Equals(outHdf)).FirstOrDefault();
                            if (dw != null)
                            {
                                nfile = (DownloadFile)dw.Clone();
                                nfile.PathToFile = wName;
                                nfile.Description = dw.Provider + "/" + dw.Model + "/" + dw.Solution;
                                CurrentsRunFiles.Add(nfile);
                            }
                        }
                        else if (Path.GetFileName(item).Equals("Bathymetry"))
                        {
                            DownloadFile dw = Layers.Where(rr => rr.OutBath != null && rr.OutBath.Equals(outHdf)).FirstOrDefault();
                            if (dw != null)
                            {
                                nfile = (DownloadFile)dw.Clone();
                                nfile.PathToFile = wName;
                                nfile.Description = dw.Provider + "/" + dw.Model + "/" + dw.Solution;
                                BathymetryRunFiles.Add(nfile);
                            }
                        }
                        else if (Path.GetFileName(item).Equals("Atmosphere"))
                        {
                            DownloadFile dw = Layers.Where(rr => rr.OutAtmosFile != null && rr.OutAtmosFile.Equals(outHdf)).FirstOrDefault();
                            if (dw != null)
                            {
                                nfile = (DownloadFile)dw.Clone();
                                nfile.PathToFile = wName;
                                nfile.Description = dw.Provider + "/" + dw.Model + "/" + dw.Solution;
                                AtmosphereRunFiles.Add(nfile);
                            }
                        }
                    }
                }
                // Clearing here stops files from earlier folders being checked again under the
                // next folder's type.
                files.Clear();
            }                                    
        }

    }
}
