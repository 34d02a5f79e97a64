/*
 * Checks the wave boundary handlers and SWAN project editing against small generated files in
 * fresh temp folders. One theory runs both boundary formats through the same steps: a handler is
 * chosen from a written file, its dates are read, the file is cut in place and several files are
 * joined, with the step size the only difference between the kinds. The SWAN project tests edit an
 * INPUT file through SWANProjectHandler, write it with CloseInput and read it again with a new
 * handler to see what was kept. The last test loads a parameter map into the shared
 * ModelParameterManager before a table file is read into series.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValroDor.ModelFiles.DAL.Models;
using ValroDor.ModelFiles.DAL.Models.SWAN;
using ValroDor.ModelFiles.DAL.Models.WWIII;
using ValroDor.Operational.Domain.Models;
using ValroDor.TimeSeries.Domain;
using Xunit;

namespace ValroDor.Tests.ModelFiles
{
    /// <summary>
    /// The map loaded through ModelParameterManager.Current is shared state; xUnit never runs tests
    /// of one collection in parallel, so another test cannot swap the map while a table is being
    /// read.
    /// </summary>
    [Collection("ModelParameterManager")]
    public class WaveTests
    {
        /// <summary>
        /// Deletes any folder left by an earlier run before creating it again, so each test sees
        /// only the files it writes; the file list asserted in the theory depends on this.
        /// </summary>
        static string NewDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            return Directory.CreateDirectory(dir).FullName;
        }

        // A SWAN spectral file: header lines, then per hour a timestamp, a FACTOR line and data lines.
        static string Swan(string dir, string name, int firstHour, int hours)
        {
            string text = "SWAN   1\nTIME\n     1\nLONLAT\n     1\n    -9.5  38.5\nAFREQ\n     1\n    0.05\nNDIR\n     1\n    0.0\nQUANT\n     1\nVaDens\n";
            // Each hour h is written as day 1 + h / 24 and hour h % 24, so h = 25 gives
            // 20200102.010000; the data line holds h itself, which keeps the order of records
            // visible after a cut or a join.
            for (int h = firstHour; h < firstHour + hours; h++)
                text += "202001" + (1 + h / 24).ToString("00") + "." + (h % 24).ToString("00") + "0000   date and time\nFACTOR\n    0.1E-05\n      " + h + "\n";
            File.WriteAllText(Path.Combine(dir, name), text);
            return Path.Combine(dir, name);
        }

        // A WAVEWATCH III spectra file: title and spectral grid, then per three hours a date, a point and data.
        static string Wwiii(string dir, string name, int firstHour, int steps)
        {
            string text = "'WAVEWATCH III SPECTRA'      1     1     1 'spectral resolution'\n  0.05\n  0.00\n";
            // Records are three hours apart and steps counts records, so firstHour 6 with 3 steps
            // writes hours 6, 9 and 12; the day is written as one digit, so hours stay below 216
            // for a valid date.
            for (int h = firstHour; h < firstHour + 3 * steps; h += 3)
                text += "2020010" + (1 + h / 24) + " " + (h % 24).ToString("00") + "0000\n'P1        '  38.50   -9.50\n  " + h + "\n";
            File.WriteAllText(Path.Combine(dir, name), text);
            return Path.Combine(dir, name);
        }

        /// <summary>
        /// Each case pairs a format with its record spacing in seconds: hourly for SWAN,
        /// three-hourly for WAVEWATCH III.
        /// </summary>
        public static IEnumerable<object[]> Handlers()
        {
            yield return new object[] { "swan", 3600.0 };
            yield return new object[] { "wwiii", 10800.0 };
        }

        [Theory]
        [MemberData(nameof(Handlers))]
        public void BoundaryFilesBuildCutAndConcatenate(string kind, double step)
        {
            string dir = NewDir("wave_" + kind);
            // Arguments count time steps, not hours: for WAVEWATCH III the first index is
            // multiplied by step / 3600 = 3, so write("c", 2, 3) covers hours 6, 9 and 12,
            // matching steps 2 to 4 as for SWAN.
            Func<string, int, int, string> write = (name, first, count) => kind == "swan" ? Swan(dir, name, first, count) : Wwiii(dir, name, first * (int)(step / 3600), count);
            // Four records at steps 0 to 3, so the end date is three steps after the start.
            string file = write("a", 0, 4);
            // The handler is picked from the file itself; the next lines check that the model-type
            // overload returns the same handler type.
            IWaveBoundaryHandler handler = WaveHandlerBuilder.Current.GetWaveBoundaryHandler(file);
            Assert.IsType(kind == "swan" ? typeof(SWANBoundaryFileHandler) : typeof(WWIIBoundaryFielHandler), handler);
            Assert.IsType(handler.GetType(), WaveHandlerBuilder.Current.GetWaveBoundaryHandler(kind == "swan" ? ModelTypes.Swan : ModelTypes.WWIII));

            var bound = handler.BuildWaveBoundaryFile(file);
            Assert.Equal(new DateTime(2020, 1, 1), bound.StartDate);
            Assert.Equal(new DateTime(2020, 1, 1).AddSeconds(3 * step), bound.EndDate);
            Assert.Equal(step, bound.TimeStepSeconds);

            // Cuts the file in place to steps 1 and 2; both bounds are kept, as the next build
            // shows.
            handler.CutFileTimes(file, bound.StartDate.AddSeconds(step), bound.StartDate.AddSeconds(2 * step));
            var cut = handler.BuildWaveBoundaryFile(file);
            Assert.Equal(bound.StartDate.AddSeconds(step), cut.StartDate);
            Assert.Equal(bound.StartDate.AddSeconds(2 * step), cut.EndDate);
            // A header-only file written with zero records must prefix the cut file, so cutting
            // leaves the header untouched.
            Assert.StartsWith(File.ReadAllText(write("header", 0, 0)), File.ReadAllText(file));

            string target = Path.Combine(dir, "joined");
            // b covers steps 0 and 1 and c covers steps 2 to 4, so the joined file runs to step 4.
            handler.ConcatenateBoundaryFiles(new List<string> { write("b", 0, 2), write("c", 2, 3) }, target);
            var joined = handler.BuildWaveBoundaryFile(target);
            Assert.Equal(new DateTime(2020, 1, 1).AddSeconds(4 * step), joined.EndDate);
            // Only one header line remains after the join, so the header of the second file is
            // dropped.
            Assert.Equal(1, File.ReadLines(target).Count(l => l.StartsWith(kind == "swan" ? "SWAN" : "'WAVEWATCH")));
            // After joining, the inputs remain and no working file is left in the folder.
            Assert.Equal(new[] { "a", "b", "c", "header", "joined" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f));

            // A single input is copied to the target and kept.
            handler.ConcatenateBoundaryFiles(new List<string> { file }, target);
            Assert.True(File.Exists(file));
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(target));
        }

        [Fact]
        public void SwanProjectDatesHotStartAndOutputs()
        {
            string dir = NewDir("swanproject");
            File.WriteAllText(Path.Combine(dir, "INPUT"), string.Join("\r\n",
                "PROJECT 'test' '1'", "$INIT HOTSTART 'hot.dat'",
                "INPGRID WIND REGULAR -10 38 0 10 10 0.1 0.1 NONSTAT 20200101.000000 1 HR 20200102.000000",
                "TABLE 'P1' HEADER 'out\\wave.tbl' TIME HSIGN &", "      OUTPUT 20200101.000000 3 HR",
                "COMPUTE NONSTAT 20200101.000000 10 MIN 20200102.000000", "STOP", ""));
            // The constructor reads INPUT from the folder; edits stay in memory until CloseInput
            // writes them.
            var project = new SWANProjectHandler(dir);
            // Replaces the start and end dates on the INPGRID and COMPUTE lines, and the output
            // start on the OUTPUT line continued after &.
            project.SetProjectDate(new DateTime(2021, 3, 1), new DateTime(2021, 3, 1, 12, 0, 0));
            project.SetHotStart(true);
            project.CloseInput();
            string text = File.ReadAllText(Path.Combine(dir, "INPUT"));
            Assert.Contains("NONSTAT 20210301.000000 1 HR 20210301.120000", text);
            // The leading newline proves COMPUTE still begins its line.
            Assert.Contains("\nCOMPUTE NONSTAT 20210301.000000 10 MIN 20210301.120000", text);
            Assert.Contains("OUTPUT 20210301.000000 3 HR", text);
            // SetHotStart(true) removed the $ that commented out the INIT line.
            Assert.Contains("\nINIT HOTSTART 'hot.dat'", text);

            // A new handler re-reads the written file, so the counts below use the saved dates.
            project = new SWANProjectHandler(dir);
            // Output runs from 00:00 to 12:00 every 3 HR with both ends counted: 0, 3, 6, 9 and 12
            // give 5; the table path in INPUT uses a backslash and is relative to the project
            // folder.
            Assert.Equal(5, project.GetNumberOfOutputs(Path.Combine(dir, "out", "wave.tbl")));
            // A table not named in INPUT gives 0 rather than an error.
            Assert.Equal(0, project.GetNumberOfOutputs(Path.Combine(dir, "out", "other.tbl")));
            project.SetHotStart(false);
            project.CloseInput();
            // Turning hot start off comments the INIT line out again with a leading $.
            Assert.Contains("\n$INIT HOTSTART 'hot.dat'", File.ReadAllText(Path.Combine(dir, "INPUT")));
        }

        [Fact]
        public void SwanOutputCountOfATableInAnOutputFolderAfterNewDates()
        {
            string dir = NewDir("swanoutputs");
            File.WriteAllText(Path.Combine(dir, "INPUT"), string.Join("\r\n",
                "TABLE 'P1' HEADER 'output\\P1.tbl' TIME HSIGN OUTPUT 20200101.000000 1 HR",
                "COMPUTE NONSTAT 20200101.000000 10 MIN 20200102.000000", "STOP", ""));
            var project = new SWANProjectHandler(dir);
            // No CloseInput here: the count is taken from the new dates held in memory.
            project.SetProjectDate(new DateTime(2021, 3, 1), new DateTime(2021, 3, 4));
            // OUTPUT sits on the TABLE line itself; 72 hours from 1 to 4 March at 1 HR, both ends
            // counted, give 73.
            Assert.Equal(73, project.GetNumberOfOutputs(Path.Combine(dir, "output", "P1.tbl")));
        }

        [Fact]
        public void SwanProjectLinesWithPathsAndCommentsAreRewrittenAsText()
        {
            string dir = NewDir("swanhotstart");
            File.WriteAllText(Path.Combine(dir, "INPUT"), string.Join("\r\n",
                "INPGRID WIND REGULAR 0 0 0 1 1 1 1 NONSTAT 20200101.000000 1 HR 20200102.000000 $ wind (1)",
                "INIT HOTSTART 'hotstart\\swan.hot'", "COMPUTE NONSTAT 20200101.000000 10 MIN 20200102.000000 $ run (1)", "STOP", ""));
            var project = new SWANProjectHandler(dir);
            project.SetProjectDate(new DateTime(2021, 3, 1), new DateTime(2021, 3, 2));
            project.SetHotStart(false);
            project.CloseInput();
            string text = File.ReadAllText(Path.Combine(dir, "INPUT"));
            // The trailing $ comment survives the date rewrite.
            Assert.Contains("NONSTAT 20210301.000000 1 HR 20210302.000000 $ wind (1)", text);
            Assert.Contains("\nCOMPUTE NONSTAT 20210301.000000 10 MIN 20210302.000000 $ run (1)", text);
            // A path with a backslash is kept as written when the line is commented out.
            Assert.Contains("\n$INIT HOTSTART 'hotstart\\swan.hot'", text);

            project = new SWANProjectHandler(dir);
            project.SetHotStart(true);
            project.CloseInput();
            // A fresh handler reading the commented line can turn it back on.
            Assert.Contains("\nINIT HOTSTART 'hotstart\\swan.hot'", File.ReadAllText(Path.Combine(dir, "INPUT")));
        }

        [Fact]
        public void SwanTableSeriesThroughTheParameterMap()
        {
            string dir = NewDir("swantable");
            var map = new ModelParameterContainer();
            // ModelKey Swan ties this mapping to the SWAN explorer; ConvertionValue 1 leaves
            // values unchanged.
            map.ModelList.Add(new ModelParameters { ModelKey = "Swan" });
            map.ModelList[0].Parameters.Add(new ParameterMaping { ModelParameterName = "Hsig", ValroDorName = "Wave height", ValroDorGroupName = "Waves", ValroDorUnit = "m", ConvertionValue = 1 });
            map.Save(Path.Combine(dir, "map.xml"));
            // Loading replaces the shared map that GetTimeSeries reads column names through.
            ModelParameterManager.Current.LoadParameters(Path.Combine(dir, "map.xml"));
            // Lines starting with % are header; the column line names Time, Hsig and Tm01 and the
            // next gives units, then each row holds a timestamp and one value per column.
            File.WriteAllText(Path.Combine(dir, "p.tbl"), "%\n% Run:1\n%\n%       Time            Hsig          Tm01\n%                       [m]           [sec]\n%\n" +
                "     20200101.000000      1.2500      6.1000\n     20200101.030000      1.5000      6.3000\n");
            var explorer = new SWANTimeSeriesExplorer();
            // HSIG differs only in case from the Hsig column and is still matched; Dir has no
            // column.
            var series = explorer.GetTimeSeries(Path.Combine(dir, "p.tbl"), new List<string> { "HSIG", "Dir" });
            // Tm01 is not asked for, so exactly one series results, named from the map.
            Assert.Equal("Wave height", series.Single().Parameter.Parameter.Name);
            Assert.Equal(new[] { 1.25, 1.5 }, series.Single().Values.Select(v => v.Value));
            Assert.Equal(new DateTime(2020, 1, 1, 3, 0, 0), series.Single().Values[1].DateTime);
            // A missing parameter adds a message to Errors instead of throwing.
            Assert.Contains("Parameter Dir not found", explorer.Errors);
        }
    }
}
