/*
 * Checks how DataSetFile names the output of each grid interpolation, and how
 * SpatialPatchedDataSetFile combines several files into one id and one shared time window.
 */
using System;
using System.Collections.Generic;
using Galretor.HDF5Helper;
using Xunit;

namespace ValroDor.Tests.HDF5Helper
{
    public class DataSetFileTests
    {
        [Fact]
        public void AddGridInterpolation_NumbersNewScriptsAndKeepsKnownOnes()
        {
            DataSetFile file = new DataSetFile { PathToFile = "a.h5" };
            // Each new script gets PathToFile + "_int_" + the next number, and a script seen
            // before gets its earlier name back. "" and "-" receive the same name, so the file
            // treats them as one key.
            Assert.Equal("a.h5_int_0", file.AddGridInterpolation("s1"));
            Assert.Equal("a.h5_int_1", file.AddGridInterpolation(""));
            Assert.Equal("a.h5_int_1", file.AddGridInterpolation("-"));
            Assert.Equal("a.h5_int_0", file.AddGridInterpolation("s1"));
            Assert.Equal("a.h5_int_2", file.AddGridInterpolation("s2"));
            // Equality holds against a new file with the same path, even though this one has
            // interpolation entries recorded.
            Assert.True(file.Equals(new DataSetFile { PathToFile = "a.h5" }));
        }

        [Fact]
        public void SpatialPatch_JoinsSourceIdsAndSpansTheCommonWindow()
        {
            DateTime day = new DateTime(2020, 1, 1);
            SpatialPatchedDataSetFile patch = new SpatialPatchedDataSetFile(new List<DataSetFile> {
                new DataSetFile { SourceID = 3, StartDate = day, EndDate = day.AddDays(9) },
                new DataSetFile { SourceID = 7, StartDate = day.AddDays(1), EndDate = day.AddDays(7) } });
            // The ID joins the SourceIDs with "_" in list order. The window is the latest start
            // and the earliest end: start day+1 from file 7, end day+7 from file 7.
            Assert.Equal("3_7", patch.ID);
            Assert.Equal(day.AddDays(1), patch.StartDate);
            Assert.Equal(day.AddDays(7), patch.EndDate);
            // With no files, EndDate stays DateTime.MaxValue, the value a minimum starts from.
            Assert.Equal(DateTime.MaxValue, new SpatialPatchedDataSetFile(new List<DataSetFile>()).EndDate);
        }
    }
}
