using System;
using System.Collections.Generic;
using System.Linq;
using Galretor.HDF5Helper;
using Galretor.Maps.Base.Providers;

namespace ValroDor.Controls.WPF.EmissionSimulation
{
    /// <summary>
    /// Reads one simulation results file, reopening it for every call, and formats each time step's
    /// HDF5 datasets as strings for map display.
    /// </summary>
    public class LagSpillConverter
    {
        private string file;
        private IList<DateTime> dates;

        /// <summary>
        /// Invariant culture output is needed because commas and spaces separate the coordinates,
        /// so a comma decimal separator would corrupt the strings.
        /// </summary>
        System.IFormatProvider USFormat = new System.Globalization.CultureInfo("en-US", true);
        public LagSpillConverter(string resultsFile)
        {
            this.file = resultsFile;            
        }

        public List<DateTime> GetDates() {
            MohidHdfHelper helper = new MohidHdfHelper();
            return helper.GetDates(file).ToList();
        }

        /// <summary>
        /// Rereads the dates from the file and stores them in the field that the index lookups
        /// below rely on. If the file has no dates, Last throws.
        /// </summary>
        public DateTime GetLastDates()
        {
            MohidHdfHelper helper = new MohidHdfHelper();
            dates = helper.GetDates(this.file);
            return dates.Last();
        }

        public string GetPoint(DateTime date)
        {
            // Called to refresh the dates field. It runs outside the try, so a read failure here
            // propagates to the caller.
            this.GetLastDates();

            MohidHdfHelper helper = new MohidHdfHelper();
            // The dataset number is one less than what GetDateIndex returns. It is zero-padded to
            // five digits, so 7 becomes "Longitude_00007".
            int idx = helper.GetDateIndex(date, dates) - 1;

            String optionsLon = "Results/spill/Longitude/Longitude_" + idx.ToString("00000");
            String optionsLat = "Results/spill/Latitude/Latitude_" + idx.ToString("00000");

            String points;
            double[] lons, lats;

            // Every reader in the process locks on the same object, so only one HDF5 access
            // happens at a time.
            lock (typeof(HDFIO))
            {
                try
                {
                    using (HDFIO io = new HDFIO(this.file))
                    {
                        lons = io.LoadDataSetDouble1D(optionsLon);
                        lats = io.LoadDataSetDouble1D(optionsLat);
                    }

                    points = string.Empty;

                    // Builds "lon,lat " pairs with a trailing space. For example, lons {1.5, 2}
                    // and lats {38.2, 39} give "1.5,38.2 2,39 ". Empty datasets give an empty
                    // string.
                    for (int i = 0; i < lons.Count(); i++)
                    {
                        string temp = points;
                        points = temp + lons[i].ToString(USFormat) + "," + lats[i].ToString(USFormat) + " ";
                    }
                }
                catch (Exception)
                {
                    // Any failure returns an empty string, including a missing dataset or fewer
                    // latitudes than longitudes. Callers cannot tell this apart from a step with
                    // no particles.
                    return string.Empty;
                }
            }

            return points;
        }

        public List<String> GetPoints()
        {
            List<String> wkts = new List<String>();
            this.GetLastDates();

            MohidHdfHelper helper = new MohidHdfHelper();
            int idx;
            double[] lons, lats;
            string options1;
            string options2;
            string point;
            
            // Steps that fail to read are skipped. The result can then be shorter than the date
            // list, and positions no longer match dates.
            foreach(DateTime date in dates)
            {
                idx = helper.GetDateIndex(date, dates) - 1;

                options1 = "Results/spill/Longitude/Longitude_" + idx.ToString("00000");
                options2 = "Results/spill/Latitude/Latitude_" + idx.ToString("00000");

                lock (typeof(HDFIO))
                {
                    try
                    {
                        using (HDFIO io = new HDFIO(this.file))
                        {
                            lons = io.LoadDataSetDouble1D(options1);
                            lats = io.LoadDataSetDouble1D(options2);
                        }

                        point = string.Empty;

                        for (int i = 0; i < lons.Count(); i++)
                        {
                            string temp = point;
                            point = temp + lons[i].ToString(USFormat) + "," + lats[i].ToString(USFormat) + " ";
                        }

                        wkts.Add(point);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }

            }

            return wkts;
        }

        public double GetVolume(DateTime date)
        {

            this.GetLastDates();

            MohidHdfHelper helper = new MohidHdfHelper();
            int idx = helper.GetDateIndex(date, dates) - 1;

            String options = "Results/spill/Volume/Volume_" + idx.ToString("00000");

            lock (typeof(HDFIO))
            {
                try
                {
                    using (HDFIO io = new HDFIO(this.file))
                    {
                        var values = io.LoadDataSetDouble1D(options);
                        // The volume is the first element. An empty or missing dataset makes the
                        // method return -1.
                        return values.ElementAt(0);
                    }
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }

        public string GetThickness(DateTime date)
        {
            this.GetLastDates();

            MohidHdfHelper helper = new MohidHdfHelper();
            int idx = helper.GetDateIndex(date, dates) - 1;

            String options = "Results/spill/Thickness/Thickness_" + idx.ToString("00000");

            string values;

            lock (typeof(HDFIO))
            {
                try
                {
                    using (HDFIO io = new HDFIO(this.file))
                    {
                        var temp = io.LoadDataSetDouble1D(options);

                        values = String.Empty;

                        for (int i = 0; i < temp.Count(); i++)
                        {
                            values += temp[i].ToString(USFormat) + ",";
                        }

                        // Drops the trailing comma, so {0.1, 0.25} gives "0.1,0.25". An empty
                        // dataset makes Remove throw, which yields an empty string.
                        values = values.Remove(values.Length - 1, 1);
                    }
                                                            
                    return values;
                }
                catch (Exception)
                {
                    return String.Empty;
                }
            }
        }

        public List<string> GetThicknesses()
        {
            List<string> thicknesses = new List<string>();

            this.GetLastDates();

            MohidHdfHelper helper = new MohidHdfHelper();
            int idx;
            double[] values;
            String options;
            string value;

            foreach (DateTime date in dates)
            {
                idx = helper.GetDateIndex(date, dates) - 1;

                options = "Results/spill/Thickness/Thickness_" + idx.ToString("00000");

                lock (typeof(HDFIO))
                {
                    try
                    {
                        using (HDFIO io = new HDFIO(this.file))
                        {
                            values = io.LoadDataSetDouble1D(options);    
                        }

                        value = String.Empty;

                        for (int i = 0; i < values.Count(); i++)
                        {
                            value += values[i].ToString(USFormat) + ",";
                        }

                        // An empty dataset throws here, so that step is left out of the list.
                        value = value.Remove(value.Length - 1, 1);

                        thicknesses.Add(value);
                        
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }

            }

            return thicknesses;
        }

        public string GetPolygon(DateTime date)
        {
            this.GetLastDates();

            MohidHdfHelper helper = new MohidHdfHelper();
            int idx = helper.GetDateIndex(date, dates) - 1;

            String options1 = "Results/spill/Longitude envelope/Longitude envelope_" + idx.ToString("00000");
            String options2 = "Results/spill/Latitude envelope/Latitude envelope_" + idx.ToString("00000");

            string polygon;
            double[] lons, lats;

            lock (typeof(HDFIO))
            {
                try
                {
                    using (HDFIO io = new HDFIO(this.file))
                    {
                        lons = io.LoadDataSetDouble1D(options1);
                        lats = io.LoadDataSetDouble1D(options2);
                    }
                
                    // Builds a well-known-text polygon from the envelope points.
                    polygon = "POLYGON ((";

                    for (int i = 0; i < lons.Count(); i++)
                    {
                        polygon += lons[i].ToString(USFormat) + " " + lats[i].ToString(USFormat) + ", ";
                    }

                    // Repeats the first vertex to close the ring. For example, lons {1,2,3} and
                    // lats {4,5,6} give "POLYGON ((1 4, 2 5, 3 6, 1 4))". An empty envelope throws
                    // on index 0 and returns an empty string.
                    polygon += lons[0].ToString(USFormat) + " " + lats[0].ToString(USFormat) + "))";
                 
                    return polygon;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// The spill's outline at the date, as the WKT polygon the KML and shapefile writers read.
        /// </summary>
        public string GetPointsForDate(DateTime date)
        {
            return GetPolygon(date);
        }

        /// <summary>
        /// Mean longitude and latitude of the particles at the date (GetPoint's "lon,lat " pairs).
        /// </summary>
        public double GetLon(DateTime date)
        {
            return GetPoint(date).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Average(p => double.Parse(p.Split(',')[0], USFormat));
        }

        public double GetLat(DateTime date)
        {
            return GetPoint(date).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Average(p => double.Parse(p.Split(',')[1], USFormat));
        }

        /// <summary>
        /// Same output as GetPolygon for the last simulated date.
        /// </summary>
        public string GetLastPolygon()
        {
            this.GetLastDates();

            MohidHdfHelper helper = new MohidHdfHelper();
            int idx = helper.GetDateIndex(dates.Last(), dates) - 1;

            String options1 = "Results/spill/Longitude envelope/Longitude envelope_" + idx.ToString("00000");
            String options2 = "Results/spill/Latitude envelope/Latitude envelope_" + idx.ToString("00000");

            string polygon;
            double[] lons, lats;

            lock (typeof(HDFIO))
            {
                try
                {
                    using (HDFIO io = new HDFIO(this.file))
                    {
                        lons = io.LoadDataSetDouble1D(options1);
                        lats = io.LoadDataSetDouble1D(options2);
                    }
                
                    polygon = "POLYGON ((";

                    for (int i = 0; i < lons.Count(); i++)
                    {
                        polygon += lons[i].ToString(USFormat) + " " + lats[i].ToString(USFormat) + ", ";
                    }

                    polygon += lons[0].ToString(USFormat) + " " + lats[0].ToString(USFormat) + "))";
                 
                    return polygon;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        public List<String> GetPolygons()
        {
            List<String> wkts = new List<String>();

            MohidHdfHelper helper = new MohidHdfHelper();

            this.GetLastDates();

            int idx;
            double[] lons, lats;
            string options1, options2;
            string polygon;
            
            // Steps whose envelope cannot be read are skipped, so list positions may not match
            // dates.
            foreach (DateTime date in dates)
            {
                idx = helper.GetDateIndex(date, dates) - 1;

                options1 = "Results/spill/Longitude envelope/Longitude envelope_" + idx.ToString("00000");
                options2 = "Results/spill/Latitude envelope/Latitude envelope_" + idx.ToString("00000");

                lock (typeof(HDFIO))
                {
                    try
                    {
                        using (HDFIO io = new HDFIO(this.file))
                        {
                            lons = io.LoadDataSetDouble1D(options1);
                            lats = io.LoadDataSetDouble1D(options2);
                        }
                        
                        polygon = "POLYGON ((";

                        for (int i = 0; i < lons.Count(); i++)
                        {
                            polygon += lons[i].ToString(USFormat) + " " + lats[i].ToString(USFormat) + ", ";
                        }

                        polygon += lons[0].ToString(USFormat) + " " + lats[0].ToString(USFormat) + "))";

                        wkts.Add(polygon);
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                }
            }

            return wkts;
        }
    }
}
