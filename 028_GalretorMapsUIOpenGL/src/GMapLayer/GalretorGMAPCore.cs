using System;
using System.Collections.Generic;
using GMap.NET;
using GMap.NET.Internals;

namespace Galretor.Maps.UI.OpenGL.GMapLayer
{
    /// <summary>
    /// The tile bookkeeping GMapImages reads: which 256 px Web Mercator tiles cover a view of Width x Height
    /// pixels centred on currentPosition at Zoom, and where they sit on it (renderOffset). The tiles themselves
    /// come from Matrix, which holds only the tiles put into it: no tile server is reached.
    /// </summary>
    public class GalretorGMAPCore
    {
        public const int TileSize = 256;
        public const int MaxZoom = 17;

        public PointLatLng currentPosition;
        public MapType MapType;
        public Rectangle currentRegion;
        public Rectangle tileRect = new Rectangle(0, 0, TileSize, TileSize);
        public Point renderOffset;
        public readonly TileMatrix Matrix = new TileMatrix();
        public readonly FastReaderWriterLock tileDrawingListLock = new FastReaderWriterLock();
        public readonly List<Point> tileDrawingList = new List<Point>();

        private int zoom;
        public int Zoom
        {
            get { return zoom; }
            set { zoom = Math.Max(0, Math.Min(MaxZoom, value)); UpdateTiles(); }
        }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public bool IsStarted { get; private set; }

        public void OnMapSizeChanged(int width, int height)
        {
            Width = width;
            Height = height;
            UpdateTiles();
        }

        public void StartSystem()
        {
            IsStarted = true;
            UpdateTiles();
        }

        /// <summary>Lists the tiles the view covers, from the centre pixel of currentPosition.</summary>
        public void UpdateTiles()
        {
            if (!IsStarted)
                return;
            double x, y;
            ToPixel(currentPosition.Lat, currentPosition.Lng, zoom, out x, out y);
            renderOffset = new Point((long)(Width / 2.0 - x), (long)(Height / 2.0 - y));
            long last = (1L << zoom) - 1;
            tileDrawingListLock.AcquireWriterLock();
            try
            {
                tileDrawingList.Clear();
                for (long tx = Math.Max(0, -renderOffset.X / TileSize); tx <= Math.Min(last, (Width - renderOffset.X) / TileSize); tx++)
                    for (long ty = Math.Max(0, -renderOffset.Y / TileSize); ty <= Math.Min(last, (Height - renderOffset.Y) / TileSize); ty++)
                        tileDrawingList.Add(new Point(tx, ty));
            }
            finally
            {
                tileDrawingListLock.ReleaseWriterLock();
            }
        }

        /// <summary>The highest zoom at which rect still fits in width x height pixels.</summary>
        public int GetMaxZoomToFitRect(RectLatLng rect, int width, int height)
        {
            for (int z = 1; z <= MaxZoom; z++)
            {
                double x1, y1, x2, y2;
                ToPixel(rect.Lat, rect.Lng, z, out x1, out y1);
                ToPixel(rect.Lat - rect.HeightLat, rect.Lng + rect.WidthLng, z, out x2, out y2);
                if (x2 - x1 > width || y2 - y1 > height)
                    return z - 1;
            }
            return MaxZoom;
        }

        /// <summary>Web Mercator pixel of a latitude/longitude at a zoom.</summary>
        public static void ToPixel(double lat, double lng, int zoom, out double x, out double y)
        {
            double size = TileSize * Math.Pow(2, zoom);
            double sinLat = Math.Sin(Math.Max(-85.05112878, Math.Min(85.05112878, lat)) * Math.PI / 180);
            x = (lng + 180) / 360 * size;
            y = (0.5 - Math.Log((1 + sinLat) / (1 - sinLat)) / (4 * Math.PI)) * size;
        }
    }
}
