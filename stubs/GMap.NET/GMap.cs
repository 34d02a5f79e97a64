// Plain stand-in of the GMap.NET tile-map library. The tiles need map servers these machines
// cannot reach, so nothing is downloaded: the tile matrix only holds the tiles put into it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;

namespace GMap.NET
{
    public enum MapType
    {
        None,
        GoogleMap,
        GoogleSatellite,
        GoogleHybrid,
        GoogleTerrain,
        BingMap,
        BingSatellite,
        BingHybrid,
        OpenSeaMapHybrid,
        OpenStreetMap,
        OpenStreetMapSurferTerrain
    }

    [Serializable]
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
            : this()
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    /// <summary>A pixel or tile position.</summary>
    public struct Point
    {
        public Point(long x, long y)
            : this()
        {
            X = x;
            Y = y;
        }

        public long X { get; set; }
        public long Y { get; set; }
    }

    public struct Rectangle
    {
        public Rectangle(long x, long y, long width, long height)
            : this()
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public long X { get; set; }
        public long Y { get; set; }
        public long Width { get; set; }
        public long Height { get; set; }

        public void Offset(Point p)
        {
            X += p.X;
            Y += p.Y;
        }

        public bool IntersectsWith(Rectangle rect)
        {
            return rect.X < X + Width && X < rect.X + rect.Width && rect.Y < Y + Height && Y < rect.Y + rect.Height;
        }
    }

    /// <summary>A box given by its top-left corner (Lat is the north edge) and its size in degrees.</summary>
    public struct RectLatLng
    {
        public RectLatLng(double lat, double lng, double widthLng, double heightLat)
            : this()
        {
            Lat = lat;
            Lng = lng;
            WidthLng = widthLng;
            HeightLat = heightLat;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }
        public double WidthLng { get; set; }
        public double HeightLat { get; set; }
    }

    public abstract class PureImage : IDisposable
    {
        public abstract void Dispose();
    }

    /// <summary>Turns downloaded tile bytes into images of one UI toolkit.</summary>
    public abstract class PureImageProxy
    {
        public abstract PureImage FromStream(Stream stream);
    }

    public class GMaps
    {
        public static readonly GMaps Instance = new GMaps();

        public PureImageProxy ImageProxy { get; set; }
    }
}

namespace GMap.NET.Internals
{
    public class Tile
    {
        public Tile(int zoom, Point pos)
        {
            Zoom = zoom;
            Pos = pos;
            Overlays = new List<PureImage>();
        }

        public int Zoom { get; private set; }
        public Point Pos { get; private set; }
        public List<PureImage> Overlays { get; private set; }
    }

    /// <summary>The loaded tiles by zoom and tile position, behind a reader/writer lock.</summary>
    public class TileMatrix
    {
        readonly ReaderWriterLockSlim rwLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        readonly Dictionary<int, Dictionary<Point, Tile>> levels = new Dictionary<int, Dictionary<Point, Tile>>();

        public void EnterReadLock() { rwLock.EnterReadLock(); }
        public void LeaveReadLock() { rwLock.ExitReadLock(); }
        public void EnterWriteLock() { rwLock.EnterWriteLock(); }
        public void LeaveWriteLock() { rwLock.ExitWriteLock(); }

        public Tile GetTileWithNoLock(int zoom, Point p)
        {
            Dictionary<Point, Tile> level;
            Tile tile;
            if (levels.TryGetValue(zoom, out level) && level.TryGetValue(p, out tile))
                return tile;
            return null;
        }

        public void SetTile(Tile tile)
        {
            EnterWriteLock();
            try
            {
                Dictionary<Point, Tile> level;
                if (!levels.TryGetValue(tile.Zoom, out level))
                    levels[tile.Zoom] = level = new Dictionary<Point, Tile>();
                level[tile.Pos] = tile;
            }
            finally
            {
                LeaveWriteLock();
            }
        }
    }

    public class FastReaderWriterLock
    {
        readonly ReaderWriterLockSlim rwLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        public void AcquireReaderLock() { rwLock.EnterReadLock(); }
        public void ReleaseReaderLock() { rwLock.ExitReadLock(); }
        public void AcquireWriterLock() { rwLock.EnterWriteLock(); }
        public void ReleaseWriterLock() { rwLock.ExitWriteLock(); }
    }
}

namespace GMap.NET.WindowsForms
{
    public class WindowsFormsImage : PureImage
    {
        public Image Img;

        public override void Dispose()
        {
            if (Img != null)
                Img.Dispose();
            Img = null;
        }
    }

    public class WindowsFormsImageProxy : PureImageProxy
    {
        public override PureImage FromStream(Stream stream)
        {
            return new WindowsFormsImage { Img = Image.FromStream(stream) };
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    /// <summary>The code only imports this namespace; it holds the one type a namespace needs to exist.</summary>
    public static class MarkersNamespace
    {
    }
}

namespace GMap.NET.MapProviders
{
    /// <summary>The code only imports this namespace; it holds the one type a namespace needs to exist.</summary>
    public static class MapProvidersNamespace
    {
    }
}
