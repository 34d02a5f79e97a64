// A plain stand-in of the MOHID engine, a host program that is not rebuilt: no hydrodynamics, no oil weathering.
// ClientMohidHandler starts it in the run folder (the folder of Nomfich.dat). It reads the run's Model_1.dat and
// Lagrangian_1.dat (the files Nomfich.dat names), prints the progress lines the handler parses, and writes into the
// res folder beside the run folder Lagrangian_1_<domain>.hdf5 (through HDFIO) and a time series of the spill, then
// Error_and_Messages_1.log with SUCCESSFUL : 1, or SUCCESSFUL : 0 and exit code 1 when the run cannot be read.
// Every output hour a few particles spread on a ring from the spill's position and drift east.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Galretor.HDF5Helper;
using MOHID.Utils;

namespace MohidEngine
{
    public static class Program
    {
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;
        const int gridCells = 10;

        public static int Main(string[] args)
        {
            Console.WriteLine("Running MOHID, please wait...");
            try
            {
                Run();
                File.WriteAllText("Error_and_Messages_1.log", "SUCCESSFUL : 1\n");
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                File.WriteAllText("Error_and_Messages_1.log", "SUCCESSFUL : 0\nERROR : " + e.Message + "\n");
                return 1;
            }
        }

        static void Run()
        {
            string[] names = File.ReadAllLines("Nomfich.dat").Select(Value).Where(v => v != null).Select(Local).ToArray();
            string model = Named(names, "Model_1.dat"), lagrangian = Named(names, "Lagrangian_1.dat");
            DateTime start = Date(Lines(model, "start")), end = Date(Lines(model, "end"));
            if (end <= start) throw new InvalidDataException("END is not after START in " + model);

            string position = Lines(lagrangian, "position_coordinates");
            double[] origin = position != null ? Numbers(position) : BoxCentre();
            // Unlike the engine, this clamps the particle count to 3..10: NBR_PARTIC 100 gives 10,
            // 1 gives 3, and a missing keyword gives 5.
            int particles = Math.Min(10, Math.Max(3, (int)(Numbers(Lines(lagrangian, "nbr_partic") ?? "5")[0])));
            double volume = Numbers(Lines(lagrangian, "point_volume") ?? "1")[0];

            string runFolder = Directory.GetCurrentDirectory();
            string res = Path.Combine(Path.GetDirectoryName(runFolder), "res");
            Directory.CreateDirectory(res);
            string file = Path.Combine(res, "Lagrangian_1_" + Path.GetFileName(Path.GetDirectoryName(runFolder)) + ".hdf5");
            if (File.Exists(file)) File.Delete(file);

            // Output is hourly whatever OUTPUT_TIME the run files give, a keyword the engine
            // itself follows; a run of 48.5 hours truncates to 48 and writes 49 steps, the first
            // at START.
            int steps = (int)(end - start).TotalHours + 1;
            var series = new StringBuilder("SERIE_INITIAL_DATA : " + Stamp(start) + "\n" +
                "Seconds YY MM DD hh mm ss Density Viscosity FMEvaporated FMDispersed VWaterContent\n<BeginTimeSerie>\n");
            using (HDFIO io = new HDFIO(file, true))
            {
                Groups(io);
                WriteGrid(io, origin);
                for (int step = 1; step <= steps; step++)
                {
                    DateTime date = start.AddHours(step - 1);
                    // The weathering is a fixed curve of elapsed hours, not computed from the oil
                    // or the sea: at 24 hours weathered is 1 − e^−1 ≈ 0.632, so density is 850 +
                    // 60 × 0.632 ≈ 887.9 and the volume is 1 − 0.4 × 0.632 ≈ 0.747 of
                    // point_volume.
                    double hours = step - 1, weathered = 1 - Math.Exp(-hours / 24);
                    WriteStep(io, step, date, origin, particles, hours, volume * (1 - 0.4 * weathered));
                    series.AppendLine(string.Format(inv, "{0} {1} {2:F4} {3:F2} {4:F4} {5:F4} {6:F4}", hours * 3600, Stamp(date),
                        850 + 60 * weathered, 10 + 400 * weathered, 0.35 * weathered, 0.05 * weathered, 0.5 * weathered));
                    Console.WriteLine("Elapsed : " + (step - 1) + "s");
                    Console.WriteLine("Remaining : " + (steps - step) + "s");
                    Console.WriteLine(string.Format(inv, "Completed (%) : {0:F1}", 100.0 * step / steps));
                }
            }
            File.WriteAllText(Path.Combine(res, "Oil_1.srw"), series.Append("<EndTimeSerie>\n").ToString());
            Console.WriteLine("End of the run : " + end.ToString("yyyy MM dd HH mm ss", inv));
            Console.WriteLine("Shuting down MOHID");
        }

        static void Groups(HDFIO io)
        {
            io.CreateGroup("/", "Time");
            io.CreateGroup("/", "Grid");
            io.CreateGroup("/", "Results");
            io.CreateGroup("Results", "spill");
            io.CreateGroup("Results/spill", "Data_2D");
            foreach (string d in new[] { "OilConcentration_2D", "Thickness_2D" }) io.CreateGroup("Results/spill/Data_2D", d);
            foreach (string d in new[] { "Longitude", "Latitude", "Longitude envelope", "Latitude envelope", "googlemaps_x", "googlemaps_y",
                "googlemaps_x envelope", "googlemaps_y envelope", "googlemaps_x_average", "googlemaps_y_average", "Thickness", "Volume" })
                io.CreateGroup("Results/spill", d);
        }

        /// <summary>A square grid of cell corners around the origin, 0.02 degrees a cell, all water.</summary>
        static void WriteGrid(HDFIO io, double[] origin)
        {
            double[,] lon = new double[gridCells + 1, gridCells + 1], lat = new double[gridCells + 1, gridCells + 1];
            bool[,] water = new bool[gridCells, gridCells];
            for (int i = 0; i <= gridCells; i++)
                for (int j = 0; j <= gridCells; j++)
                {
                    lon[i, j] = origin[0] + 0.02 * (j - gridCells / 2);
                    lat[i, j] = origin[1] + 0.02 * (i - gridCells / 2);
                    if (i < gridCells && j < gridCells) water[i, j] = true;
                }
            io.WriteDataSet("Grid", "Longitude", lon);
            io.WriteDataSet("Grid", "Latitude", lat);
            io.WriteDataSet("Grid", "WaterPoints2D", water);
        }

        static void WriteStep(HDFIO io, int step, DateTime date, double[] origin, int count, double hours, double volume)
        {
            string n = step.ToString("00000");
            double radius = 0.001 + 0.002 * hours, drift = 0.001 * hours;
            double[] lon = new double[count], lat = new double[count];
            for (int p = 0; p < count; p++)
            {
                lon[p] = origin[0] + drift + radius * Math.Cos(2 * Math.PI * p / count);
                lat[p] = origin[1] + radius * Math.Sin(2 * Math.PI * p / count);
            }
            double[] x = lon.Select(l => l * 20037508.34 / 180).ToArray();
            double[] y = lat.Select(l => Math.Log(Math.Tan((90 + l) * Math.PI / 360)) / Math.PI * 20037508.34).ToArray();
            double area = Math.PI * Math.Pow(radius * 111000, 2), thickness = volume / area;

            io.WriteDataSet("Time", "Time_" + n, TimeFunctions.FloatFromTime(date));
            Write(io, "Longitude", n, lon);
            Write(io, "Latitude", n, lat);
            Write(io, "Longitude envelope", n, lon);
            Write(io, "Latitude envelope", n, lat);
            Write(io, "googlemaps_x", n, x);
            Write(io, "googlemaps_y", n, y);
            Write(io, "googlemaps_x envelope", n, x);
            Write(io, "googlemaps_y envelope", n, y);
            Write(io, "googlemaps_x_average", n, new[] { x.Average() });
            Write(io, "googlemaps_y_average", n, new[] { y.Average() });
            Write(io, "Thickness", n, lon.Select(l => thickness).ToArray());
            Write(io, "Volume", n, new[] { volume });

            double[,] concentration = new double[gridCells, gridCells], cellThickness = new double[gridCells, gridCells];
            for (int p = 0; p < count; p++)
            {
                int j = (int)Math.Floor((lon[p] - origin[0]) / 0.02) + gridCells / 2, i = (int)Math.Floor((lat[p] - origin[1]) / 0.02) + gridCells / 2;
                if (i < 0 || j < 0 || i >= gridCells || j >= gridCells) continue;
                concentration[i, j] += volume / count * 850 / (0.02 * 111000 * 0.02 * 111000);
                cellThickness[i, j] = thickness;
            }
            io.WriteDataSet("Results/spill/Data_2D/OilConcentration_2D", "OilConcentration_2D_" + n, concentration);
            io.WriteDataSet("Results/spill/Data_2D/Thickness_2D", "Thickness_2D_" + n, cellThickness);
        }

        static void Write(HDFIO io, string property, string n, double[] values)
        {
            io.WriteDataSet("Results/spill/" + property, property + "_" + n, values);
        }

        /// <summary>The centre of the discharge polygon the request builder writes to GeneralData's Box.dat.</summary>
        static double[] BoxCentre()
        {
            string project = Path.GetDirectoryName(Path.GetDirectoryName(Directory.GetCurrentDirectory()));
            string box = Directory.GetFiles(project, "*", SearchOption.AllDirectories).First(f => Path.GetFileName(f).Equals("Box.dat", StringComparison.OrdinalIgnoreCase));
            List<double[]> vertices = File.ReadAllLines(box).Select(l => l.Trim()).Where(l => l.Length > 0 && (char.IsDigit(l[0]) || l[0] == '-'))
                .Select(Numbers).ToList();
            return new[] { vertices.Average(v => v[0]), vertices.Average(v => v[1]) };
        }

        static string Value(string line)
        {
            int colon = line.IndexOf(':');
            return colon > 0 ? line.Substring(colon + 1).Trim() : null;
        }

        static string Local(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        static string Named(string[] paths, string name)
        {
            string path = paths.FirstOrDefault(p => Path.GetFileName(p).Equals(name, StringComparison.OrdinalIgnoreCase));
            if (path == null) throw new FileNotFoundException("Nomfich.dat names no " + name);
            return path;
        }

        /// <summary>The value of the first line whose keyword starts with key, as the request builder matches them.</summary>
        static string Lines(string file, string key)
        {
            return File.ReadAllLines(file).Where(l => l.TrimStart().ToLowerInvariant().StartsWith(key)).Select(Value).FirstOrDefault();
        }

        static double[] Numbers(string text)
        {
            return text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(v => double.Parse(v, inv)).ToArray();
        }

        static DateTime Date(string text)
        {
            if (text == null) throw new InvalidDataException("START or END missing in Model_1.dat");
            double[] t = Numbers(text);
            return new DateTime((int)t[0], (int)t[1], (int)t[2], (int)t[3], (int)t[4], 0).AddSeconds(t[5]);
        }

        static string Stamp(DateTime date)
        {
            return date.ToString("yyyy MM dd HH mm ss", inv);
        }
    }
}
