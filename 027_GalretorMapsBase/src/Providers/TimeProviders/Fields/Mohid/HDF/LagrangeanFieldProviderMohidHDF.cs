using System;
using System.Collections.Generic;
using Galretor.HDF5Helper;

namespace Galretor.Maps.Base.Providers.TimeProviders.Fields.Mohid.HDF
{
    /// <summary>
    /// The Lagrangean (particle) results of a MOHID HDF file: for each step asked, the datasets "X_NNNNN",
    /// "Y_NNNNN" and "colour_NNNNN" of the three paths given (e.g. "Results/spill/googlemaps_x/googlemaps_x"),
    /// appended in step order.
    /// </summary>
    public class LagrangeanFieldProviderMohidHDF : ILagrangeanFieldProvider
    {
        public string FileName { get; private set; }
        public IList<DateTime> Dates { get; private set; }
        public IList<double> TrajectoriesX { get; private set; }
        public IList<double> TrajectoriesY { get; private set; }
        /// <summary>The colour property's values of the loaded steps (empty when none is asked).</summary>
        public IList<double> Values { get; private set; }

        public void UpdateProviderSource(string fileName)
        {
            FileName = fileName;
            lock (typeof(HDFIO))
            {
                using (HDFIO io = new HDFIO(fileName))
                {
                    Dates = io.GetInstantsInFile();
                }
            }
        }

        public void LoadData(IList<int> steps, string propertyX, string propertyY, string colorProperty)
        {
            var x = new List<double>();
            var y = new List<double>();
            var values = new List<double>();
            lock (typeof(HDFIO))
            {
                using (HDFIO io = new HDFIO(FileName))
                {
                    foreach (int step in steps)
                    {
                        string suffix = "_" + step.ToString("00000");
                        x.AddRange(io.LoadDataSetDouble1D(propertyX.Trim() + suffix));
                        y.AddRange(io.LoadDataSetDouble1D(propertyY.Trim() + suffix));
                        if (!string.IsNullOrEmpty(colorProperty))
                            values.AddRange(io.LoadDataSetDouble1D(colorProperty.Trim() + suffix));
                    }
                }
            }
            TrajectoriesX = x;
            TrajectoriesY = y;
            Values = values;
        }
    }
}
