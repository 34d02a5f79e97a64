using System;
using System.Diagnostics;
using System.IO;

namespace ValroDor.Tests.MohidEngine
{
    /// <summary>
    /// A run folder laid out as the MOHID client lays it out (exe\Nomfich.dat naming data\Model_1.dat and
    /// data\Lagrangian_1.dat), run by the engine stand-in, for the tests that read its results.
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
    }
}
