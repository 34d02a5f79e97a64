using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Galretor.HDF5Helper;
using MOHID.Utils;
using ValroDor.ModelFiles.DAL.Models.Mohid;
using Xunit;

namespace ValroDor.Tests.MohidEngine
{
    /// <summary>
    /// A run folder laid out as the MOHID client lays it out (exe\Nomfich.dat naming data\Model_1.dat and
    /// data\Lagrangian_1.dat), run by the engine stand-in; its results read as createChart and the layers read them.
    /// </summary>
    public class MohidEngineRunTests
    {
        internal static string Run(string domain, string model, out int exitCode)
        {
            Directory.CreateDirectory(Path.Combine(domain, "exe"));
            Directory.CreateDirectory(Path.Combine(domain, "data"));
            File.WriteAllText(Path.Combine(domain, @"exe/Nomfich.dat"), "IN_MODEL : ..\\data\\Model_1.dat\nPARTIC_DATA : ..\\data\\Lagrangian_1.dat\n");
            File.WriteAllText(Path.Combine(domain, @"data/Model_1.dat"), model);
            File.WriteAllText(Path.Combine(domain, @"data/Lagrangian_1.dat"), "POSITION_COORDINATES : -9.5 38.5\nPOINT_VOLUME : 10.0\n");
            var start = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MohidEngine.exe"))
            { WorkingDirectory = Path.Combine(domain, "exe"), UseShellExecute = false, RedirectStandardOutput = true };
            using (Process engine = Process.Start(start))
            {
                string output = engine.StandardOutput.ReadToEnd();
                engine.WaitForExit();
                exitCode = engine.ExitCode;
                return output;
            }
        }

        [Fact]
        public void PointRunWritesParticlesPerHourAndTheOilSeries()
        {
            string domain = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "MultiSolution");
            int exitCode;
            string output = Run(domain, "START : 2026 1 2 3 0 0\nEND : 2026 1 2 5 0 0\n", out exitCode);

            Assert.Equal(0, exitCode);
            Assert.Contains("End of the run : 2026 01 02 05 00 00", output);
            bool successful = false;
            new EnterData(Path.Combine(domain, @"exe/Error_and_Messages_1.log"), FileAccess.Read).GetData("SUCCESSFUL", ref successful);
            Assert.True(successful);

            string results = Path.Combine(domain, @"res/Lagrangian_1_MultiSolution.hdf5");
            Assert.Equal(new[] { 3, 4, 5 }, new MohidHdfHelper().GetDates(results).Select(d => d.Hour));
            using (HDFIO io = new HDFIO(results))
            {
                Assert.Equal(-9.5, io.LoadDataSetDouble1D("Results/spill/Longitude/Longitude_00001").Average(), 3);
                Assert.True(io.LoadDataSetDouble1D("Results/spill/Longitude/Longitude_00003").Average() > -9.5);
            }

            var explorer = new MohidTimeSeriesExplorer();
            string series = explorer.FindTimeSeries(Path.GetDirectoryName(results)).Single();
            Assert.Contains("FMEvaporated", explorer.GetTimeSeriesProperties(series));
            Assert.Equal(3, explorer.GetTimeSeries(series)[0].Values.Count());
            Directory.Delete(Path.GetDirectoryName(domain), true);
        }
    }
}
