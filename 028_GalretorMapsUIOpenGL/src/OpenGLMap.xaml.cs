/*
 * Draws the map and turns mouse input into camera moves, selections, pins and polygons. The camera
 * works in Spherical Mercator metres. toWorld and toPixel convert between control pixels, with the
 * origin at the top left and y down, and camera coordinates, with the origin at the centre and y
 * up. Refresh draws a frame from the background tiles, the enabled layers and the polygon being
 * drawn, then hands the visible extent to the overlay. Nothing is drawn until Loaded has run,
 * while frozen, or while the size is zero. A view asked for before layout is held in pendingView
 * until SizeChanged applies it. RestoreView and the Loaded handler share cameraRestored, so a
 * restored camera is not replaced by the initial view.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CoordTrans;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using Galretor.Maps.Base.Geometries;
using Galretor.Maps.Base.Layers;
using Galretor.Maps.Base.Layers.MonitoringStations;
using Galretor.Maps.UI.OpenGL.GMapLayer;
using Galretor.Maps.UI.OpenGL.Markers;
using Galretor.Maps.UI.OpenGL.MultiMaps;
using GMap.NET;

namespace Galretor.Maps.UI.OpenGL
{
    /// <summary>
    /// The map control: holds the layers and draws their entities through the Eyeshot renderer (here its
    /// stand-in: OpenGL.gl records the frame) over the GMap background, in Spherical Mercator metres, seen by an
    /// orthographic Camera. The mouse pans, zooms, selects, adds push pins or draws a polygon, after MapMode.
    /// Legends, clocks, alarm displays and markers live on an OverlayWindow kept over the map.
    /// </summary>
    public partial class OpenGLMap : UserControl, IDisposable
    {
        /// <summary>
        /// Raised once with true after loading, either at once or after the first frame is drawn,
        /// depending on FastLoad.
        /// </summary>
        public event Action<bool> GlLoaded;
        public event Action<bool> CompletedSelection;
        /// <summary>Station, parameter, source, parameter name, and the click in pixels of this control.</summary>
        public event Action<long, long, long, string, int, int> MonitoringPointRightClick;
        public event Action<PointLatLng> CurrentPosition;
        /// <summary>The drawn polygon as WKT, in longitude/latitude degrees.</summary>
        public event Action<string> DrawingFinished;
        /// <summary>A push pin was pressed, or the map clicked in PolyDrawingMode: the point in map metres.</summary>
        public event Action<Point2D> ShowPopupPointRun;

        public MapMode MapMode { get; set; }
        public PointLatLng CurrentCoordinate { get; private set; }
        public bool inMultyMapMode { get; private set; }
        public bool FastLoad { get; set; }
        public bool UnfrezeOnLoad { get; set; }
        /// <summary>The view to open with, in map metres.</summary>
        public double? ViewMinX { get; set; }
        public double? ViewMinY { get; set; }
        public double? ViewMaxX { get; set; }
        public double? ViewMaxY { get; set; }
        /// <summary>The area to open with when no view is given, in longitude/latitude degrees.</summary>
        public double? InitialMinX { get; set; }
        public double? InitialMinY { get; set; }
        public double? InitialMaxX { get; set; }
        public double? InitialMaxY { get; set; }

        private MapType mapBackGround = MapType.None;
        public MapType MapBackGround
        {
            get { return mapBackGround; }
            // Every assignment, even of the same value, restarts the tile download at the current
            // size and redraws. The Loaded handler relies on this by assigning the field to
            // itself.
            set
            {
                mapBackGround = value;
                background.Start((int)ActualWidth, (int)ActualHeight, value);
                background.StartCore();
                Refresh();
            }
        }

        private bool drawingMode;
        /// <summary>While true, clicks add polygon vertices and a double click finishes it; false drops the polygon.</summary>
        public bool DrawingMode
        {
            get { return drawingMode; }
            set
            {
                drawingMode = value;
                // Turning drawing off drops the vertices and returns PolyDrawingMode to panning.
                if (!value)
                {
                    polygon.Clear();
                    if (MapMode == MapMode.PolyDrawingMode)
                        MapMode = MapMode.Pan;
                }
            }
        }

        /// <summary>
        /// ZoomFactor is in pixels per map metre, as zoomTo sets it from pixels divided by metres.
        /// </summary>
        private Camera camera = new Camera(new Point3D(0, 0, 0), 1000, new Quaternion(0, 0, 0, 1), cameraProjectionType.Orthographic, 50, 1e-5);
        private readonly List<ILayer> layers = new List<ILayer>();
        private ILayer activeLayer;
        private readonly GMapImages background = new GMapImages();
        private readonly OverlayWindow overlay = new OverlayWindow();
        private readonly Dictionary<string, WPFPushPin> markers = new Dictionary<string, WPFPushPin>();
        private readonly List<Point3D> polygon = new List<Point3D>();
        private DateTime? displayDate;
        /// <summary>
        /// frozen stops Refresh; loaded is set once by the Loaded handler; cameraRestored keeps the
        /// initial view from replacing a restored camera.
        /// </summary>
        private bool frozen, loaded, cameraRestored;
        /// <summary>
        /// A box in map metres asked for while the control had no size, applied by the SizeChanged
        /// handler.
        /// </summary>
        private double[] pendingView;
        /// <summary>
        /// The pixel where the left button went down, or null when no drag is going on. Panning
        /// moves it along with each move.
        /// </summary>
        private System.Windows.Point? dragStart;
        /// <summary>
        /// Numbers the pins added by clicking ("PushPin1", "PushPin2", ...) and is never reset, so
        /// a click never replaces an earlier pin.
        /// </summary>
        private int pinCount;

        public OpenGLMap()
        {
            InitializeComponent();
            overlay.WindowStyle = WindowStyle.None;
            overlay.AllowsTransparency = true;
            overlay.Background = Brushes.Transparent;
            overlay.ShowInTaskbar = false;
            overlay.ShowActivated = false;
            Loaded += OpenGLMap_Loaded;
            // After a resize the overlay is moved to match, a deferred view is applied now that
            // there is a size, and the frame is redrawn.
            SizeChanged += (s, e) => { placeOverlay(); applyPendingView(); Refresh(); };
        }

        void OpenGLMap_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can be raised again when the control is re-added to the tree; the guard keeps
            // the owner handler and the initial view to one time.
            if (loaded)
                return;
            loaded = true;
            overlay.Owner = Window.GetWindow(this);
            if (overlay.Owner != null)
                overlay.Owner.LocationChanged += (s, a) => placeOverlay();
            placeOverlay();
            overlay.Show();
            if (!cameraRestored)
            {
                // A view in metres wins over an area in degrees. With neither, the camera keeps
                // its default at the origin.
                if (ViewMinX.HasValue && ViewMinY.HasValue && ViewMaxX.HasValue && ViewMaxY.HasValue)
                    zoomTo(ViewMinX.Value, ViewMinY.Value, ViewMaxX.Value, ViewMaxY.Value);
                else if (InitialMinX.HasValue && InitialMinY.HasValue && InitialMaxX.HasValue && InitialMaxY.HasValue)
                    SetZoomAreaGeo(InitialMinX.Value, InitialMinY.Value, InitialMaxX.Value, InitialMaxY.Value);
            }
            MapBackGround = mapBackGround;
            if (UnfrezeOnLoad)
                Freeze(false);
            // FastLoad reports at once; otherwise after the first frame has been drawn.
            if (FastLoad)
                raiseGlLoaded();
            else
                Dispatcher.BeginInvoke(new Action(raiseGlLoaded), System.Windows.Threading.DispatcherPriority.Background);
        }

        void raiseGlLoaded()
        {
            if (GlLoaded != null)
                GlLoaded(true);
        }

        #region layers
        public void AddLayer(ILayer layer)
        {
            // Adding a layer twice keeps one entry. A time layer is given the current date only
            // when one has been set.
            if (!layers.Contains(layer))
                layers.Add(layer);
            if (layer is ITimeLayer && displayDate.HasValue)
                ((ITimeLayer)layer).SetDisplayDate(displayDate);
            Refresh();
        }

        public void RemoveLayer(ILayer layer)
        {
            layers.Remove(layer);
            // An active layer that is removed stops being the target of box selection.
            if (activeLayer == layer)
                activeLayer = null;
            Refresh();
        }

        public void SetActiveLayer(ILayer layer)
        {
            activeLayer = layer;
        }

        /// <summary>Shows every time layer at this date.</summary>
        public void SetDisplaydate(DateTime? date)
        {
            displayDate = date;
            foreach (ITimeLayer layer in layers.OfType<ITimeLayer>())
                layer.SetDisplayDate(date);
        }

        /// <summary>Drops the polygon being drawn.</summary>
        public void RemoveEntity()
        {
            polygon.Clear();
            Refresh();
        }

        /// <summary>
        /// A layer that is itself an Entity gives just itself, an entity layer gives its list, and
        /// anything else gives nothing.
        /// </summary>
        private static IList<Entity> entitiesOf(ILayer layer)
        {
            if (layer is Entity)
                return new[] { (Entity)layer };
            if (layer is IEntityLayer && ((IEntityLayer)layer).Entities != null)
                return ((IEntityLayer)layer).Entities;
            return new Entity[0];
        }

        /// <summary>
        /// Returns null when the entity has no bounding box, as when it is empty; callers skip such
        /// entities.
        /// </summary>
        private static Point3D centre(Entity entity)
        {
            entity.UpdateBoundingBox();
            if (entity.BoxMin == null)
                return null;
            return new Point3D((entity.BoxMin.X + entity.BoxMax.X) / 2, (entity.BoxMin.Y + entity.BoxMax.Y) / 2, (entity.BoxMin.Z + entity.BoxMax.Z) / 2);
        }
        #endregion

        #region drawing
        /// <summary>Draws one frame: the background tiles, then the enabled layers, then the polygon being drawn.</summary>
        public void Refresh()
        {
            // In these states nothing is drawn and the overlay is not moved, so the last frame
            // stays as it was.
            if (frozen || !loaded || ActualWidth <= 0 || ActualHeight <= 0)
                return;
            // Map metres per pixel. Example: ZoomFactor 0.01 gives 100 metres per pixel.
            float screenToWorld = (float)(1 / camera.ZoomFactor);
            global::OpenGL.gl.Reset();
            foreach (Picture picture in backgroundPictures())
                picture.Draw(screenToWorld, null, null);
            foreach (ILayer layer in layers.Where(l => l.Enabled))
                foreach (Entity entity in entitiesOf(layer).Where(en => en.Visible))
                {
                    // Monitoring points are given the live camera each frame, and their midpoint
                    // is cached once for the right-click search.
                    if (entity is MonitoringPointEntity)
                    {
                        MonitoringPointEntity point = (MonitoringPointEntity)entity;
                        point.camera = camera;
                        if (point.ptMid == null)
                            point.ptMid = centre(point);
                    }
                    // Meshes are drawn as their edges and then rendered; other entities are drawn
                    // directly.
                    if (entity is Mesh)
                    {
                        entity.DrawEdges();
                        entity.Render(screenToWorld, null, null);
                    }
                    else
                        entity.Draw(screenToWorld, null, null);
                }
            // The first vertex is added again at the end, so the outline shows the closing edge
            // while drawing.
            if (polygon.Count > 0)
                new LinearPath(polygon.Concat(new[] { polygon[0] }).ToList()) { Color = System.Drawing.Color.Red }.Draw(screenToWorld, null, null);

            double minX = 0, minY = 0, maxX = 0, maxY = 0;
            SaveScreenCoordinates(ref minX, ref minY, ref maxX, ref maxY);
            // The overlay takes its bounds in the order minX, maxX, maxY, minY, in map metres.
            overlay.SetScreenCoordinates(minX, maxX, maxY, minY);
            overlay.RealocateControls();
        }

        /// <summary>The loaded tiles of the view, moved from degrees into map metres.</summary>
        private IList<Picture> backgroundPictures()
        {
            if (mapBackGround == MapType.None)
                return new Picture[0];
            double minX = 0, minY = 0, maxX = 0, maxY = 0;
            SaveScreenCoordinates(ref minX, ref minY, ref maxX, ref maxY);
            // The centre of the view is turned into latitude/longitude, so the tiles are fetched
            // around it.
            point centreGeo = coordtrans.Convert((minX + maxX) / 2, (minY + maxY) / 2, Conversions.SphericalMercator, Conversions.WGS84);
            background.Position = new PointLatLng(centreGeo.geo.LatitudeDouble, centreGeo.geo.LongitudeDouble);
            // A tile covers 2*pi*R / 2^zoom metres in 256 pixels.
            background.Zoom = (int)Math.Round(Math.Log(2 * Math.PI * 6378137.0 * camera.ZoomFactor / GalretorGMAPCore.TileSize, 2));
            background.Start((int)ActualWidth, (int)ActualHeight, mapBackGround);
            return background.GetPictures().Select(p =>
            {
                // Both corners of each tile are turned from degrees into metres, so the picture's
                // size is measured in metres. Lighted false draws the image unshaded.
                rectangulares a = toMap(p.BasePoint.X, p.BasePoint.Y), b = toMap(p.BasePoint.X + p.Width, p.BasePoint.Y + p.Height);
                return new Picture(Plane.XY, new Point3D(a.x, a.y, p.BasePoint.Z), b.x - a.x, b.y - a.y, p.Image) { Lighted = false };
            }).ToList();
        }

        public void Freeze(bool freeze)
        {
            frozen = freeze;
            // The overlay is hidden along with the map, and unfreezing redraws at once.
            overlay.Hide(freeze);
            if (!freeze)
                Refresh();
        }

        public BitmapSource TakeSnapShot()
        {
            // RenderTargetBitmap rejects a zero size, so each side is at least 1 pixel. 96 dpi
            // maps one device-independent unit to one pixel.
            RenderTargetBitmap bitmap = new RenderTargetBitmap(Math.Max(1, (int)ActualWidth), Math.Max(1, (int)ActualHeight), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(this);
            return bitmap;
        }

        /// <summary>Shows NumberOfImages snapshots of the map, one per date of the configuration; null goes back to one map.</summary>
        public void ShowMultiMap(MultiMapConfig config)
        {
            multiGrid.Children.Clear();
            // The grid is collapsed while the snapshots are taken, so earlier cells are not drawn
            // into later ones.
            multiGrid.Visibility = Visibility.Collapsed;
            inMultyMapMode = config != null;
            if (config == null)
            {
                Refresh();
                return;
            }
            // The control's date is saved here and put back without calling SetDisplaydate,
            // because each layer's own date is restored separately below.
            DateTime? shown = displayDate;
            // 004 sets each layer's date itself, so each one gets its own date back afterwards.
            Dictionary<ITimeLayer, DateTime?> layerDates = layers.OfType<ITimeLayer>().ToDictionary(l => l, l => l.CurrentDate);
            // For each date, every time layer is set to it, a frame is drawn, and the control is
            // captured as an image under the date's text.
            foreach (DateTime date in config.GetDates())
            {
                SetDisplaydate(date);
                Refresh();
                StackPanel cell = new StackPanel();
                cell.Children.Add(new TextBlock { Text = date.ToString("g", CultureInfo.CurrentCulture), HorizontalAlignment = HorizontalAlignment.Center });
                cell.Children.Add(new Image { Source = TakeSnapShot(), Stretch = Stretch.Uniform });
                multiGrid.Children.Add(cell);
            }
            foreach (KeyValuePair<ITimeLayer, DateTime?> layerDate in layerDates)
                layerDate.Key.SetDisplayDate(layerDate.Value);
            // Layers now show their dates from before the loop again; the grid stays visible until
            // ShowMultiMap(null).
            displayDate = shown;
            multiGrid.Visibility = Visibility.Visible;
        }
        #endregion

        #region view
        /// <summary>
        /// Takes longitude first, then latitude, in degrees, and returns Spherical Mercator metres.
        /// </summary>
        private static rectangulares toMap(double lon, double lat)
        {
            return coordtrans.Convert(lon, lat, Conversions.WGS84, Conversions.SphericalMercator).rect;
        }

        /// <summary>
        /// Moves the pixel origin to the centre and flips y before unprojecting. Example: in an
        /// 800×600 control, pixel (400, 300) becomes (0, 0), the camera target. Z is dropped.
        /// </summary>
        private Point3D toWorld(System.Windows.Point pixel)
        {
            double x, y, z;
            camera.UnProject(pixel.X - ActualWidth / 2, ActualHeight / 2 - pixel.Y, 0, out x, out y, out z);
            return new Point3D(x, y, 0);
        }

        /// <summary>
        /// The inverse of toWorld: the centred, y-up projection is shifted back to top-left pixels.
        /// </summary>
        private System.Windows.Point toPixel(Point3D world)
        {
            double sx, sy, sz;
            camera.Project(world.X, world.Y, world.Z, out sx, out sy, out sz);
            return new System.Windows.Point(sx + ActualWidth / 2, ActualHeight / 2 - sy);
        }

        /// <summary>The visible extent in map metres.</summary>
        public void SaveScreenCoordinates(ref double minX, ref double minY, ref double maxX, ref double maxY)
        {
            // The bottom-left pixel gives the minimum corner and the top-right pixel the maximum,
            // since y grows downwards on screen and upwards in metres.
            Point3D min = toWorld(new System.Windows.Point(0, ActualHeight));
            Point3D max = toWorld(new System.Windows.Point(ActualWidth, 0));
            minX = min.X; minY = min.Y; maxX = max.X; maxY = max.Y;
        }

        /// <summary>Fits the box, given in map metres, in the view.</summary>
        private void zoomTo(double minX, double minY, double maxX, double maxY)
        {
            // With no size yet, no zoom can be worked out, so the box is kept and applied on the
            // next resize.
            if (ActualWidth <= 0 || ActualHeight <= 0)
            {
                pendingView = new[] { minX, minY, maxX, maxY };
                return;
            }
            pendingView = null;
            camera.Target = new Point3D((minX + maxX) / 2, (minY + maxY) / 2, 0);
            // A box with no width or height, such as a single point, only recentres and keeps the
            // zoom.
            if (maxX > minX && maxY > minY)
                camera.ZoomFactor = Math.Min(ActualWidth / (maxX - minX), ActualHeight / (maxY - minY));
            Refresh();
        }

        private void applyPendingView()
        {
            if (pendingView != null)
                zoomTo(pendingView[0], pendingView[1], pendingView[2], pendingView[3]);
        }

        /// <summary>Fits the box, given in longitude/latitude degrees, in the view.</summary>
        public void SetZoomAreaGeo(double minX, double minY, double maxX, double maxY)
        {
            // Takes minX and maxX as longitudes and minY and maxY as latitudes.
            rectangulares min = toMap(minX, minY), max = toMap(maxX, maxY);
            zoomTo(min.x, min.y, max.x, max.y);
        }

        public void ZommToLayer(IList<ILayer> zoomLayers)
        {
            // Null layers and entities with no bounding box are skipped. The view fits the union
            // of the boxes, and with none left the view is unchanged.
            List<Entity> entities = zoomLayers.Where(l => l != null).SelectMany(entitiesOf).ToList();
            entities.ForEach(e => e.UpdateBoundingBox());
            entities = entities.Where(e => e.BoxMin != null).ToList();
            if (entities.Count > 0)
                zoomTo(entities.Min(e => e.BoxMin.X), entities.Min(e => e.BoxMin.Y), entities.Max(e => e.BoxMax.X), entities.Max(e => e.BoxMax.Y));
        }

        /// <summary>The camera as a view stores it; RestoreView takes it back.</summary>
        public SerializedCamera CameraSettings
        {
            get { return new SerializedCamera(camera); }
        }

        public void RestoreView(SerializedCamera serializedCamera)
        {
            if (serializedCamera == null)
                return;
            // The camera is replaced whole. Setting cameraRestored stops the Loaded handler from
            // applying ViewMin or InitialMin, and clearing pendingView stops a later resize from
            // overriding it.
            camera = serializedCamera.GetCamera();
            cameraRestored = true;
            pendingView = null;
            Refresh();
        }

        public void ChangeBackGroundAndZoom(MapType mapType, SerializedCamera serializedCamera)
        {
            // The view comes first, so the background setter fetches tiles for the restored
            // camera.
            RestoreView(serializedCamera);
            MapBackGround = mapType;
        }
        #endregion

        #region modes
        public void ActivateNavMode() { MapMode = MapMode.Pan; }
        public void ActivateSelectMode() { MapMode = MapMode.SelectBox; }
        /// <summary>A drag zooms to its box, a click zooms in twice about the point.</summary>
        public void ActivateZoomMode() { MapMode = MapMode.ZoomBox; }
        public void ActivateZoomBoxMode() { MapMode = MapMode.ZoomBox; }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            System.Windows.Point pixel = e.GetPosition(this);
            if (drawingMode)
            {
                // The first press of a double click has already added its vertex, so a double
                // click adds one vertex and then finishes. With fewer than three vertices the
                // second press is ignored.
                if (e.ClickCount == 2 && polygon.Count > 2)
                    finishPolygon();
                else if (e.ClickCount == 1)
                    polygon.Add(toWorld(pixel));
                Refresh();
                return;
            }
            // Capturing the mouse makes the button-up arrive even when it is released outside the
            // control.
            dragStart = pixel;
            CaptureMouse();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            System.Windows.Point pixel = e.GetPosition(this);
            // The coordinate is reported on every move, whether or not a button is down.
            Point3D world = toWorld(pixel);
            point geo = coordtrans.Convert(world.X, world.Y, Conversions.SphericalMercator, Conversions.WGS84);
            CurrentCoordinate = new PointLatLng(geo.geo.LatitudeDouble, geo.geo.LongitudeDouble);
            if (CurrentPosition != null)
                CurrentPosition(CurrentCoordinate);
            if (dragStart == null || e.LeftButton != MouseButtonState.Pressed)
                return;
            if (MapMode == MapMode.Pan)
            {
                Point3D from = toWorld(dragStart.Value);
                // The target moves by the distance between the world point under the drag start
                // and the one under the cursor, so the map follows the mouse. Example: at 100 m
                // per pixel, a 10-pixel drag to the right moves the target 1000 m to the left.
                // dragStart then moves along, so each step is relative to the last.
                camera.Target = new Point3D(camera.Target.X + from.X - world.X, camera.Target.Y + from.Y - world.Y, camera.Target.Z);
                dragStart = pixel;
                Refresh();
            }
            else if (MapMode == MapMode.ZoomBox || MapMode == MapMode.SelectBox)
            {
                // Rect puts its corners in order, so dragging up or to the left still gives a
                // positive size.
                Rect box = new Rect(dragStart.Value, pixel);
                Canvas.SetLeft(dragBox, box.X);
                Canvas.SetTop(dragBox, box.Y);
                dragBox.Width = box.Width;
                dragBox.Height = box.Height;
                dragBox.Visibility = Visibility.Visible;
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (dragStart == null)
                return;
            System.Windows.Point start = dragStart.Value, end = e.GetPosition(this);
            dragStart = null;
            ReleaseMouseCapture();
            dragBox.Visibility = Visibility.Collapsed;
            // A release within 4 pixels on both axes counts as a click, not a drag.
            bool isClick = Math.Abs(end.X - start.X) < 4 && Math.Abs(end.Y - start.Y) < 4;
            Point3D a = toWorld(start), b = toWorld(end);
            switch (MapMode)
            {
                case MapMode.ZoomBox:
                    if (isClick)
                        zoomAbout(b, 2);
                    else
                        zoomTo(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
                    break;
                case MapMode.SelectBox:
                    Rect box = new Rect(start, end);
                    // A click becomes a small box, 4 pixels bigger on each side, so a point can be
                    // hit without dragging.
                    if (isClick)
                        box.Inflate(4, 4);
                    select(box);
                    break;
                case MapMode.AddPushPin:
                    if (isClick)
                        addPin(b, "PushPin" + (++pinCount));
                    break;
                // This is reached only when DrawingMode is off, because a press in drawing mode
                // returns before dragStart is set.
                case MapMode.PolyDrawingMode:
                    // A point discharge: the click is the spill's point; the map goes back to panning.
                    if (isClick)
                    {
                        MapMode = MapMode.Pan;
                        if (ShowPopupPointRun != null)
                            ShowPopupPointRun(new Point2D(b.X, b.Y));
                    }
                    break;
            }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            // 0.8 is 1/1.25, so one step forward and one back give the same zoom again.
            zoomAbout(toWorld(e.GetPosition(this)), e.Delta > 0 ? 1.25 : 0.8);
        }

        /// <summary>A right click on a monitoring point reports its station, parameter and source.</summary>
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonUp(e);
            System.Windows.Point pixel = e.GetPosition(this);
            // Stations are searched in layer order, and the first within 8 pixels of the click is
            // reported; the rest are ignored.
            foreach (MonitoringPointEntity station in layers.Where(l => l.Enabled).SelectMany(entitiesOf).OfType<MonitoringPointEntity>())
            {
                Point3D mid = station.ptMid ?? centre(station);
                if (mid != null && (toPixel(mid) - pixel).Length <= 8)
                {
                    if (MonitoringPointRightClick != null)
                        MonitoringPointRightClick(station.MonitoringStationID, station.ParameterID, station.SourceID, station.ParameterName, (int)pixel.X, (int)pixel.Y);
                    return;
                }
            }
        }

        private void zoomAbout(Point3D world, double factor)
        {
            // Zooms about the given point, so it stays under the cursor. Example: target 0, point
            // 100 m away, factor 2: the new target is 100 − 100/2 = 50. The point is still 50 × 2
            // = 100 zoom units from the centre, as before.
            camera.ZoomFactor *= factor;
            camera.Target = new Point3D(world.X - (world.X - camera.Target.X) / factor, world.Y - (world.Y - camera.Target.Y) / factor, camera.Target.Z);
            Refresh();
        }

        /// <summary>Selects, in the active layer, the points whose pixel lies in the box, and reports it.</summary>
        private void select(Rect box)
        {
            // With no active layer nothing is selected and CompletedSelection is not raised.
            if (activeLayer == null)
                return;
            foreach (Entity entity in entitiesOf(activeLayer))
            {
                ISelectableEntity selectable = entity as ISelectableEntity;
                if (selectable == null)
                    continue;
                // Each selectable entity is cleared first, so every box replaces the previous
                // selection. Entities that are neither point clouds nor paths are tested by their
                // centre and take index 0.
                selectable.ClearSelection();
                Point3D[] vertices = entity is PointCloud ? ((PointCloud)entity).Vertices : entity is LinearPath ? ((LinearPath)entity).Vertices : null;
                if (vertices == null)
                {
                    Point3D mid = centre(entity);
                    if (mid != null && box.Contains(toPixel(mid)))
                        selectable.SetSelection(0);
                }
                else
                    for (int i = 0; i < vertices.Length; i++)
                        if (box.Contains(toPixel(vertices[i])))
                            selectable.SetSelection(i);
            }
            Refresh();
            if (CompletedSelection != null)
                CompletedSelection(true);
        }

        /// <summary>Reports the polygon as WKT "POLYGON ((lon lat, ...))", the form the WFS, KML and shapefile writers strip, closed on its first vertex.</summary>
        private void finishPolygon()
        {
            // Each vertex is turned from metres into degrees and written as "lon lat" with
            // InvariantCulture, so the decimal mark is always '.'.
            IEnumerable<string> vertices = polygon.Concat(new[] { polygon[0] }).Select(p =>
            {
                point geo = coordtrans.Convert(p.X, p.Y, Conversions.SphericalMercator, Conversions.WGS84);
                return string.Format(CultureInfo.InvariantCulture, "{0} {1}", geo.geo.LongitudeDouble, geo.geo.LatitudeDouble);
            });
            if (DrawingFinished != null)
                DrawingFinished("POLYGON ((" + string.Join(", ", vertices) + "))");
        }
        #endregion

        #region overlay
        private void placeOverlay()
        {
            // PointToScreen throws when the control is not connected to a presentation source, so
            // the overlay is placed only once the control is on screen.
            if (!loaded || PresentationSource.FromVisual(this) == null)
                return;
            System.Windows.Point corner = PointToScreen(new System.Windows.Point(0, 0));
            overlay.Left = corner.X;
            overlay.Top = corner.Y;
            // The overlay window is kept at least 1×1 even while the control has no size.
            overlay.Width = Math.Max(1, ActualWidth);
            overlay.Height = Math.Max(1, ActualHeight);
        }

        public void AddControlToTopWindow(UserControl control)
        {
            overlay.ShowControl(control);
            overlay.UpdateControllPOsitions();
        }

        public void RemoveControlsTopWindow(UserControl control)
        {
            overlay.RemoveControl(control);
        }

        /// <summary>A control placed at its own map coordinates (IHaveCanvasCoordinate), such as an alarm display.</summary>
        public void AddOverlayLayer(UserControl control)
        {
            overlay.ShowLocatableControl(control);
        }

        public void RemoveTopWindowLayer(int layerId)
        {
            overlay.RemoveLayer(layerId);
        }

        /// <summary>A push pin named name at the point's longitude/latitude; a pin of that name is replaced.</summary>
        public void AddOverlayMarker(point position, string name)
        {
            // The marker is given in latitude/longitude degrees and placed at its metre position.
            rectangulares at = toMap(position.geo.LongitudeDouble, position.geo.LatitudeDouble);
            addPin(new Point3D(at.x, at.y), name);
        }

        public void RemoveOverlayMarker(string name)
        {
            WPFPushPin pin;
            // An unknown name is ignored.
            if (!markers.TryGetValue(name, out pin))
                return;
            overlay.RemoveControl(pin);
            overlay.LocatableControl.Remove(pin);
            markers.Remove(name);
        }

        private void addPin(Point3D world, string name)
        {
            RemoveOverlayMarker(name);
            // A pin belongs to no layer (LayerID -1), so removing an overlay layer leaves it.
            WPFPushPin pin = new WPFPushPin { RealX = world.X, RealY = world.Y, LayerName = name, LayerID = -1, Width = 20, Height = 20 };
            // Pressing the pin reports its own metre position.
            pin.ShowRunPopup += shown =>
            {
                if (ShowPopupPointRun != null)
                    ShowPopupPointRun(new Point2D(pin.RealX, pin.RealY));
            };
            markers[name] = pin;
            overlay.ShowLocatableControl(pin);
        }
        #endregion

        public void Dispose()
        {
            // Closing the overlay window also removes the legends and markers it holds. The layers
            // themselves are only dropped from the list.
            layers.Clear();
            markers.Clear();
            activeLayer = null;
            overlay.Close();
        }
    }

}
