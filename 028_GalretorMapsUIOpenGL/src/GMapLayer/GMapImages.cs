/*
 * Turns the map tiles loaded by a GalretorGMAPCore into Eyeshot Picture entities placed in
 * longitude/latitude space. Start must run first to install the Windows Forms image proxy, set the
 * map type and size, and define the visible region; StartCore then starts the core once.
 * GetPictures walks the core's tile drawing list under its read locks, keeps tiles whose pixel
 * rectangle meets the visible region, and converts each image overlay through getPicture and
 * getTileCoordinates, which apply Web Mercator tile math. Position and Zoom read and write the
 * core directly.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using System.Drawing;
using GMap.NET.MapProviders;
using System.Linq;

namespace Galretor.Maps.UI.OpenGL.GMapLayer
{
    public class GMapImages
    {
        public GalretorGMAPCore Core;
        public PointLatLng Position
        {
            set { Core.currentPosition = value; }            
            get { return Core.currentPosition; }
        }
        public int Zoom
        {
            get { return Core.Zoom; }
            set { Core.Zoom = value; }
        }
        public GMapImages()
        {
            Core = new GalretorGMAPCore();
        }
        public void Start(int width, int heigth, MapType mapType)
        {
            var imageProxy = new WindowsFormsImageProxy();
            GMaps.Instance.ImageProxy = imageProxy;
            Core.MapType = mapType;
            Core.OnMapSizeChanged(width, heigth);
            // The region starts 50 pixels above and to the left of the view, so tiles lying up to
            // 50 pixels past the top and left edges still count as visible.
            Core.currentRegion = new GMap.NET.Rectangle(-50, -50, Core.Width + 50, Core.Height + 50);
        }
        public void StartCore()
        {
            if (!Core.IsStarted)
            {
                // Any exception from StartSystem is caught here and not rethrown.
                try
                {
                    Core.StartSystem();
                }
                catch (Exception ex)
                {
                }
            }  
        }
        public IList<Picture> GetPictures()
        {
            IList<Picture> pictures = new List<Picture>();
            // The matrix read lock is taken first and released last in finally; holding it is what
            // permits GetTileWithNoLock below.
            Core.Matrix.EnterReadLock();
            Core.tileDrawingListLock.AcquireReaderLock();
            try
            {
                foreach (var tilePoint in Core.tileDrawingList) {
                    // The tile's pixel rectangle is its index times the tile size plus the render
                    // offset. With a 256-pixel tileRect, tile (3, 2) starts at (768, 512) before
                    // the offset. The shared Core.tileRect is overwritten for each tile.
                    Core.tileRect.X = (int)tilePoint.X * Core.tileRect.Width;
                    Core.tileRect.Y = (int)tilePoint.Y * Core.tileRect.Height;
                    Core.tileRect.Offset(Core.renderOffset);

                    if (Core.currentRegion.IntersectsWith(Core.tileRect)) {
                        bool found = false;
                       
                        GMap.NET.Internals.Tile currentTile = Core.Matrix.GetTileWithNoLock(Core.Zoom, tilePoint);
                        if (currentTile != null) {
                            // Overlays are locked while enumerated, and each non-null image
                            // becomes its own Picture, so a tile with several image overlays
                            // yields several pictures.
                            lock (currentTile.Overlays)
                            {
                                foreach (var m in currentTile.Overlays)
                                {
                                    var img = (m as WindowsFormsImage);
                                    if (img != null && img.Img != null)
                                    {
                                        if(!found)
                                            found = true;

                                        pictures.Add(getPicture(tilePoint, Core.Zoom, img.Img));
                                    }
                                }
                            }// lock
                        }                       
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                Core.tileDrawingListLock.ReleaseReaderLock();
                Core.Matrix.LeaveReadLock();
            }
            
            return pictures;
        }
        public int GetMaxZoomToFitRect(GMap.NET.RectLatLng rect, int width, int heigth)
        {
            return Core.GetMaxZoomToFitRect(rect, width, heigth);
        }
        
        #region utility methods
        private Picture getPicture(GMap.NET.Point tilepoint, int Zoom, Image img)
        {
            // Tiles (x, y) and (x+1, y+1) give the north-west and south-east corners, so the min
            // point has the larger latitude. The picture's origin is therefore (west, south), and
            // its height is north minus south.
            Point3D pMinTilePoint = getTileCoordinates((int)tilepoint.X, (int)tilepoint.Y, Zoom);
            Point3D pMaxTilePoint = getTileCoordinates((int)tilepoint.X + 1, (int)tilepoint.Y + 1, Zoom);

            // A Z of -0.000001 puts the tiles just below the XY plane.
            Picture pic = new Picture(Plane.XY, new Point3D(pMinTilePoint.X, pMaxTilePoint.Y, -0.000001), pMaxTilePoint.X - pMinTilePoint.X, pMinTilePoint.Y - pMaxTilePoint.Y, img);
            // Lighting is off, so the tile image is drawn without shading.
            pic.Lighted = false;

            return pic;
        }
        private Point3D getTileCoordinates(int tileX, int tileY, int Zoom)
        {
            // Web Mercator: d is the world width in pixels at this zoom, and x and y are
            // normalised to -0.5..0.5. At zoom 1, tile (1, 1) is pixel 256 of 512, giving x = y =
            // 0 and so (0, 0). At zoom 0, tile (0, 0) gives (-180, about 85.05). Clipping to d - 1
            // makes tile (1, 1) at zoom 0 give about (178.59, -84.93) rather than (180, -85.05).
            double d = Math.Pow(2, Zoom) * 256;
            double pixelX = tileX * 256;
            double pixelY = tileY * 256;
            double x = (Clip(pixelX, 0.0, d - 1.0) / d) - 0.5;
            double y = 0.5 - (Clip(pixelY, 0.0, d - 1.0) / d);
            return new Point3D(360 * x, 90 - ((360 * Math.Atan(Math.Exp(-y * 2 * Math.PI))) / Math.PI));
        }
        private double Clip(double n, double minValue, double maxValue)
        {
            return Math.Min(Math.Max(n, minValue), maxValue);
        }
        #endregion
    }
}
