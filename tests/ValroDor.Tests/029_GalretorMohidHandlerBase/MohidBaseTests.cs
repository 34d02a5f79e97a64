/*
 * Checks MohidBase against a reference project built on disk under root: a Coast project with one
 * Base domain, a service index saved as index.xml, and a netcdf folder. Project must run before
 * MohidBase is created. xUnit calls Dispose after each test, which deletes the whole tree. The
 * Lagrangian file's text decides whether the configuration is valid and which domains have
 * priority.
 */
using System;
using System.IO;
using Galretor.MohidHandler.Base;
using Galretor.MohidHandler.MohidObjects;
using Xunit;

namespace ValroDor.Tests.MohidBaseTests
{
    public class MohidBaseTests : IDisposable
    {
        // The paths App.config names for "Config" and "NetcdfDirectory".
        readonly string root = Path.GetFullPath("mohidbase");

        void Write(string path, string text)
        {
            string full = Path.Combine(root, path);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            File.WriteAllText(full, text);
        }

        public void Dispose() { Directory.Delete(root, true); }

        /// <summary>
        /// Lays out the exe, data and res folders of the Base domain, then saves an index with two
        /// instances that maps Coast to Base.
        /// </summary>
        void Project(string lagrangian)
        {
            Write("ref/Coast/Base/exe/Tree.dat", "Automatic Generated Tree File\n+..\\exe\n");
            Write("ref/Coast/Base/exe/MohidWater.exe", "");
            Write("ref/Coast/Base/data/Lagrangian_1.dat", lagrangian);
            Write("ref/Coast/Base/data/Model_1.dat", "");
            Directory.CreateDirectory(Path.Combine(root, "ref/Coast/Base/res"));
            Directory.CreateDirectory(Path.Combine(root, "ref/Coast/GeneralData"));
            Directory.CreateDirectory(Path.Combine(root, "netcdf"));
            var index = new ServiceIndex { InstancesNumber = 2, ReferenceWorkingDir = Path.Combine(root, "ref"),
                WorkingDir = Path.Combine(root, "work"), ResultsDir = Path.Combine(root, "res") };
            index.Mappings.Add(new ServiceMapping { ProjectName = "Coast", BaseDomain = "Base" });
            index.Save(Path.Combine(root, "index.xml"));
        }

        [Fact]
        public void BuildsCopiesAndHandsThemOutOneAtATime()
        {
            // The domain priority is read from the lines between the begin and end markers in
            // Lagrangian_1.dat.
            Project("<BeginModelPriority>\nBase\n<EndModelPriority>\n");
            var mohid = new MohidBase();
            Assert.True(mohid.IsValidConfiguration());
            ServiceMapping mapping = mohid.GetServiceMapping("Coast");
            Assert.Equal("Base", mapping.BaseDomain);
            Assert.Equal(new[] { "Base" }, mapping.DomainsPriority);

            // Each request hands out a different working area, a copy of the reference project,
            // with the data files and the engine path inside it.
            WorkingArea first = mohid.getFreeWorkingArea("Coast");
            WorkingArea second = mohid.getFreeWorkingArea("Coast");
            Assert.NotEqual(first.Directory, second.Directory);
            Assert.True(File.Exists(Path.Combine(first.Directory, "Base/data/Model_1.dat")));
            Assert.Equal(Path.Combine(first.Directory, "Base\\exe\\MohidWater.exe"), first.MohidEngine);
            // Once unlocked, the first area is free again, and the next request returns that same
            // object.
            mohid.Unlock(first);
            Assert.Same(first, mohid.getFreeWorkingArea("Coast"));
        }

        [Fact]
        public void ALagrangianFileWithoutTheDomainPriorityIsReportedInvalid()
        {
            // Without the priority markers, the Lagrangian file makes the configuration invalid.
            Project("Base\n");
            Assert.False(new MohidBase().IsValidConfiguration());
        }
    }
}
