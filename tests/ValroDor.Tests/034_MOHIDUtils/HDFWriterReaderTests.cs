/*
 * Writes an HDF5 file with one group that holds 1D int and float data sets and 2D float and bool
 * grids, then reads them back. Floats come back as doubles and grids come back transposed. Reading
 * a float set as int throws, and opening a deleted file throws FileNotFoundException.
 */
using System;
using System.IO;
using MOHID.Utils;
using Xunit;

namespace ValroDor.Tests.MOHIDUtils
{
    public class HDFWriterReaderTests
    {
        [Fact]
        public void WrittenDataSetsReadBack_GridsTransposed()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".hdf5");
            HDFWriter writer = new HDFWriter(file);
            writer.CreateGroup("/", "Grid");
            writer.WriteDataSet("Grid", "ID", new[] { 4, 5, 6 });
            writer.WriteDataSet("Grid", "X", new[] { 1.5f, 2.5f });
            writer.WriteDataSet("Grid", "Z", new float[,] { { 1, 2, 3 }, { 4, 5, 6 } });
            writer.WriteDataSet("Grid", "Mask", new bool[,] { { true, false, false }, { false, false, true } });
            writer.Close();

            using (HDFReader reader = new HDFReader(file))
            {
                Assert.Equal(new[] { 4, 5, 6 }, reader.LoadDataSetInt1D("Grid/ID"));
                Assert.Equal(new[] { 1.5, 2.5 }, reader.LoadDataSetDouble1D("Grid/X"));
                // The writer stores [j, i] at [i, j], so a 2 x 3 grid comes back 3 x 2.
                double[,] z = reader.ReadDataSet("Grid/Z", 0);
                Assert.Equal(3, z.GetLength(0));
                // For example, the value written at row 0, column 2 is 3, and it is read back at
                // z[2, 0].
                Assert.Equal(new double[,] { { 1, 4 }, { 2, 5 }, { 3, 6 } }, z);
                // The bool mask follows the same swap of indices as the float grid.
                Assert.Equal(new bool[,] { { true, false }, { false, false }, { false, true } }, reader.ReadDataSetB("Grid/Mask", 0));
                Assert.Throws<ApplicationException>(() => reader.LoadDataSetInt1D("Grid/X"));
            }
            File.Delete(file);
            // This runs after the delete, so the path no longer names a file.
            Assert.Throws<FileNotFoundException>(() => new HDFReader(file));
        }
    }
}
