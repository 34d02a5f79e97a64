using System;
using System.Collections.Generic;
using System.Linq;
using CoordTrans;
using Galretor.HDF5Helper;

namespace Galretor.Maps.Base.Providers.TimeProviders.Fields
{
    /// <summary>
    /// A scalar field of a MOHID grid HDF file: the cell corners (Grid/Longitude, Grid/Latitude, in map metres), the water
    /// cells (Grid/WaterPoints2D, or the surface layer of Grid/WaterPoints3D) and, for a date, the surface values
    /// of a property, read from "Results/property/property_NNNNN" or, when the property holds a '/', from that
    /// dataset path plus "_NNNNN".
    /// </summary>
    public class HDFScalarFieldProvider : ITimeProvider, IProvider
    {
        public string FileName { get; private set; }
        public IList<DateTime> Dates { get; private set; }
        /// <summary>Corner coordinates: one row and one column more than the cells.</summary>
        public double[,] X { get; private set; }
        public double[,] Y { get; private set; }
        /// <summary>True for a water cell; null when the file maps no water points.</summary>
        public bool[,] WaterPoints { get; private set; }
        /// <summary>The values of the last LoadData, one per cell.</summary>
        public double[,] Data { get; protected set; }
        /// <summary>The top layer of a 3D file (1 for 2D), the slice read from 3D datasets.</summary>
        protected int SurfaceLayer { get; private set; }

        public void UpdateProviderSource(string fileName)
        {
            FileName = fileName;
            lock (typeof(HDFIO))
            {
                using (HDFIO io = new HDFIO(fileName))
                {
                    Dates = io.GetInstantsInFile();
                    X = io.ReadDataSetDouble("Grid/Longitude", 0);
                    Y = io.ReadDataSetDouble("Grid/Latitude", 0);
                    ToMapCoordinates(X, Y);
                    GridHDFDescription grid = io.GetGridMapingElements();
                    SurfaceLayer = grid.NumberLayers;
                    string mapping = grid.MapingElemnts.OrderBy(m => m).FirstOrDefault(m => m.StartsWith("WaterPoints"));
                    WaterPoints = mapping == null ? null : io.ReadDataSetB("Grid/" + mapping, SurfaceLayer);
                }
            }
        }

        /// <summary>The corners are degrees; the map draws in metres, as StaticTopologyLayer converts its geometry.</summary>
        private static void ToMapCoordinates(double[,] x, double[,] y)
        {
            for (int i = 0; i < x.GetLength(0); i++)
                for (int j = 0; j < x.GetLength(1); j++)
                {
                    var p = coordtrans.Convert(x[i, j], y[i, j], Conversions.Geographical, Conversions.Rectangular);
                    x[i, j] = p.rect.x;
                    y[i, j] = p.rect.y;
                }
        }

        /// <summary>Loads the property at the first instant at or after date (the first instant for null).</summary>
        public void LoadData(DateTime? date, string property)
        {
            Data = Read(date, property);
        }

        protected double[,] Read(DateTime? date, string property)
        {
            int step = date.HasValue ? new MohidHdfHelper().GetDateIndex(date.Value, Dates) : 1;
            string path = property.Contains("/") ? property : "Results/" + property + "/" + property;
            lock (typeof(HDFIO))
            {
                using (HDFIO io = new HDFIO(FileName))
                {
                    return io.ReadDataSetDouble(path + "_" + step.ToString("00000"), SurfaceLayer);
                }
            }
        }
    }
}
