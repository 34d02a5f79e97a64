/*
 * Builds a small NetCDF file through direct native calls and checks that NetCDFIdentifier reports
 * its bounding box and converted time stamps. The file has x, y and time variables, each on its
 * own dimension with a units attribute. The calls follow the library's required order: create,
 * define, end definition, write values, close. Identify reads the file on every call, so once the
 * file is deleted it throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Galretor.Utilities.NetCDFHelper;
using Xunit;

namespace ValroDor.Tests.NetCDFHelper
{
    public class NetCDFIdentifierTests
    {
        /// <summary>
        /// This is the shared library name that every DllImport below binds to.
        /// </summary>
        const string Lib = "libnetcdf.so.19";
        [DllImport(Lib)] static extern int nc_create(string path, int mode, out int ncid);
        [DllImport(Lib)] static extern int nc_def_dim(int ncid, string name, UIntPtr len, out int dimid);
        [DllImport(Lib)] static extern int nc_def_var(int ncid, string name, int type, int ndims, int[] dimids, out int varid);
        [DllImport(Lib)] static extern int nc_put_att_text(int ncid, int varid, string name, UIntPtr len, string text);
        [DllImport(Lib)] static extern int nc_enddef(int ncid);
        [DllImport(Lib)] static extern int nc_put_var_double(int ncid, int varid, double[] values);
        [DllImport(Lib)] static extern int nc_close(int ncid);

        /// <summary>
        /// Defines a one-dimensional variable named after its values. It sits on a dimension of the
        /// same name and length and carries a units text attribute. Each call must return 0, the
        /// library's success code. Data is written later, once define mode has ended.
        /// </summary>
        static void Var(int nc, string name, string units, double[] values, out int varid)
        {
            int dim;
            Assert.Equal(0, nc_def_dim(nc, name, (UIntPtr)values.Length, out dim));
            Assert.Equal(0, nc_def_var(nc, name, 6, 1, new[] { dim }, out varid));
            Assert.Equal(0, nc_put_att_text(nc, varid, "units", (UIntPtr)units.Length, units));
        }

        [Fact]
        public void IdentifiesAreaAndTimesOfADownloadedFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".nc");
            double[] x = { -9.5, -9, -8.25 }, y = { 38, 38.5 }, t = { 0, 1.5 };
            int nc, vx, vy, vt;
            Assert.Equal(0, nc_create(file, 0, out nc));
            Var(nc, "x", "degrees_east", x, out vx);
            Var(nc, "y", "degrees_north", y, out vy);
            Var(nc, "time", "days since 2020-01-02 06:00:00", t, out vt);
            // Variable data can only be written after define mode ends, which is why the puts
            // follow this call.
            Assert.Equal(0, nc_enddef(nc));
            nc_put_var_double(nc, vx, x);
            nc_put_var_double(nc, vy, y);
            nc_put_var_double(nc, vt, t);
            nc_close(nc);

            NetCDFIdentifier ident = new NetCDFIdentifier(file);
            ident.Identify(true);
            // The corners are the extremes of x and y: lower-left is (-9.5, 38) and upper-right is
            // (-8.25, 38.5).
            Assert.Equal(-9.5, ident.CoordinatePointArea.LowerLeft.X);
            Assert.Equal(38, ident.CoordinatePointArea.LowerLeft.Y);
            Assert.Equal(-8.25, ident.CoordinatePointArea.UpperRight.X);
            Assert.Equal(38.5, ident.CoordinatePointArea.UpperRight.Y);
            // Each time value counts days after the reference in the units text. 0 gives the
            // reference itself, and 1.5 gives a time 36 hours later.
            Assert.Equal(new DateTime?[] { new DateTime(2020, 1, 2, 6, 0, 0), new DateTime(2020, 1, 3, 18, 0, 0) }, ident.Times);
            File.Delete(file);
            Assert.Throws<InvalidOperationException>(() => ident.Identify(true));
        }
    }
}
