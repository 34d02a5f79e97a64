/*
 * Round-trips an HDF5 file through HDFIO. The file is created (second argument true), given groups
 * and datasets in the MOHID layout, and disposed. It is then reopened, written to again, and read
 * back: instants, child groups, 1D and 2D data, and the grid mapping element. A string dataset is
 * read through raw HDF5DotNet calls to check its stored layout, and MohidHdfHelper's date lookup
 * is checked against the same file. A second test checks that opening a missing file fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Galretor.HDF5Helper;
using HDF5DotNet;
using MOHID.Utils;
using Xunit;

namespace ValroDor.Tests.HDF5Helper
{
    public class HDFIOTests
    {
        [Fact]
        public void CreatesThenReopensAndReadsWhatItWrote()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".hdf5");
            DateTime first = new DateTime(2020, 1, 2, 3, 4, 5), second = first.AddHours(1);
            // The create flag makes a new file; disposing it closes the file so the second HDFIO
            // sees what was written.
            using (HDFIO io = new HDFIO(file, true))
            {
                io.CreateGroup("/", "Grid");
                io.CreateGroup("/", "Results");
                io.CreateGroup("/", "Time");
                io.CreateGroup("/Results", "Temp");
                // Time datasets hold TimeFunctions' float form of each instant, and
                // GetInstantsInFile turns them back into DateTime values.
                io.WriteDataSet("Time", "Time_00001", TimeFunctions.FloatFromTime(first));
                io.WriteDataSet("Time", "Time_00002", TimeFunctions.FloatFromTime(second));
                io.WriteDataSet("Grid", "WaterPoints2D", new bool[,] { { true, false } });
                io.WriteDataSet("Results/Temp", "Temp_00001", new double[,] { { 1, 2 }, { 3, 4 } });
            }
            using (HDFIO io = new HDFIO(file))
            {
                io.WriteDataSet("Grid", "X", new[] { 1.5, 2.25 });
                io.WriteDataSet("Grid", "Names", new[] { "N1", "Node two" });
                Assert.Equal(new[] { first, second }, io.GetInstantsInFile());
                Assert.Equal(new[] { "Temp" }, io.GetChildGroupNames("Results"));
                Assert.Equal(new[] { 1.5, 2.25 }, io.LoadDataSetDouble1D("Grid/X"));
                // 3 at [0, 1] shows the 2D array reads back transposed relative to how it was
                // written, where [0, 1] held 2.
                Assert.Equal(3, io.ReadDataSetDouble("Results/Temp/Temp_00001", 0)[0, 1]);
                GridHDFDescription grid = io.GetGridMapingElements();
                // Only WaterPoints2D counts as a mapping element; the X and Names datasets in Grid
                // are ignored. A 2D mask gives Is3D false.
                Assert.Equal(new[] { "WaterPoints2D" }, grid.MapingElemnts);
                Assert.False(grid.Is3D);

                H5DataSetId names = H5D.open(io.FileId, "Grid/Names");
                H5DataTypeId type = H5D.getType(names);
                // Strings are stored at a fixed size, so each of the two elements takes the type's
                // size in bytes. Shorter names are padded with '\0', which the split below
                // removes.
                byte[] text = new byte[2 * H5T.getSize(type)];
                H5D.read(names, type, new H5Array<byte>(text));
                H5D.close(names);
                Assert.Equal(new[] { "N1", "Node two" }, Encoding.UTF8.GetString(text).Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries));
            }
            MohidHdfHelper helper = new MohidHdfHelper();
            // A time one minute after the first instant gives 2, the position of the second
            // instant.
            Assert.Equal(2, helper.GetDateIndex(first.AddMinutes(1), helper.GetDates(file)));
            File.Delete(file);
        }

        [Fact]
        public void ReadingAMissingFileFailsAndCreatesNothing()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".hdf5");
            // The one-argument constructor only opens a file: it throws FileNotFoundException and
            // leaves no empty file behind.
            Assert.Throws<FileNotFoundException>(() => new HDFIO(file));
            Assert.False(File.Exists(file));
        }
    }
}
