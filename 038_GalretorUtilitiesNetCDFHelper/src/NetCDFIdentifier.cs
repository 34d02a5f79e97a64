// Identifies a NetCDF file (its area and its times), reading it through libnetcdf by P/Invoke: netcdf.dll on Windows;
// under Mono the dllmap in Galretor.Utilities.NetCDFHelper.dll.config maps "netcdf" to Debian's libnetcdf.so.19.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Galretor.Utilities.DataStructures;

namespace Galretor.Utilities.NetCDFHelper
{
    /// <summary>The rectangle a file covers, in the units of its coordinate variables (degrees).</summary>
    public class CoordinatePointArea
    {
        public Point LowerLeft { get; set; }
        public Point UpperRight { get; set; }
    }

    /// <summary>
    /// Reads the longitude, latitude and time variables of a NetCDF file: the coordinate variables are found by their
    /// units (degrees_east, degrees_north, "unit since date") or by their names (lon/longitude, lat/latitude, time).
    /// </summary>
    public class NetCDFIdentifier
    {
        const string Lib = "netcdf";
        [DllImport(Lib)] static extern int nc_open(string path, int mode, out int ncid);
        [DllImport(Lib)] static extern int nc_close(int ncid);
        [DllImport(Lib)] static extern int nc_inq_nvars(int ncid, out int nvars);
        [DllImport(Lib)] static extern int nc_inq_varname(int ncid, int varid, StringBuilder name);
        [DllImport(Lib)] static extern int nc_inq_varndims(int ncid, int varid, out int ndims);
        [DllImport(Lib)] static extern int nc_inq_vardimid(int ncid, int varid, int[] dimids);
        [DllImport(Lib)] static extern int nc_inq_dimlen(int ncid, int dimid, out UIntPtr len);
        [DllImport(Lib)] static extern int nc_get_var_double(int ncid, int varid, double[] values);
        [DllImport(Lib)] static extern int nc_inq_attlen(int ncid, int varid, string name, out UIntPtr len);
        [DllImport(Lib)] static extern int nc_get_att_text(int ncid, int varid, string name, byte[] text);
        [DllImport(Lib)] static extern IntPtr nc_strerror(int status);

        public string FilePath { get; private set; }
        public CoordinatePointArea CoordinatePointArea { get; private set; }
        public List<DateTime?> Times { get; private set; }

        public NetCDFIdentifier(string path)
        {
            FilePath = path;
            Times = new List<DateTime?>();
        }

        /// <summary>Reads the file's area and, when readTimes is set, its times.</summary>
        public void Identify(bool readTimes)
        {
            int ncid, nvars;
            Check(nc_open(FilePath, 0, out ncid));
            try
            {
                Check(nc_inq_nvars(ncid, out nvars));
                double[] lon = null, lat = null;
                Times = new List<DateTime?>();
                for (int v = 0; v < nvars; v++)
                {
                    StringBuilder sb = new StringBuilder(257);
                    Check(nc_inq_varname(ncid, v, sb));
                    string name = sb.ToString().ToLowerInvariant();
                    string units = Text(ncid, v, "units");
                    string lowUnits = units.ToLowerInvariant();
                    if (lon == null && (IsDegrees(lowUnits, "east") || name == "lon" || name == "longitude"))
                        lon = Values(ncid, v);
                    else if (lat == null && (IsDegrees(lowUnits, "north") || name == "lat" || name == "latitude"))
                        lat = Values(ncid, v);
                    else if (readTimes && Times.Count == 0 && lowUnits.Contains(" since "))
                        Times = Values(ncid, v).Select(t => (DateTime?)ToDate(t, units)).ToList();
                }
                if (lon == null || lat == null)
                    throw new InvalidOperationException(FilePath + " has no longitude or latitude variable");
                CoordinatePointArea = new CoordinatePointArea
                {
                    LowerLeft = new Point(lon.Min(), lat.Min()),
                    UpperRight = new Point(lon.Max(), lat.Max())
                };
            }
            finally
            {
                nc_close(ncid);
            }
        }

        static bool IsDegrees(string units, string direction)
        {
            return units.StartsWith("degree") && (units.EndsWith(direction) || units.EndsWith(direction.Substring(0, 1)));
        }

        static DateTime ToDate(double value, string units)
        {
            int at = units.IndexOf(" since ", StringComparison.OrdinalIgnoreCase);
            string unit = units.Substring(0, at).Trim().ToLowerInvariant();
            DateTime origin = DateTime.Parse(units.Substring(at + 7).Trim().Replace(" UTC", ""), CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            if (unit.StartsWith("day")) return origin.AddDays(value);
            if (unit.StartsWith("hour")) return origin.AddHours(value);
            if (unit.StartsWith("min")) return origin.AddMinutes(value);
            return origin.AddSeconds(value);
        }

        static double[] Values(int ncid, int varid)
        {
            int ndims;
            Check(nc_inq_varndims(ncid, varid, out ndims));
            int[] dims = new int[ndims];
            Check(nc_inq_vardimid(ncid, varid, dims));
            long count = 1;
            foreach (int d in dims)
            {
                UIntPtr len;
                Check(nc_inq_dimlen(ncid, d, out len));
                count *= (long)len.ToUInt64();
            }
            double[] values = new double[count];
            Check(nc_get_var_double(ncid, varid, values));
            return values;
        }

        static string Text(int ncid, int varid, string att)
        {
            UIntPtr len;
            if (nc_inq_attlen(ncid, varid, att, out len) != 0)
                return "";
            byte[] text = new byte[(int)len.ToUInt32()];
            Check(nc_get_att_text(ncid, varid, att, text));
            return Encoding.UTF8.GetString(text).TrimEnd('\0');
        }

        static void Check(int status)
        {
            if (status != 0)
                throw new InvalidOperationException("NetCDF: " + Marshal.PtrToStringAnsi(nc_strerror(status)));
        }
    }
}
