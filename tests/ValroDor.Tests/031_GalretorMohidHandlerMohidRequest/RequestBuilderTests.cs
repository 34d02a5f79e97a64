/*
 * Each test builds a throwaway MOHID directory tree under the temp folder, runs a request
 * builder's ValidateAndCreate against it, and reads the rewritten .dat files back. The constructor
 * seeds reference templates, a working copy of domain Base with grid and model files, and origin
 * clone snippets. Dispose removes the tree. An empty string from ValidateAndCreate means success,
 * and any other result is message text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Galretor.MohidHandler.MohidObjects;
using Galretor.MohidHandler.MohidRequestBuilders;
using Galretor.Utilities.DataStructures;
using Xunit;

namespace ValroDor.Tests.MohidRequestBuilders
{
    /// <summary>
    /// A tiny MOHID project: reference templates, a working copy of domain "Base" and origin clones.
    /// </summary>
    public class RequestBuilderTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format gives each instance its own root folder, so the files of one test
        /// never reach another.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "mohidreq" + Guid.NewGuid().ToString("N"));
        readonly WorkingArea area;
        readonly ServiceIndex index;
        readonly ServiceMapping mapping;
        /// <summary>
        /// One day after the mapping's StartDate, so it sits inside the 1 to 10 January window.
        /// </summary>
        static readonly DateTime Start = new DateTime(2020, 1, 2, 3, 0, 0);

        public RequestBuilderTests()
        {
            Write("ref/Proj_X/Base/data/Lagrangian_2D.dat", "<BeginOrigin_Clone>\nEMISSION_SPATIAL : Box\nPOSITION_COORDINATES : 0 0\nPOINT_VOLUME : 1\n<<BeginOil>>\nAPI : 1\n<<EndOil>>\n<EndOrigin_Clone>\nDT_PARTIC : 60\n");
            // A header followed by an unclosed clone tag. The clone builders' expected output
            // keeps "HEAD" and drops "OLD".
            Write("ref/Proj_X/Base/data/Lagrangian_1.dat", "HEAD\n<BeginOrigin_Clone>\nOLD\n");
            Write("work/GeneralData/Batim/MultiSolution.dat", "ILB_IUB : 1 100\nJLB_JUB : 1 80\nORIGIN : 0 0\nLATITUDE : 0\nDX : 1\nDEFAULT_VALUE : 0\n");
            Write("work/Base/data/Model_1.dat", "START : 0\nEND : 0\nBACKTRACKING : 1\n");
            foreach (string f in new[] { "hydrodynamic_1", "waterproperties_1", "atmosphere_1", "waves_1" })
                Write("work/Base/data/" + f + ".dat", "");
            // Each builder fills only some of these placeholders. The asserts in the origin clone
            // test check that the rest stay literal.
            Write("clones/Proj.dat", "E=%emission% P=%latitude%,%longitude% V=%volume% W=%wind% T=%type% F=%flow% C=%concentration% T90=%t90%");
            Write("clones/Type2.dat", "OILTYPE2");
            // The lower-case, hyphenated file name must resolve from the "Flutuante-Inerte" type
            // passed later, because that test expects "INERT" in its output.
            Write("clones/flutuante-inerte.dat", "<<BeginOil>>\nINERT\n<<EndOil>>");
            area = new WorkingArea { Directory = Path.Combine(root, "work") };
            index = new ServiceIndex { ReferenceWorkingDir = Path.Combine(root, "ref"), OriginClones = Path.Combine(root, "clones") };
            mapping = new ServiceMapping { ProjectName = "Proj_X", BaseDomain = "Base", DomainsPriority = new[] { "Base" },
                StartDate = new DateTime(2020, 1, 1), EndDate = new DateTime(2020, 1, 10) };
            // A closed square from -11 to -8 longitude and 37 to 40 latitude, with the first point
            // repeated to close it. (-9.5, 38.5) lies inside it and (-5, 38.5) lies east of it.
            mapping.DataAreas.Add(new[] { new Point(-11, 37), new Point(-8, 37), new Point(-8, 40), new Point(-11, 40), new Point(-11, 37) });
        }

        /// <summary>
        /// The recursive delete removes the whole tree, including every file a builder wrote.
        /// </summary>
        public void Dispose() { Directory.Delete(root, true); }

        void Write(string path, string text)
        {
            string full = Path.Combine(root, path);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            File.WriteAllText(full, text);
        }

        string Read(string path) { return File.ReadAllText(Path.Combine(root, path)); }

        /// <summary>
        /// Reads the values as x,y pairs. An odd count throws at xy[i + 1].
        /// </summary>
        static List<Point> Spill(params double[] xy)
        {
            var points = new List<Point>();
            for (int i = 0; i < xy.Length; i += 2) points.Add(new Point(xy[i], xy[i + 1]));
            return points;
        }

        /// <summary>
        /// Only the points, end and radius vary between calls. Every other argument is fixed.
        /// </summary>
        static DefaultRequestBuilder Default(List<Point> points, DateTime end, double radius = 0.5)
        {
            return new DefaultRequestBuilder(points, radius, Start, end, false, 2, 0, 0, 100, 10, 1, 2, 0, 0, 0, 0,
                null, 10, null, 0, 0, null, 0, 0, null, 0, 0, 0, null, 0, 0, 0, false);
        }

        [Fact]
        public void DefaultBuilderWritesGridSpillAndDates()
        {
            // The expected ORIGIN is the spill point minus the 0.5 radius: -9.5 - 0.5 = -10.0 and
            // 38.5 - 0.5 = 38.0.
            Assert.Equal("", Default(Spill(-9.5, 38.5), Start.AddDays(1)).ValidateAndCreate(area, index, mapping));

            string grid = Read("work/GeneralData/Batim/MultiSolution.dat");
            Assert.Contains("ORIGIN : -10.0 38.0", grid);
            Assert.Contains("DX : 0.01", grid);
            Assert.Contains("LATITUDE : 38.5", grid);
            Assert.Contains("DEFAULT_VALUE : 10.0", grid);
            string lag = Read("work/Base/data/Lagrangian_1.dat");
            Assert.Contains("EMISSION_SPATIAL : Accident", lag);
            Assert.Contains("POSITION_COORDINATES : -9.5 38.5", lag);
            Assert.Contains("POINT_VOLUME : 100.0", lag);
            Assert.Contains("API                     : 39.4", lag);
            // The template's oil block with "API : 1" must be replaced, not kept alongside the new
            // one.
            Assert.DoesNotContain("API : 1", lag);
            Assert.Contains("DT_PARTIC : 900", lag);
            string model = Read("work/Base/data/Model_1.dat");
            Assert.Contains("START : 2020 1 2 3 0 0", model);
            Assert.Contains("END : 2020 1 3 3 0 0", model);
            // END is Start plus one day, and the BACKTRACKING of 1 in the working file must come
            // back as 0.
            Assert.Contains("BACKTRACKING : 0", model);

            // A cell crossed in under a minute still gets a positive step of 60 s.
            Assert.Equal("", Default(Spill(-9.5, 38.5), Start.AddDays(1), 0.02).ValidateAndCreate(area, index, mapping));
            // The \s keeps a value such as 600 from matching.
            Assert.Matches(@"DT_PARTIC : 60\s", Read("work/Base/data/Lagrangian_1.dat"));
        }

        [Fact]
        public void InvalidRequestsReturnMessagesAndWriteNothing()
        {
            string model = Read("work/Base/data/Model_1.dat");
            // The three points have a last point that differs from the first, so the ring is open.
            Assert.Contains("Polygon not closed", Default(Spill(-9.5, 38.5, -9, 38.5, -9, 39), Start).ValidateAndCreate(area, index, mapping));
            Assert.Contains("Point outside data area", Default(Spill(-5, 38.5), Start).ValidateAndCreate(area, index, mapping));
            // Thirty days after Start is 1 February, past the mapping's EndDate of 10 January.
            Assert.Contains("Lagrangean end outside", Default(Spill(-9.5, 38.5), Start.AddDays(30)).ValidateAndCreate(area, index, mapping));
            // After three rejected requests, Model_1 must be byte-identical and no Lagrangian_1
            // may exist in the working copy.
            Assert.Equal(model, Read("work/Base/data/Model_1.dat"));
            Assert.False(File.Exists(Path.Combine(root, "work/Base/data/Lagrangian_1.dat")));
        }

        [Fact]
        public void OriginCloneBuildersFillTheirPlaceholders()
        {
            Assert.Equal("", new LenvisFecalRequestBuilder(Spill(-9.5, 38.5), Start, 0.015, 1000, 2, 3).ValidateAndCreate(area, index, mapping));
            // Latitude comes before longitude in the template, so the output reads 38.5,-9.5.
            // Numbers come back with one decimal, and emission, volume and type stay unfilled.
            Assert.Equal("HEAD\n\nE=%emission% P=38.5,-9.5 V=%volume% W=0.015 T=%type% F=2.0 C=1000.0 T90=3.0", Read("work/Base/data/Lagrangian_1.dat"));
            // No end date is passed to this builder, yet END equals the mapping's EndDate of 10
            // January.
            Assert.Contains("END : 2020 1 10 0 0 0", Read("work/Base/data/Model_1.dat"));

            Assert.Equal("", new EasyCoOilRequestBuilder(Spill(-9.5, 38.5), Start, 0.03, 50, 2).ValidateAndCreate(area, index, mapping));
            // The final argument 2 pairs with clones/Type2.dat, whose text appears as T.
            Assert.Equal("HEAD\n\nE=Accident P=38.5,-9.5 V=50.0 W=0.03 T=OILTYPE2 F=%flow% C=%concentration% T90=%t90%", Read("work/Base/data/Lagrangian_1.dat"));

            // The asserts match the keys of the reference Lagrangian_2D template rather than
            // clones/Proj.dat. The template's oil block gives way to the INERT block from the
            // clone file.
            Assert.Equal("", new PnandOilRequestBuilder(Spill(-9.5, 38.5), Start, "Flutuante-Inerte", 7, null, null, null, null, null, null, null).ValidateAndCreate(area, index, mapping));
            string lag = Read("work/Base/data/Lagrangian_1.dat");
            Assert.Contains("POSITION_COORDINATES : -9.5 38.5", lag);
            Assert.Contains("POINT_VOLUME : 7.0", lag);
            Assert.Contains("INERT", lag);
            Assert.DoesNotContain("API : 1", lag);
        }

        [Fact]
        public void PnandOilOpensEachAtmospherePropertyOnce()
        {
            // Three property blocks, only two of them wind components, so the test can tell a
            // reopened block from an edited one.
            Write("work/Base/data/atmosphere_1.dat", "<BeginProperty>\nNAME : wind velocity X\nDEFAULTVALUE : 0\n<EndProperty>\n<BeginProperty>\nNAME : air temperature\n<EndProperty>\n" +
                "<BeginProperty>\nNAME : wind velocity Y\nDEFAULTVALUE : 0.5\nFILE_IN_TIME : HDF\n<EndProperty>\n");

            Assert.Equal("", new PnandOilRequestBuilder(Spill(-9.5, 38.5), Start, "Flutuante-Inerte", 7, null, null, 5, null, null, null, null).ValidateAndCreate(area, index, mapping));
            string atmosphere = Read("work/Base/data/atmosphere_1.dat");
            // Splitting on the tag gives one more piece than there are tags, so the count stays 3
            // only if no block was added.
            Assert.Equal(3, atmosphere.Split(new[] { "<BeginProperty>" }, StringSplitOptions.None).Length - 1);
            // Only the wind component given is made constant; the other keeps its file.
            Assert.Contains("NAME : wind velocity X\nDEFAULTVALUE : " + FortranMethods.getFortranDouble(5) + "\n", atmosphere);
            Assert.Contains("NAME : wind velocity Y\nDEFAULTVALUE : 0.5\nFILE_IN_TIME : HDF\n", atmosphere);
        }
    }
}
